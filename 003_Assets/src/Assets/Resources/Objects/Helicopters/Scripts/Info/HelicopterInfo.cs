/*
 * Holds one helicopter's combat state for a match: hit points, shield, fuel, ammunition counts,
 * and the damage and speed values it was built with. The constructor stores the given stats and
 * reads the model's maximum fuel. It then fills health, ammunition and fuel to their caps and
 * pushes everything to the GUI; ResetHelicopterInfo repeats that refill. Incoming damage goes
 * through SetDamage, which spends the shield before hit points. The HitPoints setter drives the
 * low-health GUI, the alarm loop and the respawn request. Ammunition caps come from the model's
 * values for default weapons and from ArmoryManager counts otherwise.
 */
using System;

using UnityEngine;

using UnityUtils.Secure;

using TournamentUtils.Models;
using Assets.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    /// <summary>
    /// Stats live in SecureInt32 and SecureSingle wrappers that are read and written through Value.
    /// Fuel and the refill accumulators are plain floats. GUI and audio updates happen inside the
    /// property setters, so assigning a property has side effects beyond storing the number.
    /// </summary>
    public class HelicopterInfo
    {
        #region Constants

        /// <summary>
        /// Inside this class only MaxRepairTime is read, as the bullet refill threshold, and
        /// MaxRocketsFrequency, as the 0.25 low-health fraction. The other constants are public
        /// values for other code.
        /// </summary>
        public const  float                             AutoAimingRocketSpeed                       = 300.0f;
        public const  float                             BulletSpeed                                 = 2000.0f;
        public const  float                             LowHealthLevel                              = 11.0f;
        public const  float                             MaxAutoAimingRocketsFrequency               = 2.0f;
        public const  float                             MaxNucleareRocketsFrequency                 = 120.0f;
        public const  float                             MaxBulletsFrequency                         = 0.05f;
        public const  float                             MaxRocketsFrequency                         = 0.25f;
        public const  float                             MaxShieldTime                               = 30.0f;
        public const  float                             MaxRepairTime                               = 20.0f;
        public const  float                             RocketSpeed                                 = 800.0f;

        #endregion


        #region Fields


        public readonly SecureInt32                     PowerShieldMaxCount                         = new SecureInt32(200);
        /// <summary>
        /// These are caps for the default weapons. The ammo setters and ResetHealthAndWeapon use
        /// them only when ArmoryManager reports the default gun, rocket or missile as selected;
        /// otherwise ArmoryManager's count is the cap.
        /// </summary>
        public readonly SecureInt32                     MaxAutoAimingRocketsCount                   = new SecureInt32();
        public readonly SecureInt32                     MaxBulletsCount                             = new SecureInt32();
        public readonly SecureSingle                    MaxHitPoints                                = new SecureSingle();
        public readonly SecureInt32                     MaxRocketsCount                             = new SecureInt32();

        private readonly SecureInt32                    autoAimingRocketDamage                      = new SecureInt32();
        private readonly SecureInt32                    autoAimingRockets                           = new SecureInt32();
        private readonly SecureInt32                    bulletDamage                                = new SecureInt32();
        private readonly SecureInt32                    bullets                                     = new SecureInt32();
        private readonly SecureInt32                    actives                                     = new SecureInt32();
        private readonly SecureInt32                    rockets                                     = new SecureInt32();

        private readonly Helicopter                     helicopter;
        private readonly HelicopterModelType            helicopterModelType;
        private readonly SecureSingle                   hitPoints                                   = new SecureSingle();
        private readonly SecureSingle                   shieldHitPoints                             = new SecureSingle();
        private readonly SecureSingle                   maxEnergy                                   = new SecureSingle();
        private readonly SecureInt32                    maxSpeed                                    = new SecureInt32();
        private readonly SecureInt32                    rocketDamage                                = new SecureInt32();

        /// <summary>
        /// These are fractional refill accumulators. The AutoAimingRocketsUpdate and BulletsUpdate
        /// setters move whole units from them into the ammo counts and keep the remainder.
        /// </summary>
        private float                                   autoAimingRocketsUpdate;
        private float                                   bulletsUpdate;
        /// <summary>
        /// Fuel is written only through the Energy setter, which bounds it to 0..MaxEnergy.
        /// </summary>
        private float                                   energy;
        private float                                   rocketsUpdate;

        #endregion


        #region Constructors and Destructors


        /// <summary>
        /// Order matters here. MaxHitPoints and MaxEnergy are set before ResetHealthAndWeapon and
        /// before Energy, because HitPoints and Energy clamp to them. Assigning Energy before
        /// MaxEnergy would clamp it to whatever MaxEnergy held at that moment.
        /// </summary>
        public HelicopterInfo(Helicopter helicopter, HelicopterModelType helicopterModelType,
                              int maxHitPoints, int maxSpeed, int bulletDamage, int rocketDamage, int autoAimingRocketDamage,
                              int maxBulletCount, int maxRocketCount, int maxAutoAimingRocketCount)
        {
            this.helicopter                             = helicopter;
            this.helicopterModelType                    = helicopterModelType;

            this.MaxHitPoints.Value                     = maxHitPoints;
            this.MaxSpeed                               = maxSpeed;
            this.BulletDamage                           = bulletDamage;
            this.RocketDamage                           = rocketDamage;
            this.AutoAimingRocketDamage                 = autoAimingRocketDamage;
            this.MaxBulletsCount.Value                  = maxBulletCount;
            this.MaxRocketsCount.Value                  = maxRocketCount;
            this.MaxAutoAimingRocketsCount.Value        = maxAutoAimingRocketCount;

            // Only MaxEnergy is taken from the model data here; all other stats arrive as
            // constructor arguments, so callers decide upgrades and bonuses.
            HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(this.helicopterModelType);
            this.MaxEnergy                              = helicopterModelTypeData.MaxEnergy;
            this.Energy                                 = MaxEnergy;

            // The refill runs before UpdateGui because each setter pushes to the GUI only on a
            // change. UpdateGui then publishes every value, changed or not.
            ResetHealthAndWeapon();
            UpdateGui();
        }

        #endregion


        #region Properties

        // кол-во урона от 1 авторакеты
        public int AutoAimingRocketDamage
        {
            get
            {
                return autoAimingRocketDamage.Value;
            }

            private set
            {
                autoAimingRocketDamage.Value = value;
            }
        }

        // кол-во авторакет на борту
        public int AutoAimingRockets
        {
            get
            {
                // The getter reads the secured field that the setter writes.
                return autoAimingRockets.Value;
            }

            set
            {
                // The comparison uses the unclamped value, so assigning the current count does
                // nothing. Otherwise the value is clamped to 0..cap. For example, with a cap of 4,
                // assigning 7 stores 4 and assigning -2 stores 0.
                if (AutoAimingRockets != value)
                {
                    value = Mathf.Clamp(
                        value, 0, ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault ? MaxAutoAimingRocketsCount.Value : ArmoryManager.CountMissile);

                    // Only the player's own helicopter (IsMine) writes to the shared GUI counter;
                    // others just store the value.
                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.AutoAimingRocketsCount = value;
                    }
                    autoAimingRockets.Value = value;
                }
            }
        }

        // накопленный опыт для пополнения боеприпасов
        public float AutoAimingRocketsUpdate
        {
            get
            {
                return autoAimingRocketsUpdate;
            }
            set
            {
                // Progress only accumulates while the count is below the model cap
                // MaxAutoAimingRocketsCount; at the cap the accumulator is zeroed, so nothing
                // carries over into the next shortage.
                if (AutoAimingRockets == MaxAutoAimingRocketsCount.Value)
                {
                    autoAimingRocketsUpdate = 0.0f;
                }
                else
                {
                    autoAimingRocketsUpdate = value;

                    // The test is strictly above 1. For example, 2.4 adds 2 rockets through the
                    // clamped AutoAimingRockets setter and leaves 0.4, while exactly 1.0 stays
                    // stored until more arrives.
                    if (autoAimingRocketsUpdate > 1.0f)
                    {
                        AutoAimingRockets += Mathf.FloorToInt(autoAimingRocketsUpdate);
                        autoAimingRocketsUpdate -= Mathf.Floor(autoAimingRocketsUpdate);
                    }
                }
            }
        }

        // кол-во урона от 1 пули, прилетевшей в тебя
        public int BulletDamage
        {
            get
            {
                return bulletDamage.Value;
            }

            private set
            {
                CheckForMemoryEditing(bulletDamage, 20,
                                      Enums.HackedParameterType.BulletDamage, this.helicopter.ProfileUserId, this.helicopter.UserName);
                
                bulletDamage.Value = value;
            }
        }

        // кол-во оставшихся на перезарядку активок
        public int Actives
        {
            get
            {
                return actives.Value;
            }
            set
            {
                // Unlike the ammo counts, the cap here is always ArmoryManager.CountActive,
                // whatever item is selected. As with the others, an unchanged value skips the
                // clamp and the GUI write.
                if (actives.Value != value)
                {
                    value = Mathf.Clamp(value, 0, ArmoryManager.CountActive);

                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.ActivesCount = value;
                    }

                    actives.Value = value;
                }
            }
        }

        // кол-во пуль на борту
        public int Bullets
        {
            get
            {
                return bullets.Value;
            }
            set
            {
                // The cap is MaxBulletsCount for the default gun, otherwise
                // ArmoryManager.CountGun. For example, with a cap of 300, assigning 350 stores
                // 300.
                if (bullets.Value != value)
                {
                    value = Mathf.Clamp(value, 0, ArmoryManager.SelectedGun == ArmoryItem.GunDefault ? MaxBulletsCount.Value : ArmoryManager.CountGun);

                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.BulletsCount    = value;
                    }

                    bullets.Value                           = value;
                }
            }
        }

        // накопленный опыт для пополнения боеприпасов
        public float BulletsUpdate
        {
            get
            {
                return bulletsUpdate;
            }
            set
            {
                // This refill fills only while Bullets is below MaxBulletsCount. Whole bullets
                // move over only once the accumulator exceeds MaxRepairTime (20). For example,
                // 23.5 adds 23 bullets and keeps 0.5, while 19.0 just stays stored.
                if (Bullets == MaxBulletsCount.Value)
                {
                    bulletsUpdate = 0.0f;
                }
                else
                {
                    bulletsUpdate = value;

                    if (bulletsUpdate > MaxRepairTime)
                    {
                        Bullets += Mathf.FloorToInt(bulletsUpdate);
                        bulletsUpdate -= Mathf.Floor(bulletsUpdate);
                    }
                }
            }
        }

        // кол-во топлива вертолёта
        public float Energy
        {
            get
            {
                return energy;
            }
            set
            {
                // The value is bounded to 0..MaxEnergy. For example, with MaxEnergy 8, assigning
                // 10 stores 8 and assigning -1 stores 0.
                energy = Mathf.Clamp(value, 0.0f, MaxEnergy);
            }
        }

        // кол-во жизней щита
        public float ShieldHitPoints
        {
            get
            {
                // Any stored value under 0.5 reads as 0, so SetDamage and the GUI treat a
                // near-empty shield as no shield.
                float hp = shieldHitPoints.Value;

                // костылим, прости господи!
                if (hp < 0.5)
                {
                    return 0.0f;
                }

                return hp;
            }
            set
            {
                // Changes of 0.1 or less are ignored entirely: a stored 5.0 assigned 4.95 stays
                // 5.0. The upper bound is the modifier of the currently selected active armory
                // item, not a fixed maximum.
                if (Math.Abs(shieldHitPoints.Value - value) > 0.1f)
                {
                    // ещё раз закостылим.
                    if (value < 0.5)
                    {
                        value = 0.0f;
                    }

                    shieldHitPoints.Value = Mathf.Clamp(value, 0.0f, ArmoryManager.GetValueModifier(ArmoryManager.SelectedActive));

                    if (this.helicopter.IsMine)
                    {
                        // The value is rounded half up by adding 0.5 and truncating, so 4.6 shows
                        // as 5 and 4.4 as 4.
                        GuiManager.Instance.ShieldHealth = (int)(this.ShieldHitPoints + 0.5f);
                    }

                    // When the shield reaches zero, the active armory item is turned off through
                    // the helicopter. Assigning 0 to an already empty shield is filtered by the
                    // 0.1 check above, so deactivation happens only on the change.
                    if (shieldHitPoints.Value < 0.5f)
                    {
                        shieldHitPoints.Value = 0.0f;
                        helicopter.DeactivateActiveArmory(this.helicopter);
                    }
                }
            }
        }

        // кол-во жизней вертолёта
        public float HitPoints
        {
            get
            {
                float hp = hitPoints.Value;

                // костылим, прости господи!
                if (hp < 0.5)
                {
                    return 0.0f;
                }

                return hp;
            }
            // The cap check after the guarded block runs on every assignment, even one ignored by
            // the 0.1 dead band. A stored value above 400 is reported and replaced by 200.
            set
            {
                // This uses the same 0.1 dead band and 0.5 floor as the shield. The value is then
                // clamped to MaxHitPoints; for example, 130 with a maximum of 100 stores 100.
                if (Math.Abs(hitPoints.Value - value) > 0.1f)
                {
                    // ещё раз закостылим.
                    if (value < 0.5)
                    {
                        value = 0.0f;
                    }

                    hitPoints.Value = Mathf.Clamp(value, 0.0f, this.MaxHitPoints.Value);

                    // Any local helicopter, AI included, can queue its respawn below; only a local
                    // non-AI one drives the health GUI and the alarm sound.
                    if (helicopter.IsLocal)
                    {
                        if (!this.helicopter.IsAi)
                        {
                            GuiManager.Instance.Health        = (int)(HitPoints + 0.5f);

                            // The low-health threshold is MaxHitPoints times 0.25, capped at 50.
                            // With a maximum of 100 it is 25; with a maximum of 300 it is 50. The
                            // animation strength is 1 - value / (max × 0.4), so a maximum of 100
                            // at 20 HP gives 1 - 20/40 = 0.5.
                            if (this.hitPoints.Value < Mathf.Min(this.MaxHitPoints.Value * MaxRocketsFrequency, 50.0f))
                            {
                                GuiManager.Instance.HealthAnimation = 1.0f - value / (this.MaxHitPoints.Value * 0.4f);

                                // Below the threshold, the alarm loop keeps playing while any
                                // health remains and stops once health is floored to 0.
                                if (Math.Abs(this.hitPoints.Value) > 0.1f)
                                {
                                    AudioManager.StartPlayLoop(AudioEvent.LowHealth, 1.0f, true);
                                }
                                else
                                {
                                    AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                                }
                            }
                            else
                            {
                                GuiManager.Instance.HealthAnimation = 0.0f;
                                AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                            }
                        }

                        // After the 0.5 floor, this fires exactly when health is 0.
                        if (this.hitPoints.Value < 0.5f)
                        {
                            helicopter.QueueRespawn();
                        }
                    }
                }
                
                // CHECK IT UP COMRADES
                CheckForMemoryEditing(hitPoints, 400,
                                      Enums.HackedParameterType.HitPoints, helicopter.ProfileUserId, helicopter.UserName);
            }
        }

        // максимальное кол-во топлива вертолёта
        public float MaxEnergy
        {
            get
            {
                return maxEnergy.Value;
            }
            private set
            {
                maxEnergy.Value = value;
            }
        }

        // скорость вертолёта
        public int MaxSpeed
        {
            // The cap check runs on every read. A stored speed above 500 is reported and reset to
            // 250 before it is returned, and so is every value derived from it.
            get
            {
                // CHECK IT UP COMRADES
                CheckForMemoryEditing(maxSpeed, 500,
                                      Enums.HackedParameterType.Speed, helicopter.ProfileUserId, helicopter.UserName);
                
                return maxSpeed.Value;
            }

            private set
            {
                maxSpeed.Value = value;
            }
        }

        // вертикальная скорость вертолёта (в 3 раза меньше горизонтальной, так было всегда)
        public float MaxVerticalSpeed
        {
            // This reads through MaxSpeed, so it also triggers the speed check. For example, a
            // MaxSpeed of 150 gives 50.0.
            get
            {
                return MaxSpeed / 3.0f;
            }
        }

        // кол-во урона предоставляемого ракетой
        public int RocketDamage
        {
            // The check runs on every read with a cap of 60; a stored 70 is reported and replaced
            // by 30 before it is returned.
            get
            {
                // CHECK IT UP COMRADES
                CheckForMemoryEditing(rocketDamage, 60,
                                      Enums.HackedParameterType.RocketDamage, helicopter.ProfileUserId, helicopter.UserName);
                
                return rocketDamage.Value;
            }

            private set
            {
                rocketDamage.Value = value;
            }
        }

        // кол-во ракет на борту
        public int Rockets
        {
            get
            {
                return rockets.Value;
            }
            set
            {
                // The cap is MaxRocketsCount for the default rocket, otherwise
                // ArmoryManager.CountRocket. An unchanged value skips the clamp and the GUI write.
                if (rockets.Value != value)
                {
                    value = Mathf.Clamp(
                        value, 0, ArmoryManager.SelectedRocket == ArmoryItem.RocketDefault ? MaxRocketsCount.Value : ArmoryManager.CountRocket);

                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.RocketsCount = value;
                    }

                    rockets.Value = value;
                }
            }
        }

        #endregion


        #region  Public methods


        /// <summary>
        /// Refills health, shield, ammunition and fuel to the same values as the constructor and
        /// republishes the GUI. Damage, speed and the caps stay as they were built.
        /// </summary>
        public void ResetHelicopterInfo()
        {
            ResetHealthAndWeapon();
            UpdateGui();
        }

        /// <summary>
        /// Passive armor reduces the damage by its modifier as a percentage: a modifier of 20 turns
        /// 25 into 20. The boost factor from HelicopterBoosts applies only to the player's own
        /// helicopter, and only to damage that reaches hit points. Damage absorbed by the shield is
        /// not scaled.
        /// </summary>
        public void SetDamage(float damage)
        {
            if (helicopter.ArmoryPassive == ArmoryItem.PassiveArmor)
            {
                damage *= (1 - (ArmoryManager.GetValueModifier(ArmoryItem.PassiveArmor) / 100f));
            }

            float shieldPercentage = 1.0f;
            if (helicopter.IsMine)
            {
                shieldPercentage = HelicopterBoosts.GetShieldPercentage();
            }

            if (ShieldHitPoints > 0.0f)
            {
                // Damage equal to the shield takes the else branch: the shield empties and the
                // remaining 0 leaves hit points unchanged. For example, shield 10 and damage 25
                // empties the shield and subtracts 15 × factor from hit points.
                if (ShieldHitPoints > damage)
                {
                    ShieldHitPoints -= damage;
                }
                else
                {
                    float remainingDamage = damage - ShieldHitPoints;
                    // Emptying the shield through its setter also turns off the active armory
                    // item.
                    ShieldHitPoints = 0.0f;
                    HitPoints -= remainingDamage * shieldPercentage;
                }
            }
            else
            {
                HitPoints -= damage * shieldPercentage;
            }
        }

        /// <summary>
        /// This goes through the HitPoints setter, so the clamp, GUI, alarm, respawn and cap check
        /// all apply.
        /// </summary>
        public void SetHitPoints(float hp)
        {
            HitPoints = hp;
        }

        #endregion


        #region  methods

        /// <summary>
        /// A value equal to the cap passes. Above it, the value is logged, reported through
        /// NetworkManager and reset to half the cap with integer division. For example, a cap of 60
        /// gives 30, and a cap of 25 would give 12.
        /// </summary>
        private static void CheckForMemoryEditing(SecureInt32 int32, int maxValue, Enums.HackedParameterType type,
                                                    int userId, string pilotName)
        {
            if (int32.Value > maxValue)
            {
                Logger.lol(string.Format("ME:{0} Max:{1}", int32.Value, maxValue));
                NetworkManager.LogHackedParameter(userId, pilotName, type, int32.Value, maxValue);
                int32.Value = maxValue / 2;
            }
        }

        /// <summary>
        /// This float version skips the local log line and reports the value truncated to int. It
        /// resets to half the cap as a float, so 400 gives 200.0.
        /// </summary>
        private static void CheckForMemoryEditing(SecureSingle single, int maxValue, Enums.HackedParameterType type,
                                                    int userId, string pilotName)
        {
            if (single.Value > maxValue)
            {
                NetworkManager.LogHackedParameter(userId, pilotName, type, (int)single.Value, maxValue);
                single.Value = maxValue / 2f;
            }
        }

        /// <summary>
        /// Hit points go first so the shield and ammo setters run on a healthy helicopter. Each
        /// ammo count uses the same cap logic as its setter, so a count that is already full is
        /// left untouched by the unchanged-value check.
        /// </summary>
        private void ResetHealthAndWeapon()
        {
            HitPoints                                   = MaxHitPoints.Value;
            ShieldHitPoints                             = 0;

            Bullets                                     = ArmoryManager.SelectedGun == ArmoryItem.GunDefault ? MaxBulletsCount.Value : ArmoryManager.CountGun;
            Rockets                                     = ArmoryManager.SelectedRocket == ArmoryItem.RocketDefault ? MaxRocketsCount.Value : ArmoryManager.CountRocket;
            Actives                                     = ArmoryManager.SelectedActive == ArmoryItem.ActiveNone ? 0 : ArmoryManager.CountActive;
            Energy                                      = MaxEnergy;
            AutoAimingRockets                           = ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault ? MaxAutoAimingRocketsCount.Value : ArmoryManager.CountMissile;
        }

        /// <summary>
        /// UpdateGui uses Mathf.RoundToInt for health, while the HitPoints and ShieldHitPoints
        /// setters use the +0.5 truncation. HealthAnimation is zeroed here, but the alarm sound is
        /// not touched.
        /// </summary>
        private void UpdateGui()
        {
            if (helicopter.IsMine)
            {
                GuiManager.Instance.Health              = Mathf.RoundToInt(HitPoints);
                GuiManager.Instance.ShieldHealth        = Mathf.RoundToInt(ShieldHitPoints);
                GuiManager.Instance.HealthAnimation     = 0.0f;
                GuiManager.Instance.BulletsCount        = Bullets;
                GuiManager.Instance.RocketsCount        = Rockets;
                GuiManager.Instance.ActivesCount        = Actives;
                GuiManager.Instance.AutoAimingRocketsCount = AutoAimingRockets;
            }
        }
        
        #endregion
    }
}
