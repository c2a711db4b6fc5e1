namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// Tutorial steps take implicit values 0–11, and inserting one renumbers every later step,
    /// including Empty.
    /// </summary>
    public enum LearningMessageType
    {
        /// <summary>
        /// Обучение управлению вертолётом
        /// </summary>
        Moving,

        /// <summary>
        /// Обучение управлению высотой
        /// </summary>
        Altitude,

        /// <summary>
        /// Обучение стрельбе из пулемёта
        /// </summary>
        Bullets,

        /// <summary>
        /// Обучение стрельбе ракетами
        /// </summary>
        Missiles,

        /// <summary>
        /// Обучение управлению стрельбой
        /// </summary>
        FireButton,

        /// <summary>
        /// Свободный полёт по карте
        /// </summary>
        FreeFlight,

        /// <summary>
        /// Быстрое преследование цели
        /// </summary>
        BulletEnemy,

        /// <summary>
        /// Обучение перехвату цели
        /// </summary>
        MissileEnemy,

        /// <summary>
        /// Обучение использованию автоприцеливания ракет
        /// </summary>
        AutoAimEnemy,

        /// <summary>
        /// Обучение состоянию вертолёта
        /// </summary>
        Health,

        /// <summary>
        /// Calibrate has no summary; it is 10, which makes Empty 11.
        /// </summary>
        Calibrate,

        /// <summary>
        /// Пустое обучение
        /// </summary>
        Empty
    }
}
