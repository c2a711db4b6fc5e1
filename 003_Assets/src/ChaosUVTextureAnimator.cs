using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ChaosUVTextureAnimation {
    public string TextureName;
    public float Index;
    public int Columns;
    public int Rows;
    public float Speed;
    public Vector2 Offset;
}

/// <summary>
/// Each entry treats one texture property as a sprite sheet of Columns by Rows frames and advances
/// Index by Speed frames per second.
/// </summary>
public class ChaosUVTextureAnimator : MonoBehaviour {
    public List<ChaosUVTextureAnimation> Textures;
    private Material Material;

    private ChaosUVTextureAnimation cache;
    void Awake()
    {
        Material = renderer.material;
    }
    
    void Update() {
        for (int i = 0; i < Textures.Count; i++)
        {
            cache = Textures[i];

            cache.Index += Time.deltaTime * cache.Speed;
            float total = cache.Columns*cache.Rows;
            // Index loops back toward the start after the last frame.
            if (cache.Index >= total)
            {
                cache.Index -= total;
            }

            // With 4 columns, 2 rows and Index 5, abs is 1.25 and frac is 1, giving offset (0.25,
            // 0.5).
            float abs = cache.Index / cache.Columns;
            float frac = Mathf.Floor((abs - Mathf.Floor(abs)) * cache.Columns);

            cache.Offset = new Vector2(frac / cache.Columns, 1 - (Mathf.Floor(abs) / cache.Rows));

            Material.SetTextureScale(cache.TextureName, new Vector2(1.0f / cache.Columns, 1.0f / cache.Rows));
            Material.SetTextureOffset(cache.TextureName, cache.Offset);
        }
    }
}
