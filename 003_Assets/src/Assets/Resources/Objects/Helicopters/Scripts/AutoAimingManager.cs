/*
 * Tracks one lock-on target for auto-aiming rockets, with all state held in static fields. Update
 * runs each frame and, every 0.1 s, asks SearchNearestTarget for the best visible opponent near
 * screen centre. A countdown runs while that same target stays in view, and IsAimTaken is set once
 * it reaches zero. GunUtils.UpdateGuns reads IsAimTaken and calls FireRocket, which clears the
 * lock; ResetAim clears it and also restarts the countdown. Each check pushes the target, progress
 * and lock state to the GUI.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts {
    using Assets.Scripts;
    using UnityEngine;

    public static class AutoAimingManager {
        private const float DefaultCatchTime = 3f;
        private const float CatchTimeFast = 1.5f;
        private const float CheckTargetInterval = 0.1f;
        private const float AimingAngle = 65f;

        /// <summary>
        /// Counts consecutive checks that found nothing while a target was held; up to 3 misses
        /// keep the old target, and the 4th drops it.
        /// </summary>
        private static int failedCheckAttempts;
        private static float checkTargetTimer = CheckTargetInterval;
        /// <summary>
        /// Seconds left until lock; it counts down only while failedCheckAttempts is zero, and
        /// starts from the missile selected when the class is first used.
        /// </summary>
        private static float timerToCatch = CatchTime;

        private static float CatchTime {
            get { return ArmoryManager.SelectedMissile == ArmoryItem.MissileFast ? CatchTimeFast : DefaultCatchTime; }
        }

        public static bool IsAimTaken { get; private set; }

        private static Helicopter TargetHelicopter { get; set; }

        public static void FireRocket(Helicopter helicopter) {
            helicopter.FireAutoAimingRocket(TargetHelicopter);
            IsAimTaken = false;
            TargetHelicopter = null;
            if (helicopter.HelicopterInfo.AutoAimingRockets == 0) {
                // Update stops running once no auto-aiming rockets remain, so the GUI is refreshed
                // here to clear the aim marker; TargetHelicopter is already null at this point.
                GuiManager.Instance.UpdateAutoAimPosition(TargetHelicopter, Mathf.Max(0, timerToCatch / CatchTime), IsAimTaken);
            }
        }

        public static void ResetAim(Helicopter helicopter) {
            IsAimTaken = false;
            TargetHelicopter = null;
            timerToCatch = CatchTime;
            if (helicopter.HelicopterInfo.AutoAimingRockets == 0) {
                GuiManager.Instance.UpdateAutoAimPosition(TargetHelicopter, Mathf.Max(0, timerToCatch / CatchTime), IsAimTaken);
            }
        }

        public static void Update(Helicopter helicopter, float deltaTime) {
            // Nothing is tracked and no timer advances while out of auto-aiming rockets or looking
            // through the back camera.
            if (helicopter.HelicopterInfo.AutoAimingRockets > 0 && !GuiManager.Instance.IsBackCamera) {
                checkTargetTimer -= deltaTime;
                if (failedCheckAttempts == 0) {
                    timerToCatch -= deltaTime;
                }

                if (checkTargetTimer <= 0) {
                    checkTargetTimer = CheckTargetInterval;
                    var target = SearchNearestTarget(helicopter.UserId);
                    if (TargetHelicopter != null && (target == null || TargetHelicopter.UserId != target.UserId)) {
                        if (target == null) {
                            failedCheckAttempts++;
                        }

                        // After four misses in a row (about 0.4 s at the 0.1 s check rate), or on
                        // switching to another opponent, the countdown restarts and any lock is
                        // lost.
                        if (failedCheckAttempts > 3 || target != null && TargetHelicopter.UserId != target.UserId) {
                            timerToCatch = CatchTime;
                            IsAimTaken = false;
                            failedCheckAttempts = 0;
                        }
                    } else if (TargetHelicopter == null && target != null) {
                        // A newly acquired target starts a full countdown.
                        timerToCatch = CatchTime;
                        failedCheckAttempts = 0;
                    } else {
                        failedCheckAttempts = 0;
                    }

                    // During a miss streak of 1 to 3 the previous target is kept; otherwise the
                    // search result, possibly null, becomes the target.
                    if (failedCheckAttempts == 0) {
                        TargetHelicopter = target;
                    }

                    if (TargetHelicopter != null && !IsAimTaken) {
                        // Example: with the default 3 s catch time and checks every 0.1 s, the
                        // lock is taken on the first check after about 3 s of continuous tracking.
                        if (timerToCatch <= 0) {
                            LockTarget();
                        }
                    } else {
                        AudioManager.UpdateTargetingSound(false);
                    }

                    // The progress fraction runs from 1 down to 0: 1.5 s left of 3 s gives 0.5,
                    // and a negative timer is clamped to 0.
                    GuiManager.Instance.UpdateAutoAimPosition(TargetHelicopter, Mathf.Max(0, timerToCatch / CatchTime), IsAimTaken);
                }
            }
        }

        private static void LockTarget() {
            IsAimTaken = true;
            AudioManager.Play(AudioEvent.AimIsTargeted, Player.MainPlayer, 1f);
        }

        private static Helicopter SearchNearestTarget(int helicopterId) {
            // 0 marks that there is no previous target.
            var prevTargetId = TargetHelicopter != null ? TargetHelicopter.UserId : 0;
            Helicopter result = null;
            var screenCentre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            var mainCamera = Camera.main;
            var minDistance = float.MaxValue;
            var helicopters = PlayerFactory.GetOpponentHelicopters();
            foreach (var otherHelicopter in helicopters) {
                // A candidate must be another player, have a body, be rendered, and not be cloaked
                // by an active stealth armory.
                if (otherHelicopter.UserId != helicopterId && otherHelicopter.Model.Body != null && mainCamera != null && otherHelicopter.Model.BodyRenderer.isVisible) {
                    if (!otherHelicopter.IsActivateActiveArmory || otherHelicopter.ArmoryActive != ArmoryItem.ActiveStealth) {
                        var bodyPosition = otherHelicopter.Model.Body.position;
                        var transform = mainCamera.transform;
                        var screenPosition = mainCamera.WorldToScreenPoint(bodyPosition);
                        // Depth is dropped, so only the 2D pixel distance from screen centre is
                        // compared.
                        screenPosition.z = 0;
                        // The same 65 serves as a pixel radius scaled by the GUI scale and as a
                        // degree limit from the camera's forward axis; the angle test also rules
                        // out bodies behind the camera.
                        if ((screenPosition - screenCentre).magnitude < AimingAngle * GuiManager.Instance.Scale && Vector3.Angle(transform.forward, bodyPosition - transform.position) < AimingAngle) {
                            var direction = bodyPosition - transform.position;
                            var origin = transform.position;
                            if (PlayerFactory.IsHelicopterVisible(origin, direction)) {
                                // The previous target is returned as soon as it passes the
                                // visibility checks, before the distance limit, so a held target
                                // is not swapped for a closer one.
                                if (otherHelicopter.UserId == prevTargetId) {
                                    result = otherHelicopter;
                                    break;
                                }

                                var distance = (bodyPosition - transform.position).magnitude;

                                // Only the default missile uses the base range; every other
                                // missile multiplies it by the coefficient.
                                var autoAimingDistance = ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault
                                    ? Options.MaxAutoAimingDistance
                                    : Options.MaxAutoAimingDistance * Options.MaxAutoAimingDistanceKoefficient;

                                if (distance < autoAimingDistance && distance < minDistance) {
                                    minDistance = distance;
                                    result = otherHelicopter;
                                }
                            }
                        }
                    }
                }
            }

            // Null when no opponent qualifies.
            return result;
        }
    }
}
