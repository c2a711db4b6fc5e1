namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Counts the time passed to Tick; once the interval is reached, Tick answers true until the
    /// caller has done its action and called ResetTimer.
    /// </summary>
    public class ActionTimer
    {
        private readonly float interval;
        private float elapsedTime;

        public ActionTimer(float interval)
        {
            this.interval = interval;
        }

        public bool Tick(float deltaTime)
        {
            elapsedTime += deltaTime;
            return elapsedTime >= interval;
        }

        public void ResetTimer()
        {
            elapsedTime = 0;
        }
    }
}
