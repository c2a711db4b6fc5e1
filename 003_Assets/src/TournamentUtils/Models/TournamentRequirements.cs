namespace TournamentUtils.Models
{
    /// <summary>
    /// What a pilot needs to take part. HelicopterModelType is the game's HelicopterModelType as a number,
    /// null when any helicopter may play; with IsHelicopterTestDrive every player flies that model.
    /// </summary>
    public class TournamentRequirements
    {
        public int? HelicopterModelType { get; set; }

        public bool IsHelicopterTestDrive { get; set; }
    }
}
