/*
 * Creates GUI text objects from one of two prefabs, shadowed or plain. Each CreateText overload
 * fills in defaults (DefaultColor, centred alignment and anchor, no font) and passes everything on
 * until the overload that takes all parameters is reached. That overload loads the prefabs and
 * shaders from Resources when any of the four static references is null. It then instantiates the
 * chosen prefab and hands every setting to its GuiText component's Init.
 */
using UnityEngine;
using Object = UnityEngine.Object;

namespace Irrelevant.Assets.Scripts.GUI
{
    public class GuiTextManager
    {
        /// <summary>
        /// Alpha 0.5 makes overloads without a colour parameter draw white text at half opacity.
        /// </summary>
        public static Color DefaultColor = new Color(1, 1, 1, 0.5f);
        public static GameObject simpleTextPrefab;
        public static GameObject shadowedTextPrefab;
        public static Shader ShadowedText;
        public static Shader SimpleColoredText;

        public static GuiText CreateText(string text, Vector2 position, float lifeTime = 0, bool isShadowed = false)
        {
            return CreateText(text, position, TextAlignment.Center, TextAnchor.MiddleCenter, lifeTime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, UnityEngine.Font font, float lifeTime, bool isShadowed = false)
        {
            return CreateText(text, position, DefaultColor, font, lifeTime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, Color color, float lifeTime = 0,
                                         bool isShadowed = false)
        {
            return CreateText(text, position, color, TextAlignment.Center, TextAnchor.MiddleCenter, lifeTime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, Color color, UnityEngine.Font font, float lifeTime = 0, bool isShadowed=false)
        {
            return CreateText(text, position, color, TextAlignment.Center, TextAnchor.MiddleCenter, font, lifeTime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, TextAlignment alignment, TextAnchor anchor,
                                         float lifetime, bool isShadowed = false)
        {
            return CreateText(text, position, DefaultColor, alignment, anchor, lifetime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, Color color, TextAlignment alignment,
                                         TextAnchor anchor, float lifetime = 0, bool isShadowed = false)
        {
            return CreateText(text, position, color, alignment, anchor, null, lifetime, isShadowed);
        }

        public static GuiText CreateText(string text, Vector2 position, Color color, TextAlignment alignment,
                                         TextAnchor anchor, UnityEngine.Font font, float lifetime = 0, bool isShadowed = false)
        {
            // A single null reference reloads all four. If an asset cannot be found,
            // Resources.Load returns null and the reload repeats on every call.
            if (simpleTextPrefab == null
                || ShadowedText == null
                || SimpleColoredText == null
                || shadowedTextPrefab == null)
            {
                InitTextPrefab();
            }

            GuiText textBox;
            if (isShadowed)
            {
                // The cast and GetComponent need the prefab to have loaded and to carry a GuiText
                // component; otherwise textBox cannot be initialised.
                textBox = ((GameObject)Object.Instantiate(shadowedTextPrefab)).GetComponent<GuiText>();
            }
            else
            {
                textBox = ((GameObject)Object.Instantiate(simpleTextPrefab)).GetComponent<GuiText>();
            }

            textBox.Init(text, alignment, anchor, position, color, isShadowed, font, lifetime);
            return textBox;
        }

        /// <summary>
        /// Paths are relative to a Resources folder and have no file extension, while Shader.Find
        /// looks shaders up by name. CreateText only loads the two shaders and does not pass them
        /// on itself.
        /// </summary>
        static void InitTextPrefab()
        {
            shadowedTextPrefab = (GameObject) UnityEngine.Resources.Load("GUI/Prefabs/GuiTextWithShadow");
            simpleTextPrefab = (GameObject)UnityEngine.Resources.Load("GUI/Prefabs/GuiText");
            ShadowedText = Shader.Find("GuiShaders/GuiShadowedTextRendererShader");
            SimpleColoredText = Shader.Find("GuiShaders/GuiSimpleColorTextRendererShader");
        }
      
    }
}
