namespace Irrelevant.Assets.Scripts.Utils.Sliders
{
    /// <summary>
    /// The tabs of the options window.
    /// </summary>
    public enum OptionsDialog
    {
        Common,
        Control,
        Graphics,
    }
}
