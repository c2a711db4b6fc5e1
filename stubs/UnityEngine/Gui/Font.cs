// Part of the engine stand-in (UnityEngine): Font, a font asset known by its name; it renders nothing.
namespace UnityEngine
{
    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }

        public Material material { get; set; } = new Material();
    }
}
