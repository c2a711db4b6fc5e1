// Part of the engine stand-in (UnityEngine): the small enums of text layout and texture drawing.
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum TextAlignment { Left, Center, Right }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
}
