/// <summary>
/// What a bot does on its next steering tick.
/// </summary>
public enum HelicopterBotState
{
    Find,
    Attack,
    Death,
    Wait
}
