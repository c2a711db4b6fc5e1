// Part of the engine stand-in (UnityEngine): GUIContent, the text and image that a GUI control shows.
namespace UnityEngine
{
    public class GUIContent
    {
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }

        public string text { get; set; } = "";
        public Texture image { get; set; }
    }
}
