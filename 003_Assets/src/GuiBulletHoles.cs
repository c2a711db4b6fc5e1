/*
 * Keeps a fixed pool of ten screen images used as bullet or rocket damage marks that fade out over
 * time. Init loads the textures and creates the pool, and it must run before AddHole or Update.
 * AddHole claims a slot through NextHoleIndex, picks a random texture by projectile type and
 * places the image at a random spot. Update counts each active slot's timer down, fades the image
 * and frees the slot at zero. usedHoles records claimed slots in claim order, so once all ten are
 * taken the oldest is recycled.
 */
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class GuiBulletHoles
{
    /// <summary>
    /// Seconds left for each slot, indexed like holes.
    /// </summary>
    private readonly float[] timers;
    private readonly GuiImage[] holes;
    private float scale;

    public GuiBulletHoles(float guiScale)
    {
        scale = guiScale;
        holes = new GuiImage[TotalHolesCount];
        timers = new float[TotalHolesCount];
    }
    
    private static int TotalHolesCount = 10;
    /// <summary>
    /// Claimed slot indexes, oldest first; NextHoleIndex appends to it, while Update and ClearHoles
    /// remove entries.
    /// </summary>
    private List<int> usedHoles = new List<int>();

    /// <summary>
    /// The same eight paths Init loads: five bullet textures followed by three rocket textures.
    /// </summary>
    public static readonly List<string> Images = new List<string>()
    {
        "Textures/destruction 1",
        "Textures/destruction 2",
        "Textures/destruction 3",
        "Textures/destruction 4",
        "Textures/destruction 5",
        
        "Textures/DestructionRocket1",
        "Textures/DestructionRocket2",
        "Textures/DestructionRocket3"
    };

    private Texture2D[] texBulletHoles = new Texture2D[5];
    private Texture2D[] texRocketHoles = new Texture2D[3];

    /// <summary>
    /// Reading this claims a slot because it appends to usedHoles, so read it once per hole. With
    /// free slots it returns the lowest unused index, e.g. 2 when 0, 1 and 3 are taken. With all
    /// ten in use, it deactivates and returns the oldest slot.
    /// </summary>
    private int NextHoleIndex
    {
        get
        {
            int resultHoleIndex;
            if (usedHoles.Count < TotalHolesCount)
            {
                resultHoleIndex = 0;
                while (usedHoles.Contains(resultHoleIndex))
                    resultHoleIndex++;
            }
            else
            {
                holes[usedHoles[0]].Active = false;
                // Marks the recycled slot as expired until AddHole writes its new time.
                timers[usedHoles[0]] = -1f;
                resultHoleIndex = usedHoles[0];
                usedHoles.RemoveAt(0);
            }

            usedHoles.Add(resultHoleIndex);
            return resultHoleIndex;
        }
    }

    public void Init()
    {        
		texBulletHoles[0] = (Texture2D)Resources.Load("Textures/destruction 1");
        texBulletHoles[1] = (Texture2D)Resources.Load("Textures/destruction 2");
        texBulletHoles[2] = (Texture2D)Resources.Load("Textures/destruction 3");
        texBulletHoles[3] = (Texture2D)Resources.Load("Textures/destruction 4");
        texBulletHoles[4] = (Texture2D)Resources.Load("Textures/destruction 5");

        texRocketHoles[0] = (Texture2D)Resources.Load("Textures/DestructionRocket1");
        texRocketHoles[1] = (Texture2D)Resources.Load("Textures/DestructionRocket2");
        texRocketHoles[2] = (Texture2D)Resources.Load("Textures/DestructionRocket3");

        for (int i = 0; i < TotalHolesCount; i++)
        {
            // Each slot starts with the first bullet texture and an all-zero Color, and stays
            // inactive until AddHole uses it.
            GuiManager.Instance.InitGuiElement(out holes[i], new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters()
            {
                TexturePath = "Textures/destruction 1",
                Position = new Vector2(0f, 100f),
                Align = new Vector2(0.5f, 0f),
                TextuteColor = new Color()
            });
            holes[i].Active = false;
        }
    }

    public void AddHole(Irrelevant.Assets.Scripts.World.Projectile.ProjectileType projectileType, float time = 10)
    {
        int index = NextHoleIndex;
        var image = holes[index];
        
        // The default of 10 seconds matches the offset in Update's exponent, so a new hole starts
        // at alpha 0.5.
        timers[index] = time;

        if (projectileType == Irrelevant.Assets.Scripts.World.Projectile.ProjectileType.Bullet)
        {
            // The integer Range excludes its upper bound, so rnd is 1 to 4 and picks one of
            // texBulletHoles[0] to [3].
            int rnd = UnityEngine.Random.Range(1, 5);

            switch (rnd)
            {
                case 1: 
                    image.SetTexture(texBulletHoles[0]);
                    break;
                case 2:
                    image.SetTexture(texBulletHoles[1]);
                    break;
                case 3:
                    image.SetTexture(texBulletHoles[2]);
                    break;
                case 4:
                    image.SetTexture(texBulletHoles[3]);
                    break;
            }
            
        }
        else
        {
            // Yields 1 to 3, choosing among the three rocket textures.
            int rnd = UnityEngine.Random.Range(1, 4);

            switch (rnd)
            {
                case 1:
                    image.SetTexture(texRocketHoles[0]);
                    break;
                case 2:
                    image.SetTexture(texRocketHoles[1]);
                    break;
                case 3:
                    image.SetTexture(texRocketHoles[2]);
                    break;
            }
        }
        
        image.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
        // The integer ranges give x from 0 to 959 and y from 0 to 639, which are passed with scale
        // to SetElementPosition.
        image.SetElementPosition(new Vector2(UnityEngine.Random.Range(0, 960), UnityEngine.Random.Range(0, 640)), new Vector2(0f, 0f), scale);
        image.Active = true;
    }

    public void ClearHoles()
    {
        for (int i = 0; i < holes.Length; i++)
        {
            holes[i].Active = false;
        }
        // Timers are left as they are; AddHole overwrites a slot's timer when it reuses that slot.
        usedHoles.Clear();
    }

    public void Update(float deltaTime)
    {
        for (int i = 0; i < holes.Length; i++)
        {
            if (holes[i].Active)
            {
                timers[i] -= deltaTime;
                // Alpha is 0.5 * 1.5^(timer - 10): 0.5 with 10 seconds left, about 0.066 at 5 and
                // about 0.009 at 0. A hole therefore fades gradually before removal, and times
                // above 10 give alpha above 0.5.
                holes[i].SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f * Mathf.Pow(1.5f, timers[i] - 10.0f)));
                // Expired slots return to the free pool so NextHoleIndex can hand them out again.
                if (timers[i] < 0f)
                {
                    holes[i].Active = false;
                    usedHoles.Remove(i);
                }
            }
        }
    }
}
