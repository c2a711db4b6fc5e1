namespace TournamentUtils.Models
{
    /// <summary>
    /// A registered pilot: Id is the registration, UserId the player's profile user id.
    /// </summary>
    public class TournamentPlayer
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public string PilotName { get; set; }
    }
}
