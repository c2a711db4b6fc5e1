using System;
using System.Collections.Generic;
using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Вспомогательный класс предоставляющий доступ к общим контролам управления вертолетом 
    /// </summary>
    public class HelicopterControlAxis
    {
        #region Fields

        /// <summary>
        /// скорость с которой в обнуление игрещений по осям 
        /// </summary>
        private float calmSpeed;

        /// <summary>
        /// приведение вперед/назад
        /// </summary>
        private float forward;

        /// <summary>
        /// изменение по горизонтали
        /// </summary>
        private float horizontal;

        /// <summary>
        /// Стрелять ли автонаводящейся ракетой
        /// </summary>
        private bool isFireAutoAimingRocket;

        /// <summary>
        /// Стрелять ли пулей
        /// </summary>
        private bool isFireBullet;

        /// <summary>
        /// Стрелять ли ИК ловушками
        /// </summary>
        private bool isFireIRCM;

        /// <summary>
        /// Стрелять ли ракетами
        /// </summary>
        private bool isFireRocket;

        /// <summary>
        /// Ошибки по оси тангажа (вращение вокруг вертикальной оси)
        /// </summary>
        private float rotation;

        /// <summary>
        /// изменение по вертикали 
        /// </summary>
        private float vertical;

        /// <summary>
        /// изменение вертикального положения камеры
        /// </summary>
        private float verticalCamera;

        /// <summary>
        /// Список заблоктрованных осей
        /// </summary>
        private readonly List<AxisLock> lockedAxes = new List<AxisLock>();

        #endregion

        #region Captions

        /// <summary>
        /// OПисывает ахмес
        /// </summary>
        public enum AxisLock
        {
            /// <summary>
            /// ось вперед/назад
            /// </summary>
            ForwardAxis,

            /// <summary>
            /// ось вращения
            /// </summary>
            RotationAxis,

            /// <summary>
            /// ось горизонтального движения
            /// </summary>
            HorizontalAxis,

            /// <summary>
            /// ось вертикального движения
            /// </summary>
            VerticalAxis,

            /// <summary>
            /// ось вертикальной камеры
            /// </summary>
            VerticalCameraAxis,

            /// <summary>
            /// ось скорости успокоения
            /// </summary>
            CalmSpeedAxis,

            /// <summary>
            /// Ось автонаведения стрельбы ракет
            /// </summary>
            FireAutoAimingRocketAxis,

            /// <summary>
            /// Ось стрельбы пулей
            /// </summary>
            FireBulletAxis,

            /// <summary>
            /// Ось стрельбы ракетами
            /// </summary>
            FireRocketAxis,

            /// <summary>
            /// Ось стрельбы ИК-ловушками
            /// </summary>
            FireIRCMAxis,
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the скорость с которой в обнуление игрещений по осям .
        /// </summary>
        public float CalmSpeed
        {
            get { return calmSpeed; }

            set
            {
                // A locked axis silently ignores writes and keeps its last value. This is what
                // lets scripted sequences freeze the pilot's input.
                if (lockedAxes.Contains(AxisLock.CalmSpeedAxis))
                {
                    return;
                }

                calmSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets the приведение вперед/назад
        /// </summary>
        public float Forward
        {
            get { return forward; }

            set
            {
                if (lockedAxes.Contains(AxisLock.ForwardAxis))
                {
                    return;
                }

                forward = value;
            }
        }

        /// <summary>
        /// Gets or sets the изменение по горизонтали.
        /// </summary>
        public float Horizontal
        {
            get { return horizontal; }

            set
            {
                if (lockedAxes.Contains(AxisLock.HorizontalAxis))
                {
                    return;
                }

                horizontal = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fire auto aiming rocket].
        /// </summary>
        public bool IsFireAutoAimingRocket
        {
            get { return isFireAutoAimingRocket; }

            set
            {
                if (lockedAxes.Contains(AxisLock.FireAutoAimingRocketAxis))
                {
                    return;
                }

                isFireAutoAimingRocket = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fire bullet].
        /// </summary>
        public bool IsFireBullet
        {
            get { return isFireBullet; }

            set
            {
                if (lockedAxes.Contains(AxisLock.FireBulletAxis))
                {
                    return;
                }

                isFireBullet = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fire irc).
        /// </summary>
        public bool IsFireIRCM
        {
            get { return isFireIRCM; }

            set
            {
                if (lockedAxes.Contains(AxisLock.FireIRCMAxis))
                {
                    return;
                }

                isFireIRCM = value;
            }
        }

        /// <summary>
        /// Unlike the other inputs this flag has no lock, so LockAllAxes cannot block it.
        /// </summary>
        public bool IsActivateActives { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [fire rocket].
        /// </summary>
        public bool IsFireRocket
        {
            get { return isFireRocket; }

            set
            {
                if (lockedAxes.Contains(AxisLock.FireRocketAxis))
                {
                    return;
                }

                isFireRocket = value;
            }
        }

        /// <summary>
        /// Gets or sets the ошибки по оси тангажа (вращение вокруг вертикальной оси).
        /// </summary>
        public float Rotation
        {
            get { return rotation; }

            set
            {
                if (lockedAxes.Contains(AxisLock.RotationAxis))
                {
                    return;
                }

                rotation = value;
            }
        }

        /// <summary>
        /// Gets or sets the изменение по вертикали.
        /// </summary>
        public float Vertical
        {
            get { return vertical; }

            set
            {
                if (lockedAxes.Contains(AxisLock.VerticalAxis))
                {
                    return;
                }

                vertical = value;
            }
        }

        /// <summary>
        /// Gets or sets the изменение вертикального положения камеры.
        /// </summary>
        public float VerticalCamera
        {
            get { return verticalCamera; }

            set
            {
                if (lockedAxes.Contains(AxisLock.VerticalCameraAxis))
                {
                    return;
                }

                verticalCamera = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Успокаивает все оси
        /// </summary>
        /// <param name="deltaTime">Дельта Время With The Last фрейм в секундах</param>
        public void Calm(float deltaTime)
        {
            // This uses Time.unscaledDeltaTime rather than the deltaTime argument. Calming is a
            // linear decay each frame: with CalmSpeed 5 at 60 fps, values shrink by about 8% a
            // frame. If CalmSpeed × dt exceeds 1 the factor turns negative and the sign flips.
            var calmControl = 1f - (CalmSpeed * Time.unscaledDeltaTime);

            // Assignments go through the setters, so locked axes are not calmed.
            Horizontal = CalmProperty(Horizontal, calmControl);
            Vertical = CalmProperty(Vertical, calmControl);
            VerticalCamera = CalmProperty(VerticalCamera, calmControl);
            Forward = CalmProperty(Forward, calmControl);
            Rotation = CalmProperty(Rotation, calmControl);
        }

        /// <summary>
        /// блокируем все оси
        /// </summary>
        public void LockAllAxes(bool calmAll = true)
        {
            // Values are zeroed before locking. After locking, the setters would ignore the
            // writes. The fire flags are written to the fields directly, so those would be cleared
            // even if already locked.
            if (calmAll)
            {
                Horizontal = 0;
                Vertical = 0;
                VerticalCamera = 0;
                Forward = 0;
                Rotation = 0;
                isFireAutoAimingRocket = false;
                isFireIRCM = false;
                isFireBullet = false;
                isFireRocket = false;
            }

            foreach (AxisLock axis in Enum.GetValues(typeof(AxisLock)))
            {
                LockAxis(axis);
            }
        }

        /// <summary>
        /// Заблокировать одну ось
        /// </summary>
        /// <param name="axis">Ось Для Блокировки</param>
        public void LockAxis(AxisLock axis)
        {
            // Duplicates are skipped, so a single UnLockAxis call always removes the lock.
            if (!lockedAxes.Contains(axis))
            {
                lockedAxes.Add(axis);
            }
        }

        /// <summary>
        /// Деблокируем все оси
        /// </summary>
        public void UnLockAllAxes()
        {
            lockedAxes.Clear();
        }

        /// <summary>
        /// Unlock a single axis
        /// </summary>
        /// <param name="axis">Axis to unlock</param>
        public void UnLockAxis(AxisLock axis)
        {
            lockedAxes.Remove(axis);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calm property
        /// </summary>
        /// <param name="value">Property value</param>
        /// <param name="calmControl">Calm control</param>
        /// <returns>Calmed property</returns>
        private static float CalmProperty(float value, float calmControl)
        {
            // Values at or below 0.001 in magnitude snap to zero, so the decay stops instead of
            // approaching zero forever.
            return Mathf.Abs(value) > 0.001f ? value * calmControl : 0;
        }

        #endregion
    }
}
