/// <summary>
/// One line of the in-game chat. UserId is the sender's helicopter; -1 and 0 mark the game's own
/// lines.
/// </summary>
public class ChatMessage
{
    public ChatMessage(int userId, string message)
    {
        UserId = userId;
        Message = message;
    }

    public string Message { get; private set; }

    public int UserId { get; private set; }
}
