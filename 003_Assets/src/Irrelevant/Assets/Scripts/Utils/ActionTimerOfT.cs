using System;

namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Runs an action with the argument passed to Tick, first after the delay and then once every
    /// interval for as long as Tick is called.
    /// </summary>
    public class ActionTimer<T>
    {
        private readonly Action<T> action;
        private readonly float interval;
        private float timeLeft;

        public ActionTimer(Action<T> action, float delay, float interval)
        {
            this.action = action;
            this.interval = interval;
            timeLeft = delay;
        }

        public void Tick(T argument, float deltaTime)
        {
            timeLeft -= deltaTime;
            if (timeLeft <= 0)
            {
                // The next run is counted from this one, so a late tick does not cause a burst.
                timeLeft = interval;
                action(argument);
            }
        }
    }
}
