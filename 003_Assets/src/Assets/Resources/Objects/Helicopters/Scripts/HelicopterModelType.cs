namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Helicopter models in rising class order (minimum rank, then price), because round rewards
    /// compare the values. The profile stores them as integers and texture paths use the names.
    /// </summary>
    public enum HelicopterModelType
    {
        Undefined,
        Md500,
        Uh1,
        W3A,
        Ch14,
        Lynx,
        Csh2,
        Mi8,
        As332,
        Mi24,
        Ah1W,
        Ka50,
        Pah2,
        Ah64,
        Ka52,
        Uh60,
        Mi28,
        Z10,
        Rah66,
        Rah66Shambi,
        Ka58,
        X2,
        At99,
        Ka85
    }
}
