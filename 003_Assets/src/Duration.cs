/// <summary>
/// Three lengths of time, from shortest to longest: day, week, month.
/// </summary>
public enum Duration
{
    Day,
    Week,
    Month
}
