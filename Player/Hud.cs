using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The in-game HUD's prefabs (GuiManager.InitGuiElement, GuiTexture.Instantiate, GuiTextManager): each element
    // is a quad or a text mesh whose shader places it on the screen from its material's properties. The shaders are
    // art and absent here; HudShader stands in for them and records each quad or text drawn, so that `screen`
    // shows the HUD like the GUI controls. The on-screen stick of a phone (GuiManager.JoystickPrefab, set in the level)
    // makes its two quads in its Start.
    public static class Hud
    {
        public static void Register()
        {
            Engine.RegisterPrefab("GUI/Prefabs/GuiButtonPrefab", () => Scenes.Add(new GameObject("GuiButtonPrefab"), "GuiButton"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiLabelPrefab", () => Scenes.Add(new GameObject("GuiLabelPrefab"), "GuiLabel"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiImagePrefab", () => Scenes.Add(new GameObject("GuiImagePrefab"), "GuiImage"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiButtonLabelPrefab", () => Scenes.Add(new GameObject("GuiButtonLabelPrefab"), "GuiButtonLabel"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiSliderPrefab", () => Scenes.Add(new GameObject("GuiSliderPrefab"), "GuiSlider"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiTexture", () => Quad("GuiTexture", "GuiTexture"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiText", () => Quad("GuiText", "GuiText"));
            Engine.RegisterPrefab("GUI/Prefabs/GuiTextWithShadow", () => Quad("GuiTextWithShadow", "GuiText"));
            Engine.RegisterPrefab("Prefabs/ggui pricel", CrossHair);
            Engine.RegisterPrefab("GUI/Prefabs/Joystick", () => Scenes.Add(new GameObject("Joystick"), "Joystick"));
        }

        // The crosshair that GuiManager hangs before the camera: the height and speed needles, the target frame (with
        // its marker), the lock sign and the energy ring, each a mesh.
        private static GameObject CrossHair()
        {
            var crossHair = new GameObject("ggui pricel");
            foreach (var name in new[] { "cursor h", "cursor s", "cursor t", "locked", "energy" })
            {
                var part = new GameObject(name);
                part.transform.parent = crossHair.transform;
                part.AddComponent<MeshRenderer>();
                if (name == "cursor t")
                {
                    new GameObject("target").transform.parent = part.transform;
                }
            }
            return crossHair;
        }

        // The renderer (and the text mesh) first: the game's component takes them in its Awake.
        private static GameObject Quad(string name, string component)
        {
            var quad = new GameObject(name);
            quad.AddComponent<MeshRenderer>();
            if (component == "GuiText")
            {
                quad.AddComponent<TextMesh>();
            }
            Scenes.Add(quad, component);
            quad.AddComponent<HudShader>();
            return quad;
        }
    }

    // Stands in for the GUI shaders: at each repaint, a quad is drawn centred on (_PositionX, _PositionY) (from the
    // top left), its texture's size times (_ScaleX, _ScaleY); a text sits at (_TextPositionX, _TextPositionY) by its
    // anchor. An alpha of _MainColor under 0.01 draws nothing.
    public class HudShader : MonoBehaviour
    {
        protected void OnGUI()
        {
            if (Event.current == null || Event.current.type != EventType.Repaint)
            {
                return;
            }
            var renderer = GetComponent<MeshRenderer>();
            var material = renderer != null ? renderer.sharedMaterial : null;
            if (material == null || !renderer.enabled || (material.HasProperty("_MainColor") && material.GetColor("_MainColor").a < 0.01f))
            {
                return;
            }
            var text = GetComponent<TextMesh>();
            if (text != null)
            {
                if (string.IsNullOrEmpty(text.text) || !material.HasProperty("_TextPositionX"))
                {
                    return;
                }
                Vector2 size = new GUIStyle().CalcSize(new GUIContent(text.text));
                float x = material.GetFloat("_TextPositionX"), y = material.GetFloat("_TextPositionY");
                int column = (int)text.anchor % 3, row = (int)text.anchor / 3;
                var box = new Rect(x - column * size.x / 2f, y - row * size.y / 2f, size.x, size.y);
                if (OnScreen(box))
                {
                    GuiFrame.Record("GuiText", box, text.text, null);
                }
                return;
            }
            var texture = material.GetTexture("_MainTex");
            if (texture == null || !material.HasProperty("_PositionX"))
            {
                return;
            }
            float width = texture.width * material.GetFloat("_ScaleX"), height = texture.height * material.GetFloat("_ScaleY");
            var rect = new Rect(material.GetFloat("_PositionX") - width / 2f, material.GetFloat("_PositionY") - height / 2f, width, height);
            if (OnScreen(rect))
            {
                GuiFrame.Record("GuiTexture", rect, null, texture.name);
            }
        }

        private static bool OnScreen(Rect rect)
        {
            return rect.xMax > 0f && rect.yMax > 0f && rect.x < Screen.width && rect.y < Screen.height;
        }
    }
}
