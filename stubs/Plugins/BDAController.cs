// Stands in for the BDA controller plug-in: no pad is connected, so it is never active, every axis
// is at rest and every button is up (the pad reports a held button as 0).
public static class BDAController
{
    private const int Released = 1;

    public static bool IsActive
    {
        get { return false; }
    }

    public static float AxisX
    {
        get { return 0f; }
    }

    public static float AxisY
    {
        get { return 0f; }
    }

    public static float AxisZ
    {
        get { return 0f; }
    }

    public static float AxisRZ
    {
        get { return 0f; }
    }

    public static int ButtonA
    {
        get { return Released; }
    }

    public static int ButtonB
    {
        get { return Released; }
    }

    public static int ButtonX
    {
        get { return Released; }
    }

    public static int ButtonY
    {
        get { return Released; }
    }

    public static int ButtonL1
    {
        get { return Released; }
    }

    public static int ButtonR1
    {
        get { return Released; }
    }

    public static int ButtonSelect
    {
        get { return Released; }
    }

    public static void Update()
    {
    }
}
