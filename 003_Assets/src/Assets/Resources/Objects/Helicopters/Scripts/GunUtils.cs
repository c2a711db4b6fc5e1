/*
 * Handles weapons and active armory for helicopters each frame, written as extension methods.
 * UpdateGuns turns the local helicopter's input and ammo into fire flags. It then fires the
 * auto-aiming rocket, the rocket and the machine gun when their ActionTimers allow, and launches
 * IRCM at full energy. UpdateActivites starts, ticks or applies the selected active armory:
 * stealth, repair, ammo/IRCM or shield. Both methods advance with unscaled time, so they keep
 * their pace when the time scale changes.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts {
    using System;
    using Irrelevant.Assets.Scripts.Utils;
    using Irrelevant.Utils;
    using UnityEngine;

    public static class GunUtils {
        /// <summary>
        /// Cooldown in seconds shared by every helicopter because the field is static: after an
        /// ammo or IRCM activation, no further activation of either kind happens for 0.5 s.
        /// </summary>
        private static float IRCFrequence = 0;

        public static void UpdateGuns(this Helicopter helicopter, ActionTimer machineGunTimer, ActionTimer rocketTimer, ActionTimer autoAimingRocketTimer) {
            if (helicopter.IsLocal) {
                // Fire flags are derived from input only for the local helicopter; for other
                // helicopters the firing checks below use whatever the flags already hold.
                helicopter.IsFireBullet = helicopter.ControlAxis.IsFireBullet && helicopter.HelicopterInfo.Bullets > 0;
                helicopter.IsFireRocket = helicopter.ControlAxis.IsFireRocket && helicopter.HelicopterInfo.Rockets > 0;
                helicopter.IsFireIrcm = helicopter.ControlAxis.IsFireIRCM;
                if (ArmoryManager.SelectedMissile == ArmoryItem.MissileNuclear) {
                    // The nuclear cooldown counts down only while that missile is selected, so
                    // switching away pauses it.
                    helicopter.nucleareRocketTime -= Time.unscaledDeltaTime;
                }
                // Tick is evaluated only after the nuclear cooldown passes (when that missile is selected)
                // and before the other conditions, so the auto-aim timer can still build up while fire is not pressed.
                if ((helicopter.nucleareRocketTime <= 0 || ArmoryManager.SelectedMissile != ArmoryItem.MissileNuclear) && autoAimingRocketTimer.Tick(Time.unscaledDeltaTime) && helicopter.IsActive && helicopter.ControlAxis.IsFireAutoAimingRocket && AutoAimingManager.IsAimTaken) {
                    AutoAimingManager.FireRocket(helicopter);
                    autoAimingRocketTimer.ResetTimer();
                    if (ArmoryManager.SelectedMissile == ArmoryItem.MissileNuclear) {
                        // Starts a 120 s cooldown before the next nuclear launch.
                        helicopter.nucleareRocketTime = 120;
                    }
                }
            }

            // Tick comes first, so the reload timer advances every frame whether or not fire is
            // held; the shot happens on the first frame both are true, and ResetTimer then starts
            // the next interval.
            if (rocketTimer.Tick(Time.unscaledDeltaTime) && helicopter.IsFireRocket) {
                helicopter.FireRocket();
                rocketTimer.ResetTimer();
            }

            if (machineGunTimer.Tick(Time.unscaledDeltaTime) && helicopter.IsFireBullet) {
                helicopter.FireBullet();
                machineGunTimer.ResetTimer();
            }

            // IRCM needs energy at its maximum (within 0.001) and a helicopter that IsMine; firing
            // drains energy to 0, so it must refill before the next launch.
            if (helicopter.IsFireIrcm && helicopter.IsMine && Math.Abs(helicopter.HelicopterInfo.Energy - helicopter.HelicopterInfo.MaxEnergy) < 0.001) {
                helicopter.FireIrcm();
                helicopter.HelicopterInfo.Energy = 0;
            }
        }

        public static void UpdateActivites(this Helicopter helicopter) {
            // Only the local helicopter can request activation; other helicopters act only through
            // IsActivateActiveArmory.
            var isActivate = false;
            if (helicopter.IsLocal) {
                isActivate = helicopter.ControlAxis.IsActivateActives && helicopter.HelicopterInfo.Actives > 0;
            }

            switch (helicopter.ArmoryActive) {
                case ArmoryItem.ActiveStealth:
                    // A timer is created once, on request or when the armory is already flagged
                    // active, with DeactivateActiveArmory as its callback and the stealth duration
                    // from ArmoryManager; while the model is hidden the timer is not ticked, so
                    // the duration pauses.
                    if (helicopter.stealthActivateTimer == null && helicopter.Model != null && helicopter.Model.Visible && (isActivate || helicopter.IsActivateActiveArmory)) {
                        helicopter.stealthActivateTimer = new ActionTimer<Helicopter>(helicopter.DeactivateActiveArmory, ArmoryManager.GetTimeModifier(ArmoryItem.ActiveStealth), ArmoryManager.GetTimeModifier(ArmoryItem.ActiveStealth));
                        helicopter.InitStealthShieldEffect(true);
                        helicopter.ActivateActiveArmory();
                    } else if (helicopter.stealthActivateTimer != null && helicopter.Model != null && helicopter.Model.Visible) {
                        helicopter.stealthActivateTimer.Tick(helicopter, Time.unscaledDeltaTime);
                    }

                    break;
                case ArmoryItem.ActiveRepair:
                    if (helicopter.repairActivateTimer == null && helicopter.Model != null && helicopter.Model.Visible && (isActivate || helicopter.IsActivateActiveArmory)) {
                        helicopter.repairActivateTimer = new ActionTimer<Helicopter>(helicopter.DeactivateActiveArmory, ArmoryManager.GetTimeModifier(ArmoryItem.ActiveRepair), ArmoryManager.GetTimeModifier(ArmoryItem.ActiveRepair));
                        helicopter.ActivateActiveArmory();
                    } else if (helicopter.repairActivateTimer != null && helicopter.Model != null && helicopter.Model.Visible) {
                        // Heals at the repair value per second while still alive; for example, a
                        // value of 10 over a 0.02 s frame adds 0.2 hit points.
                        if (helicopter.HelicopterInfo.HitPoints > 0) {
                            helicopter.HelicopterInfo.HitPoints += ArmoryManager.GetValueModifier(ArmoryItem.ActiveRepair) * Time.unscaledDeltaTime;
                        }

                        helicopter.repairActivateTimer.Tick(helicopter, Time.unscaledDeltaTime);
                    }

                    break;
                case ArmoryItem.ActiveAmmo:
                case ArmoryItem.ActiveIRCM:
                    // Ammo and IRCM share this branch and the 0.5 s cooldown.
                    if (isActivate && helicopter.IsMine && IRCFrequence <= 0) {
                        helicopter.ActivateActiveArmory();
                        IRCFrequence = 0.5f;
                    }
                    break;
                case ArmoryItem.ActiveShield:
                    // With no request and no active flag, a shield effect still showing has its
                    // hit points zeroed.
                    if (!isActivate && !helicopter.IsActivateActiveArmory) {
                        if (helicopter.ShieldEffect != null && helicopter.ShieldEffect.activeInHierarchy) {
                            helicopter.HelicopterInfo.ShieldHitPoints = 0;
                        }
                    } else if (isActivate || (helicopter.IsActivateActiveArmory && helicopter.HelicopterInfo.ShieldHitPoints < 1)) {
                        if (helicopter.Model != null && helicopter.Model.Visible && helicopter.HelicopterInfo.ShieldHitPoints < 30) {
                            helicopter.ActivateActiveArmory();
                            helicopter.InitShieldEffect(true);
                        }
                    }

                    break;
            }
            // The cooldown decays after the switch, so a fresh 0.5 s value is already reduced by
            // this frame's delta; it is clamped at 0.
            if (IRCFrequence > 0) {
                IRCFrequence -= Time.unscaledDeltaTime;
                if (IRCFrequence < 0) {
                    IRCFrequence = 0;
                }
            }
        }
    }
}
