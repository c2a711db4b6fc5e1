// Stands in for NGUI's UIFilledSprite: a sprite drawn filled up to fillAmount (0 to 1), as bars are.
using UnityEngine;

public class UIFilledSprite : UISprite
{
    private float amount = 1f;

    public float fillAmount
    {
        get { return amount; }
        set { amount = Mathf.Clamp01(value); }
    }
}
