using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The gun of a Tank actor. It aims at its target, which becomes the player's helicopter once
    /// that comes within range, and then fires every reload seconds.
    /// </summary>
    public class MArtillery : MonoBehaviour
    {
        public MActor _link;
        public Vector3 _target;
        public float range = 800.0f;
        public float reload = 5.0f;

        private float _timer;

        private void Update()
        {
            if (_link == null || MMissionManager.Pause || MMissionManager._creator == null) return;

            bool inRange = GameContent.Player != null && (GameContent.Player.transform.position - transform.position).magnitude < range;
            if (inRange)
            {
                _target = GameContent.Player.transform.position;
            }

            Vector3 direction = _target - transform.position;
            if (direction.sqrMagnitude > 1.0f)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), Time.deltaTime);
            }

            _timer += Time.deltaTime;
            if (inRange && _timer >= reload)
            {
                _timer = 0;
                MMissionManager._creator.CreateArtilleryExplosion(transform.position + transform.forward * 5.0f, transform);
            }
        }
    }
}
