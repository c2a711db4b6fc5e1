using UnityEngine;

/// <summary>
/// The game's debug log.
/// </summary>
public static class Logger
{
    public static void lol(object message)
    {
        Debug.Log(message);
    }
}
