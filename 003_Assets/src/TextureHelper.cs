/*
 * Produces a rotated copy of a texture at the same size by inverse mapping. Each destination pixel
 * takes the source pixel found by rotating its coordinates by angle degrees about the texture
 * centre. Source positions that fall outside the texture give a transparent pixel.
 */
using UnityEngine;


public static class TextureHelper
{
    public static Texture2D RotateTexture(Texture2D tex, float angle)
    {
        float px, py, ddx, ddy, Rot_angle1_0, Rot_angle1_1, Rot_angle2_0, Rot_angle2_1;
        int x, y;
        Texture2D rotImage = new Texture2D(tex.width, tex.height);
       
        int nWidth = tex.width;
        int nHeight = tex.height;
        // Cx, Cy is where the corner at (-w/2, -h/2) from the centre lands after rotation, shifted
        // back; the sampling walk starts there.
        float Cx = Rot_x(angle, -nWidth / 2.0f, -nHeight / 2.0f) + nWidth / 2.0f;
        float Cy = Rot_y(angle, -nWidth / 2.0f, -nHeight / 2.0f) + nHeight / 2.0f;
        // Rotated unit steps: moving one destination pixel in x or y advances the source position
        // by these amounts, so the loops only add.
        Rot_angle1_0 = Rot_x(angle, 1.0f, 0.0f);
        Rot_angle1_1 = Rot_y(angle, 1.0f, 0.0f);
        Rot_angle2_0 = Rot_x(angle, 0.0f, 1.0f);
        Rot_angle2_1 = Rot_y(angle, 0.0f, 1.0f);
       
        px = Cx;
        py = Cy;
        for (x = 0; x < tex.width; x++)
        {
            ddx = px;
            ddy = py;
            for (y = 0; y < tex.height; y++)
            {
                // The step is added before sampling, so row y reads the position for y + 1.
                ddx += Rot_angle2_0;
                ddy += Rot_angle2_1;
                rotImage.SetPixel((int)Mathf.Floor(x), (int)(Mathf.Floor(y)), GetPixel(tex, ddx, ddy));
            }
            px += Rot_angle1_0;
            py += Rot_angle1_1;
        }

        // Apply uploads the SetPixel changes to the GPU copy of the texture.
        rotImage.Apply();
       
        return rotImage;
    }
    static Color GetPixel(Texture2D tex, float x, float y)
    {
        Color texCol;
        int pixX, pixY;
        pixX = (int)Mathf.Floor(x);
        pixY = (int)Mathf.Floor(y);
        
        if (pixX > tex.width || pixX < 0 || pixY > tex.height || pixY < 0)
        {
            texCol = Color.clear;
        }
        else
        {
            texCol = tex.GetPixel(pixX, pixY);
        }
        return texCol;
    }
 
    static float Rot_x(float angle, float x, float y)
    {
        // Angle is in degrees and this is the standard 2D rotation; for example, angle 90 maps
        // (1,0) to (0,1) through Rot_x and Rot_y.
        float cos = Mathf.Cos(angle / 180.0f * Mathf.PI);
        float sin = Mathf.Sin(angle / 180.0f * Mathf.PI);
 
        return (x * cos + y * (-sin));
    }
 
    static float Rot_y(float angle, float x, float y)
    {
        float cos = Mathf.Cos(angle / 180.0f * Mathf.PI);
        float sin = Mathf.Sin(angle / 180.0f * Mathf.PI);
        return (x * sin + y * cos);
    }
}
