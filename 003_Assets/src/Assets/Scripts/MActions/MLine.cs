using System;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Class MLine.
    /// </summary>
    public class MLine : UnityEngine.Object
    {
        /// <summary>
        /// The begin
        /// </summary>
        public MPoint begin;
        /// <summary>
        /// The end
        /// </summary>
        public MPoint end;
        /// <summary>
        /// The _a
        /// </summary>
        public bool _a;
        /// <summary>
        /// The _b
        /// </summary>
        public bool _b;
        /// <summary>
        /// The selected
        /// </summary>
        public bool selected;
        /// <summary>
        /// The selected_direction
        /// </summary>
        public MReference.MoveDirection selected_direction;
        /// <summary>
        /// The _game object
        /// </summary>
        public GameObject _gameObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="MLine" /> class.
        /// </summary>
        /// <param name="begin">The begin.</param>
        /// <param name="end">The end.</param>
        public MLine(MPoint begin, MPoint end)
        {
            this.begin = begin;
            this.end = end;
        }
    }
}
