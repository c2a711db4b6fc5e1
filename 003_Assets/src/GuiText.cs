/*
 * Wraps a TextMesh whose material receives its screen position and color through shader
 * properties. Awake fetches the mesh and the renderer. Before Init, Position, TextColor and
 * ShadowColor are only stored and Text is ignored. Init can also schedule destruction and, during
 * a game, parents the text 15 units ahead of the game camera, or of the main camera if there is
 * none.
 */
using UnityEngine;

public class GuiText : UnityBehaviour
{
	private TextMesh textMesh;

	private MeshRenderer meshRenderer;

	private bool isInited;

	private Vector2 position=Vector2.zero;

	private Material textMaterial;

	private Color textColor=Color.white;

	private bool isShadowed;

	private Color shadowColor=Color.black;

	private bool isEnabled=true;

	public GuiText()
		: base()
	{
	}

	public Vector2 Position 
	{
		get 
		{
			return position;
		}

		set 
		{
			position=value;
			if (isInited)
			{
				textMaterial.SetFloat("_TextPositionX", position.x);
				// The Y value is flipped against the screen height: for example, y 100 on a
				// 600-high screen sends 500.
				textMaterial.SetFloat("_TextPositionY", Screen.height-position.y);
			}
		}
	}

	public Color TextColor 
	{
		get 
		{
			return textColor;
		}

		set 
		{
			textColor=value;
			if (isInited)
			{
				renderer.material.SetColor("_MainColor", textColor);
			}
			// An alpha below 0.01 turns off the game object, and any higher alpha turns it back
			// on.
			IsEnabled = textColor.a >= 0.01f;
		}
	}

	public string Text 
	{
		get 
		{
			if (textMesh != null && isInited)
			{
				return textMesh.text;
			}
			else
			{
				return string.Empty;
			}
		}

		set 
		{
			if (textMesh != null && isInited)
			{
				textMesh.text=value;
			}
		}
	}

	public Color ShadowColor 
	{
		get 
		{
			return shadowColor;
		}

		set 
		{
			shadowColor=value;
			// Shadow color reaches the material only after Init was called with isShadowed true;
			// Init itself never sends it.
			if (isInited && isShadowed)
			{
				renderer.material.SetColor("_ShadowColor", shadowColor);
			}
		}
	}

	public bool IsEnabled
	{
		get 
		{
			return isEnabled;
		}
		
		set 
		{
			isEnabled=value;
			gameObject.active=isEnabled;
		}
	}

	public void Init(string text, TextAlignment align, TextAnchor anchor, Vector2 position, Color color, bool isShadowed, Font font=null, float lifeTime=0)
	{
		textMesh.text=text;
		if (font != null)
		{
			textMesh.font=font;
		}
		textMesh.alignment=align;
		textMesh.anchor=anchor;
		meshRenderer.material.SetTexture("_MainTex", textMesh.font.material.mainTexture);
		meshRenderer.material.mainTexture.wrapMode=TextureWrapMode.Repeat;
		meshRenderer.material.mainTexture.filterMode=FilterMode.Point;
		textMaterial=meshRenderer.material;
		textMaterial.renderQueue=10000;
		// isInited is set before Position and TextColor are assigned, so their setters push the
		// values into the material.
		isInited=true;
		Position=position;
		TextColor=color;
		this.isShadowed=isShadowed;
		if (lifeTime > 0f)
		{
			GameObject.Destroy(gameObject, lifeTime);
		}
		if (GameContent.Instance != null && Camera.main != null)
		{
			gameObject.transform.parent=GameContent.Instance._gameCamera != null ? GameContent.Instance._gameCamera.transform : Camera.main.transform;
			gameObject.transform.localPosition=new Vector3(0, 0, 15f);
		}
	}

	protected override void Awake ()
	{
		meshRenderer=GetComponent<MeshRenderer>();
		textMesh=GetComponent<TextMesh>();
	}
}
