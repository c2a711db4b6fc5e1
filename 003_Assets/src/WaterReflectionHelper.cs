/*
 * Stores a global water reflection level and raises ReflectionLevelChanged whenever it is set,
 * passing the level as sender.
 */
using System;

public class WaterReflectionHelper
{
    public static WaterReflectionLevel CurrentLevel { get; private set; }

    public static event EventHandler ReflectionLevelChanged;

    public static void ChangeWaterReflectionLevel(WaterReflectionLevel newLevel)
    {
        CurrentLevel = newLevel;
        if (ReflectionLevelChanged != null) {
            ReflectionLevelChanged(newLevel, null);
        }
    }
}
