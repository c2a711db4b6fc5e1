/*
 * Draws a textured screen quad as a Unity component parented to the game camera, pushing position,
 * scale and colors into its material as shader properties. GuiTexture.Instantiate copies a prefab,
 * Awake caches the renderer and its material, and Init builds the quad mesh, attaches it to the
 * camera and applies the starting values. Until Init sets isInited, the Position, Texture, color
 * and second-texture setters only store their values, while Scale writes to the cached material at
 * once. Setting a color that is nearly transparent also deactivates the whole GameObject.
 */
using System.Xml.Serialization;
using UnityEngine;

public class GuiTexture : UnityBehaviour
{
    public Material DefaultSingleMaterial;
    public Material DefaultDoubleMaterial;

    /// <summary>
    /// Loaded once by Instantiate and shared by every copy made afterwards.
    /// </summary>
    private static GameObject GuiTexturePrefab = null;
    private static string GuitexturePrefabPath = "GUI/Prefabs/GuiTexture";

    /// <summary>
    /// Chosen once in Init; while it is false, the second-texture setters ignore new values.
    /// </summary>
    private bool isDoubleTextured = false;

    private Texture texture;
    private Texture secondTexture;
    private Vector2 position = Vector2.zero;
    private Vector2 scale = new Vector2(1, 1);
    private Color textureColor = Color.white;
    private Color secondTextureColor = Color.white;

    private MeshRenderer meshRenderer;

    private bool isInited = false;
    private bool isEnabled = true;

    /// <summary>
    /// An all-zero rect counts as unset for the pixelInset getter.
    /// </summary>
    private Rect _pixelInset = new Rect(0, 0, 0, 0);

    [System.ObsoleteAttribute("This is for compatibility with unity code, may be wrong beahaviour, use .Position, .Scale")]
    public Rect pixelInset
    {
        get
        {
            // Lazily builds a 1 by 1 rect at the current Position without pushing it through
            // Position or Scale.
            if (_pixelInset.x == 0 && _pixelInset.y == 0 && _pixelInset.width == 0 && _pixelInset.height == 0)
                _pixelInset = new Rect(Position.x, Position.y, 1, 1);
            return _pixelInset;

        }
        set
        {
            _pixelInset = value;
            Position = new Vector2(_pixelInset.x, _pixelInset.y);
            // Turns a pixel size into a scale factor, e.g. width 128 on a 64-pixel texture gives
            // 2; a texture must be set.
            Scale = new Vector2(_pixelInset.width / texture.width, _pixelInset.height / texture.height);
        }
    }

    private Material textureMaterial;

    public Material TextureMaterial
    {
        get { return textureMaterial; }
    }

    public Vector2 Scale
    {
        get { return scale; }
        set 
        { 
            scale = value;
            // Writes to the material without an isInited check, so it relies on Awake having
            // cached textureMaterial.
            textureMaterial.SetFloat("_ScaleX", scale.x);
            textureMaterial.SetFloat("_ScaleY", scale.y);
        }
    }

    public Vector2 Position
    {
        get { return position; }
        set 
        { 
            position = value;

            if (!isInited)
                return;
            
            textureMaterial.SetFloat("_PositionX", position.x);
            // The stored y counts from the top and the material's y counts from the bottom, e.g. y
            // 100 on a 640-pixel-high screen becomes 540.
            textureMaterial.SetFloat("_PositionY", Screen.height - position.y);
        }
    }

    public Color TextureColor
    {
        get { return textureColor; }
        set
        {
            textureColor = value;

            if (isInited)
            {
                renderer.material.SetColor("_MainColor", textureColor);
            }

            // Alpha below 0.01 switches the GameObject off and any higher alpha switches it on, so
            // the color also controls visibility.
            IsEnabled = textureColor.a >= 0.01f;
        }
    }

    public bool IsEnabled
    {
        get { return isEnabled; }
        set
        {
            isEnabled = value;
            gameObject.active = isEnabled;
        }
    }

