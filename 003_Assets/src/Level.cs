/// <summary>
/// The maps. PlayerFactory loads each one as the scene of the same name; Unknown marks a load
/// that is not a map (the way back to the menu).
/// </summary>
public enum Level
{
    Unknown,
    GreatIndustry,
    MexicanGulf,
    AirField,
    Hoover,
    HongKong,
    LaunchPad,
    LaunchPadNight,
    IceCanyon,
    GrandCanyon,
    Islands,
    Tutorial,
    NotImplemented
}
