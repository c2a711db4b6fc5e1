// Stands in for NGUI's UISlicedSprite: a sprite drawn nine-sliced (frames, borders); here as any sprite.
public class UISlicedSprite : UISprite
{
}
