namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// состояние вертолета в игре
    /// </summary>
    public class HelicopterGameState
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Id Турнирной игры.
        /// </summary>
        public int TournamentGameId { get; set; }

        /// <summary>
        /// Gets or sets the Количество улучшения ракеты.
        /// </summary>
        public int AutoAimingRockets { get; set; }

        /// <summary>
        /// Gets or sets the Колличество пули.
        /// </summary>
        public int Bullets { get; set; }

        /// <summary>
        /// Gets or sets the Колличество hit points.
        /// </summary>
        public float HitPoints { get; set; }

        /// <summary>
        /// Gets or sets the Колличество ракет.
        /// </summary>
        public int Rockets { get; set; }

        /// <summary>
        /// Gets or sets the Колличество бомб.
        /// </summary>
        public int Actives { get; set; }

        /// <summary>
        /// Gets or sets the Колличество hit points щита.
        /// </summary>
        public float ShieldHitPoints { get; set; }

        #endregion
    }
}