    protected override void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        // Reading material gives this renderer its own material instance, so later property
        // changes do not spread to other quads using the same asset.
        textureMaterial = meshRenderer.material;
    }

    public bool IsDoubleTextured
    {
        get { return isDoubleTextured; }
    }

    public Texture Texture
    {
        get { return texture; }
        set
        {
            // Only the material texture changes; the quad keeps its old size until RecalcDims
            // runs.
            texture = value;

            if(isInited)
            {
                renderer.material.SetTexture("_MainTex", texture);
            }
        }
    }

    public Texture SecondTexture
    {
        get { return secondTexture; }
        set
        {
            // Ignored unless Init turned double texturing on.
            if (IsDoubleTextured)
            {
                secondTexture = value;

                if (isInited)
                {
                    renderer.material.SetTexture("_SecondTex", secondTexture);
                }
            }
        }
    }

    public Color SecondTextureColor
    {
        get { return secondTextureColor; }
        set
        {
            if(IsDoubleTextured)
            {
                secondTextureColor = value;

                if(isInited)
                {
                    renderer.material.SetColor("_SecondColor", secondTextureColor);
                }
            }
        }
    }

    private void InitMesh(Texture texture)
    {
        // A null texture gives a 2 by 2 quad; otherwise half sizes use integer division, so a
        // width of 65 builds a 64-unit quad.
        var texW = 1;
        var texH = 1;

        if (texture != null)
        {
            texW = texture.width / 2;
            texH = texture.height / 2;
        }

        // Adds a new MeshFilter on every call; RecalcDims calls this only when the object has none
        // yet.
        MeshFilter filter = gameObject.AddComponent<MeshFilter>();

        Mesh mesh = new Mesh();
        // Centered on the object's origin, matching the centered rectangle that HitTest checks.
        mesh.vertices = new Vector3[]
        {
            new Vector3(-texW, -texH, 0),
            new Vector3(texW, -texH, 0),
            new Vector3(-texW, texH, 0),
            new Vector3(texW, texH, 0),
        };
        // Two triangles sharing the edge between vertices 1 and 2 cover the quad; the UVs below
        // map its corners to the texture corners.
        mesh.triangles = new int[]
        {
            0, 1, 2, 2, 1, 3   
        };
        mesh.uv = new Vector2[]
        {
            new Vector2(0f, 0f),
            new Vector2(1f, 0f),
            new Vector2(0f, 1f),
            new Vector2(1f, 1f)
        };

        filter.mesh = mesh;
    }

    /// <summary>
    /// Rebuilds the quad after the texture changes size, or creates the MeshFilter if none exists
    /// yet.
    /// </summary>
    public void RecalcDims()
    {
        var texW = 1;
        var texH = 1;

        if (texture != null)
        {
            texW = texture.width / 2;
            texH = texture.height / 2;
        }

        MeshFilter filter = gameObject.GetComponent<MeshFilter>();
        if (filter == null)
        {
            InitMesh(texture);
            return;
        }

        Mesh mesh = new Mesh();
        mesh.vertices = new Vector3[]
        {
            new Vector3(-texW, -texH, 0),
            new Vector3(texW, -texH, 0),
            new Vector3(-texW, texH, 0),
            new Vector3(texW, texH, 0),
        };
        mesh.triangles = new int[]
        {
            0, 1, 2, 2, 1, 3   
        };
        mesh.uv = new Vector2[]
        {
            new Vector2(0f, 0f),
            new Vector2(1f, 0f),
            new Vector2(0f, 1f),
            new Vector2(1f, 1f)
        };

        filter.mesh = mesh;
    }

    public void Init(Vector2 position, Color color, Texture texture, Vector2 scale, bool isDoubleTextured = false, Texture secondTexture = null)
    {
        InitMesh(texture);

        // Without GameContent the object is destroyed and isInited stays false, so none of the
        // starting values below are applied.
        if(GameContent.Instance == null)
        {
            Logger.lol("NULL");
            Destroy(gameObject);
            return;
        }

        // Uses the game camera when GameContent has one and the main camera otherwise, placing the
        // quad 15 units along local z.
        gameObject.transform.parent = GameContent.Instance._gameCamera != null ? GameContent.Instance._gameCamera.transform : Camera.mainCamera.transform;
        gameObject.transform.localPosition = new Vector3(0, 0, 15);
        
        // Set before the setters below so that they push their values into the material.
        isInited = true;

        this.isDoubleTextured = isDoubleTextured;

        // The double material is swapped in and re-cached before any texture setter runs; without
        // a DefaultDoubleMaterial, the single material stays.
        if(IsDoubleTextured && DefaultDoubleMaterial != null)
        {
            this.meshRenderer.material = DefaultDoubleMaterial;
            this.textureMaterial = meshRenderer.material;
            this.SecondTexture = secondTexture;
        }


        Texture = texture;

        Position = position;  
              
        // A color with alpha under 0.01 leaves the object inactive right after Init.
        TextureColor = color;

        Scale = scale;
    }

    public bool HitTest(Vector2 position)
    {
        // The point must lie strictly inside a rectangle centered on Position. With Position (100,
        // 100), a 64 by 32 texture and scale 1, x must be in (68, 132) and y in (84, 116). Texture
        // must be set.
        if (position.x <= Position.x - Texture.width * scale.x / 2)
            return false;

        if (position.x >= Position.x + Texture.width * scale.x / 2)
            return false;

        if (position.y <= Position.y - Texture.height * scale.y / 2)
            return false;

        if (position.y >= Position.y + Texture.height * scale.y / 2)
            return false;

        return true;
    }

    public static GuiTexture Instantiate()
    {
        // Loads the prefab only on first use; later calls reuse the cached reference.
        if (GuiTexturePrefab == null)
        {
            GuiTexturePrefab = (GameObject)Resources.Load(GuitexturePrefabPath);
        }

        return ((GameObject)Instantiate(GuiTexturePrefab)).GetComponent<GuiTexture>();
    }
}
