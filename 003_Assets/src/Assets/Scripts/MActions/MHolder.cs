using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Class MHolder.
    /// </summary>
    public class MHolder : MonoBehaviour
    {
        /// <summary>
        /// The _link
        /// </summary>
        public MActor _link;
        /// <summary>
        /// The _actors
        /// </summary>
        public List<MActor> _actors;
        /// <summary>
        /// The limit
        /// </summary>
        public int limit = 7;
        /// <summary>
        /// The firstlimit
        /// </summary>
        public int firstlimit;
        /// <summary>
        /// The healthlimit
        /// </summary>
        public float healthlimit;
        /// <summary>
        /// The _timer
        /// </summary>
        private MTimer _timer;
        /// <summary>
        /// The id
        /// </summary>
        private int id;
        /// <summary>
        /// To
        /// </summary>
        private Vector3 to;
        /// <summary>
        /// The _list
        /// </summary>
        private bool _list;
        /// <summary>
        /// The delay_id
        /// </summary>
        private int delay_id;

        /// <summary>
        /// The destination
        /// </summary>
        private Vector3 destination;

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // Keeps the starting capacity, because limit is counted down as units are released.
            firstlimit = limit;
            _actors = new List<MActor>();

            if (_link._gameobject.GetComponent<MMover>())
            {
                // Both the mover and an optional "Crate" child fire into the same handler, so one
                // holder can release from either.
                _link._gameobject.GetComponent<MMover>().EnterEvent += CreateGameObject;
            }

            if (_link._gameobject.transform.Find("Crate") != null && _link._gameobject.transform.Find("Crate").gameObject.GetComponent<MCrate>())
            {
                _link._gameobject.transform.Find("Crate").gameObject.GetComponent<MCrate>().EnterEvent += CreateGameObject;
            }

            switch (_link._type)
            {
                case MReference.ActorType.Aircraft:
                    break;
                case MReference.ActorType.Seacraft:
                    break;
                case MReference.ActorType.Special:
                    // Special holders need a "Crate" child; without one, Find returns null and
                    // this throws.
                    to = base.gameObject.transform.Find("Crate").position;
                    break;
            }
        }

        /// <summary>
        /// Creates the game object.
        /// </summary>
        /// <param name="_event">The _event.</param>
        private void CreateGameObject(string _event)
        {
            // "exit" releases every carried unit at once; limit is lowered per unit and the loop
            // stops when it runs out.
            if (_actors.Count < limit && string.Equals(_event, "exit") && _link._actors != null)
            {
                for (int i = 0; i < _link._actors.Count && limit > 0; i++)
                {
                    CreateByID(i);
                    limit--;
                }
            }

            if (_actors.Count < limit && string.Equals(_event, "drop") && _link._actors != null)
            {
                // "drop" releases one unit every 0.5 seconds through the timer instead.
                _timer = new MTimer(0.5f);
                _timer.Function = DelayedCall;
                _timer.run = true;
                delay_id = 0;
            }
        }

        /// <summary>
        /// Delayeds the call.
        /// </summary>
        private void DelayedCall()
        {
            CreateByID(delay_id);
            // _list is never set, so delay_id stays 0 and the first carried unit is released
            // once per tick, limit times in all; a Special holder's unit task waits for that
            // many releases (_activator_start = firstlimit).
            if (_list)
            {
                delay_id++;
            }

            limit--;

            // Finishes only when limit reaches 0 or -1, so OnFinish runs at most on those two
            // ticks.
            if (limit < 1 && limit > -2)
            {
                _timer.run = false;
                OnFinish();
            }

            // Stops once delay_id has passed the last carried unit.
            if (_link._actors.Count - 1 < delay_id)
            {
                _timer.run = false;
            }
        }

        /// <summary>
        /// Called when [finish].
        /// </summary>
        private void OnFinish()
        {
            switch (_link._type)
            {
                case MReference.ActorType.Aircraft:
                    // Only aircraft and seacraft complete their task on finish; special holders do
                    // not.
                    MMissionManager.ChangeTask(_link._task, MReference.TaskStatus.COMPLETE);
                    break;
                case MReference.ActorType.Seacraft:
                    MMissionManager.ChangeTask(_link._task, MReference.TaskStatus.COMPLETE);
                    break;
            }
        }

        /// <summary>
        /// Creates the by ID.
        /// </summary>
        /// <param name="i">The i.</param>
        private void CreateByID(int i)
        {
            switch (_link._type)
            {
                    case MReference.ActorType.Aircraft:
                    // Aircraft drop units 10 below the holder with a random 0 to 9 offset on x and
                    // z; Random.Range with ints excludes the upper bound.
                    _actors.Add(MMissionManager._creator.CreateGameObjectCopy(_link._actors[i], true, this, new Vector3(UnityEngine.Random.Range(0, 10) + this.transform.position.x, -10 + this.transform.position.y, UnityEngine.Random.Range(0, 10) + this.transform.position.z), healthlimit / limit));
                    break;
                    case MReference.ActorType.Seacraft:
                    // Seacraft units are placed near the world origin, not near the holder.
                    _actors.Add(MMissionManager._creator.CreateGameObjectCopy(_link._actors[i], true, this, new Vector3(UnityEngine.Random.Range(0, 10), 0, UnityEngine.Random.Range(0, 10)), healthlimit / limit));
                    break;
                case MReference.ActorType.Special:
                    destination = MCalculator.RaycastToGround(base.gameObject.transform.Find("Crate").position);
                    // Units are spawned only when the ground below the crate is higher than 5;
                    // otherwise an explosion is made there instead.
                    if (MCalculator.RaycastToGround(base.gameObject.transform.Find("Crate").position).y > 5)
                    {
                       _actors.Add(MMissionManager._creator.CreateGameObjectCopyToTask(_link._actors[i], _link._actors[i]._task, true, this, destination, healthlimit / limit));
                    }
                    else
                    {
                        MMissionManager._creator.CreateExplosion(base.gameObject.transform.Find("Crate").position);
                    }

                    // The unit's task is activated and its counter raised even when the crate
                    // exploded and no unit was made.
                    MMissionManager.SetTaskType(MMissionManager.GetTask(_link._actors[i]._task), MReference.TaskType.ACTIVE);
                    MMissionManager.GetTask(_link._actors[i]._task)._activator++;
                    MMissionManager.GetTask(_link._actors[i]._task)._activator_start = firstlimit;
                    break;
            }
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        public void Update()
        {
            if (!MMissionManager.Pause)
            {
                if (_timer != null)
                {
                    // The release timer advances only while the mission is not paused.
                    _timer.Update();
                }
            }
        }
        /// <summary>
        /// Called when [destroy].
        /// </summary>
        public void OnDestroy()
        {
            // Destroying the holder always marks its task failed, even after OnFinish marked it
            // complete.
            MMissionManager.ChangeTask(_link._task, MReference.TaskStatus.FAIL);
        }
    }
}
