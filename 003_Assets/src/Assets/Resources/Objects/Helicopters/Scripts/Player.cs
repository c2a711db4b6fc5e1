namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Who hears a game sound. A sound for the main (local) player is played once and not at a
    /// position, so the value is the repeat count that AudioManager.Play takes.
    /// </summary>
    public static class Player
    {
        public const int MainPlayer = 1;
    }
}
