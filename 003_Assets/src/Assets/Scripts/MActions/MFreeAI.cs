using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Sends the agent toward target every frame, so changing target redirects it on the next
    /// frame.
    /// </summary>
    internal class MFreeAI : MonoBehaviour
    {
        public Vector3 target;
        private NavMeshAgent agent;

        // Use this for initialization
        private void Start()
        {

            // The lookup by type name returns null when no NavMeshAgent is present, and Update
            // then throws.
            agent = (NavMeshAgent)GetComponent("NavMeshAgent");
        }

        // Update is called once per frame
        private void Update()
        {
            agent.SetDestination(target);
        }
    }
}
