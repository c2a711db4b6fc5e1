// Stands in for NGUI's UISprite: a sprite of an atlas, tinted by its colour. The sprite's name is what the
// Player's screen shows as its texture.
public class UISprite : UIWidget
{
    public string spriteName { get; set; }

    protected override string RecordedTexture
    {
        get { return spriteName; }
    }
}
