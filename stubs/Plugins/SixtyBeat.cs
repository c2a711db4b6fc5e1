// Stands in for the 60beat GamePad plug-in: no pad is connected, so it is never active and its
// state stays at rest.
public static class SixtyBeat
{
    private static GamePadState state;

    public static bool IsActive
    {
        get { return false; }
    }

    public static GamePadState State
    {
        get { return state; }
    }

    public static void Set60BeatEnabled(bool enabled)
    {
    }

    public static void Update()
    {
    }

    /// <summary>
    /// Sticks 1 (left) and 2 (right) from -1 to 1; buttons above 0 while held.
    /// </summary>
    public struct GamePadState
    {
        public float x1;

        public float y1;

        public float x2;

        public float y2;

        public int button1;

        public int buttonL1;

        public int buttonR1;
    }
}
