using UnityEngine;

namespace Game.Assets.Scripts.Development
{
    /// <summary>
    /// A bonus dropped from the sky during a round: it waits hidden until Spawn, then comes down
    /// under its parachute.
    /// </summary>
    public class ParashuteBonusObject : BonusObjectBase
    {
        public void Spawn(Vector3 position)
        {
            Transform.position = position;
            gameObject.SetActive(true);
            var parachute = GetComponentInChildren<ParachuteLogic>();
            if (parachute != null)
            {
                parachute.Drop();
            }
        }

        protected override void Awake()
        {
            gameObject.SetActive(false);
        }
    }
}
