// Stands in for NGUI's UITexture: a whole texture drawn as a widget (avatars). MakePixelPerfect sizes it
// to the texture's pixels.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }

    protected override string RecordedTexture
    {
        get { return mainTexture != null ? mainTexture.name : null; }
    }

    /// <summary>
    /// Without a texture nothing is drawn.
    /// </summary>
    protected override void OnGUI()
    {
        if (mainTexture != null)
        {
            base.OnGUI();
        }
    }

    public override void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            transform.localScale = new Vector3(mainTexture.width, mainTexture.height, 1f);
        }
    }
}
