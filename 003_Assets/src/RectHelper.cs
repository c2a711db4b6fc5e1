/*
 * Converts coordinates laid out on a fixed reference layout into screen rectangles using the
 * device multipliers, and tests whether a touch or mouse point lies inside such a rectangle. Every
 * creation path writes into one shared static Rect and returns it; because Unity's Rect is a
 * struct, each caller receives its own copy.
 */
using UnityEngine;

public static class RectHelper
{
    /// <summary>
    /// Scratch rectangle reused by every creation path instead of allocating a new one; each call
    /// overwrites all four fields before returning it.
    /// </summary>
    private static Rect rect;

    static RectHelper()
    {
        rect = new Rect();
    }

    /// <summary>
    /// Chooses which dimensions follow the horizontal or vertical multiplier and which follow the
    /// uniform size multiplier; unknown scale types fall back to ScalePosition. Passing -1 for an
    /// anchor scales that coordinate only by its axis multiplier.
    /// </summary>
    public static Rect CreateScaledRect(ScaleType scaleType, int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        Rect result;
        switch (scaleType)
        {
            case ScaleType.ScalePosition:
                result = CreateScaledRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
                break;
            case ScaleType.ScalePositionAndWidth:
                result = CreateScaledWidthRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
                break;
            case ScaleType.ScalePositionAndSize:
                result = CreateScaledSizeRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
                break;
            case ScaleType.ScalePositionAndHeight:
                result = CreateScaledHeightRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
                break;
            default :
                result = CreateScaledRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
                break;
        }
        return result;
    }

    /// <summary>
    /// Input positions count y from the bottom of the screen while these rects use a top-left
    /// origin, so y is flipped against the screen height; the strict comparisons exclude points on
    /// the edges.
    /// </summary>
    public static bool IsTouchInRect(Touch touch, Rect rectParam)
    {
        var touchPositionX = touch.position.x;
        var touchPositionY = DeviceMultipliers.ScreenHeight - touch.position.y;

        return (touchPositionX > rectParam.xMin && (touchPositionX < rectParam.xMax && (touchPositionY > rectParam.yMin && touchPositionY < rectParam.yMax)));
    }

    public static bool IsMouseInRect(Vector3 mousePosition, Rect rectParam)
    {
        var mouseX = mousePosition.x;
        var mouseY = DeviceMultipliers.ScreenHeight - mousePosition.y;

        return (mouseX > rectParam.xMin && (mouseX < rectParam.xMax && (mouseY > rectParam.yMin && mouseY < rectParam.yMax)));
    }


    /// <summary>
    /// Same position rule as CreateScaledRect; width follows the size multiplier and height the
    /// vertical multiplier.
    /// </summary>
    private static Rect CreateScaledHeightRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.SizeMultiplier;
        rect.height = height * DeviceMultipliers.VerticalMultiplier;
        return rect;
    }

    /// <summary>
    /// Without an anchor, left is scaled by the horizontal multiplier. With one, the anchor moves
    /// by the axis multiplier and the offset from it by the size multiplier: left 120, anchor 100,
    /// horizontal 2, size 1.5 gives 200 + 30 = 230. Width and height both use the size multiplier.
    /// </summary>
    private static Rect CreateScaledRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.SizeMultiplier;
        rect.height = height * DeviceMultipliers.SizeMultiplier;
        return rect;
    }

    /// <summary>
    /// Width and height stretch with the horizontal and vertical multipliers respectively.
    /// </summary>
    private static Rect CreateScaledSizeRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.HorizontalMultiplier;
        rect.height = height * DeviceMultipliers.VerticalMultiplier;
        return rect;
    }

    /// <summary>
    /// Width follows the horizontal multiplier and height the size multiplier.
    /// </summary>
    private static Rect CreateScaledWidthRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.HorizontalMultiplier;
        rect.height = height * DeviceMultipliers.SizeMultiplier;
        return rect;
    }
}
