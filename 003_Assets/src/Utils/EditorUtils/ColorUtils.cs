/*
 * Converts hue, saturation and value to an RGB Color with the given alpha. Inputs outside 0..1 are
 * first wrapped by whole units, then held just inside that range. Near-zero saturation yields
 * grey, and otherwise the hue picks one of six sectors of the color wheel.
 */
using System;
using UnityEngine;

namespace Utils.EditorUtils {
    public class ColorUtils {
        public static Color HSVtoRGB(float hue, float saturation, float value, float alpha)
        {
            while (hue > 1f) hue--;
            while (hue < 0f) hue++;
            while (saturation > 1f) saturation--;
            while (saturation < 0f) saturation++;
            while (value > 1f) value--;
            while (value < 0f) value++;

            if (hue > 0.999f) {
                hue = 0.999f;
            }
            if (hue < 0.001f) {
                hue = 0.001f;
            }
            if (saturation > 0.999f) {
                saturation = 0.999f;
            }
            if (saturation < 0.001f) {
                // Without saturation every channel equals value, giving a grey of that brightness.
                return new Color(value, value, value, alpha);
            }
            if (value > 0.999f) {
                value = 0.999f;
            }
            if (value < 0.001f) {
                value = 0.001f;
            }

            float f = hue * 6.0f;
            if (Math.Abs(f - 6.0f) < 0.001f) {
                f = 0f;
            }

            // With hue 0.25, f is 1.5, so the sector is 1 with fraction 0.5; at full saturation
            // and value, p is 0 and q is 0.5, giving (0.5, 1, 0).
            int offset = (int)f;
            float p = value * (1f - saturation);
            float q = value * (1f - saturation * (f - (float)offset));
            float r = value * (1f - saturation * (1f - (f - (float)offset)));
            switch (offset) {
                case 0:
                    return new Color(value, r, p, alpha);
                case 1:
                    return new Color(q, value, p, alpha);
                case 2:
                    return new Color(p, value, r, alpha);
                case 3:
                    return new Color(p, q, value, alpha);
                case 4:
                    return new Color(r, p, value, alpha);
                default:
                    // The default branch covers sector 5, where red rises back to full and blue
                    // falls.
                    return new Color(value, p, q, alpha);
            }
        }
    }
}
