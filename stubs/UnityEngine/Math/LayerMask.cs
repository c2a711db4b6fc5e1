// Part of the engine stand-in (UnityEngine): LayerMask, a bit mask of the 32 layers; user layers are named by Engine.RegisterLayer.
namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers; the project names the user layers (8 to 31).
        internal static readonly string[] names =
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
        };

        int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int mask) => new LayerMask { m_Mask = mask };

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            for (int i = 0; i < names.Length; i++) if (names[i] == layerName) return i;
            return -1;
        }

        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : "";

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer != -1) mask |= 1 << layer;
            }
            return mask;
        }
    }
}
