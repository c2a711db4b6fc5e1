namespace Assets.Resources.Objects.Helicopters.Scripts.Behaviours
{
    /// <summary>
    /// The orientation of the screenshot being taken; None while none is.
    /// </summary>
    public enum ScreenshotsType
    {
        None,
        Portrait,
        Landscape
    }
}
