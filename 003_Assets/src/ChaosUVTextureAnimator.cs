/*
 * Plays flipbook animations from grid-shaped texture sheets. Each frame, every entry's fractional
 * frame index moves forward by Speed per second and wraps at Columns*Rows. The material's scale
 * for that texture is set to one cell, and its offset to the cell's column and row.
 */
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

public class ChaosUVTextureAnimator : MonoBehaviour {
    public List<ChaosUVTextureAnimation> Textures;
    private Material Material;

    private ChaosUVTextureAnimation currentAnimation;
    void Awake()
    {
        Material = renderer.material;
    }
    
    void Update() {
        for (int i = 0; i < Textures.Count; i++)
        {
            currentAnimation = Textures[i];

            // Index stays fractional, so Speed is in cells per second and a cell changes only when
            // the integer part does.
            currentAnimation.Index += Time.deltaTime * currentAnimation.Speed;
            float total = currentAnimation.Columns*currentAnimation.Rows;
            if (currentAnimation.Index >= total)
            {
                // Subtracting instead of resetting keeps the leftover fraction: with total 8,
                // Index 8.3 becomes 0.3.
                currentAnimation.Index -= total;
            }

            // With 4 columns, 2 rows and Index 5, rowPosition is 1.25 and column is 1, giving
            // offset (0.25, 0.5).
            float rowPosition = currentAnimation.Index / currentAnimation.Columns;
            float column = Mathf.Floor((rowPosition - Mathf.Floor(rowPosition)) * currentAnimation.Columns);

            // The row is counted downward from the top of the sheet: row 0 gives a y of 1, and row
            // 1 of 2 gives 0.5.
            currentAnimation.Offset = new Vector2(column / currentAnimation.Columns, 1 - (Mathf.Floor(rowPosition) / currentAnimation.Rows));

            // Scale shows a single cell: a 4x2 sheet gives (0.25, 0.5).
            Material.SetTextureScale(currentAnimation.TextureName, new Vector2(1.0f / currentAnimation.Columns, 1.0f / currentAnimation.Rows));
            Material.SetTextureOffset(currentAnimation.TextureName, currentAnimation.Offset);
        }
    }
}
