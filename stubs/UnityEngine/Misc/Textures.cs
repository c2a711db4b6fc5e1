// Part of the engine stand-in: textures; a Texture2D keeps its pixels in memory and never reaches a GPU.
using System;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 64;
        public virtual int height { get; set; } = 64;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color[] pixels;
        private byte[] data;

        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        private Color[] Pixels
        {
            get
            {
                var n = System.Math.Max(0, width) * System.Math.Max(0, height);
                if (pixels == null || pixels.Length != n) pixels = new Color[n];
                return pixels;
            }
        }

        /// <summary>
        /// Coordinates outside the texture are always clamped to the edge, while Unity clamps or
        /// repeats them by wrapMode.
        /// </summary>
        private int Index(int x, int y)
        {
            x = System.Math.Clamp(x, 0, System.Math.Max(0, width - 1));
            y = System.Math.Clamp(y, 0, System.Math.Max(0, height - 1));
            return y * width + x;
        }

        public Color GetPixel(int x, int y) { return width > 0 && height > 0 ? Pixels[Index(x, y)] : default(Color); }
        public void SetPixel(int x, int y, Color color) { if (width > 0 && height > 0) Pixels[Index(x, y)] = color; }
        public Color[] GetPixels() { return (Color[])Pixels.Clone(); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, Pixels, System.Math.Min(colors.Length, Pixels.Length)); }
        public void Apply() { }

        /// <summary>
        /// This always answers true and decodes no pixels, unlike Unity, which fails on data it
        /// cannot read. After a PNG, the pixel array takes the new size with every pixel at its
        /// default.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            // A PNG names its size in the IHDR chunk; other formats keep the current size.
            if (bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == (byte)'P' && bytes[2] == (byte)'N' && bytes[3] == (byte)'G')
            {
                width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }
            return true;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
    }
}
