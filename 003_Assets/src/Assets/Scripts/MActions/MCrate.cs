using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The "Crate" child of a Special actor: a load coming down by parachute. It sinks to the ground
    /// or water below it and on landing raises EnterEvent, on which the actor's MHolder drops the
    /// load.
    /// </summary>
    public class MCrate : MonoBehaviour
    {
        public event MMover.waypointEvent EnterEvent;

        public float fallSpeed = 10.0f;
        public string landEvent = "drop";

        private bool _landed;

        private void Update()
        {
            if (_landed || MMissionManager.Pause) return;

            Vector3 ground = MCalculator.RaycastToGround(transform.position);
            float step = fallSpeed * Time.deltaTime;
            if (transform.position.y - ground.y > step)
            {
                transform.position += Vector3.down * step;
                return;
            }

            transform.position = ground;
            _landed = true;
            if (EnterEvent != null)
            {
                EnterEvent(landEvent);
            }
        }
    }
}
