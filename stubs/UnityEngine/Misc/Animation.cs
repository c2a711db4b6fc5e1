// Part of the engine stand-in: legacy animation and navigation agents keep their state; nothing moves on its own.
namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class Animation : Behaviour
    {
        private string current;

        public WrapMode wrapMode { get; set; }

        public bool isPlaying { get { return current != null; } }
        public bool IsPlaying(string name) { return current != null && current == name; }

        public bool Play() { return Play(current ?? "default"); }
        /// <summary>
        /// Any name plays and gives true; Unity gives false when no clip has that name.
        /// </summary>
        public bool Play(string animation) { current = animation; return true; }
        public void CrossFade(string animation) { current = animation; }
        public void CrossFade(string animation, float fadeLength) { current = animation; }
        public void Stop() { current = null; }
        public void Stop(string name) { if (current == name) current = null; }
        public void Sample() { }
    }

    public class NavMeshAgent : Behaviour
    {
        private Vector3 target;

        public bool hasPath { get; private set; }
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        /// <summary>
        /// Always zero, as nothing moves the agent here; Unity reports its real velocity.
        /// </summary>
        public Vector3 velocity { get { return Vector3.zero; } }
        public bool isStopped { get; private set; }

        public Vector3 destination { get { return target; } set { SetDestination(value); } }
        public float remainingDistance { get { return hasPath ? (target - transform.position).magnitude : 0f; } }

        public bool SetDestination(Vector3 target) { this.target = target; hasPath = true; isStopped = false; return true; }
        public void Stop() { isStopped = true; }
        public void Resume() { isStopped = false; }
    }
}
