/*
 * Maps gameplay and UI sound events to string asset paths, each under an "AudioSources/" folder
 * and written without a file extension. The holder is nested inside the partial AudioManager, so
 * callers reach it as AudioManager.AudioSrc. Each field is public static but neither const nor
 * readonly, so assigning one at run time changes the path every later reader gets.
 */
using UnityEngine;

namespace Assets.Scripts
{
    public static partial class AudioManager
    {
    /// <summary>
    /// Being internal, the holder is visible only within its own assembly even though its fields
    /// are public.
    /// </summary>
    internal class AudioSrc
    {
        /// <summary>
        /// Targeting has two stages with separate clips: one while a lock is being acquired and one
        /// once the lock is complete.
        /// </summary>
        public static string AimIsBeenTargeting = "AudioSources/MissileTargetLock";
        public static string AimIsTargeted = "AudioSources/MissilLocked";

        /// <summary>
        /// The ten helicopter collision entries have no meaning beyond their order, and their
        /// numbers don't follow the clip names; for example, CollisionHelicopter3 points to Hit1
        /// and CollisionHelicopter10 to Hit8.
        /// </summary>
        public static string CollisionHelicopter1 = "AudioSources/HelicopterHit4";
        public static string CollisionHelicopter2 = "AudioSources/HelicopterHit7";
        public static string CollisionHelicopter3 = "AudioSources/Hit1";
        public static string CollisionHelicopter4 = "AudioSources/Hit2";
        public static string CollisionHelicopter5 = "AudioSources/Hit3";
        public static string CollisionHelicopter6 = "AudioSources/Hit4";
        public static string CollisionHelicopter7 = "AudioSources/Hit5";
        public static string CollisionHelicopter8 = "AudioSources/Hit6";
        public static string CollisionHelicopter9 = "AudioSources/Hit7";
        public static string CollisionHelicopter10 = "AudioSources/Hit8";
        public static string ExplosionHelicopter = "AudioSources/Blow1";
        public static string ExplosionHelicopterWater = "AudioSources/ExplodeWater2";

        public static string ExplosionObject = "AudioSources/Blow2";

        public static string FireMachineGun = "AudioSources/MachineGunNew";
        public static string FireRocketWithTargeting = "AudioSources/Rocket_Fire2";
        public static string FireRocketWithoutTargeting = "AudioSources/Rocket_Fire4";
        public static string FireRocket = "AudioSources/FIRERocket";
        public static string FireRDRocket = "AudioSources/DRocket";
        public static string FireCGKRocket = "AudioSources/CGKRocket";
        public static string FireEMIRocket = "AudioSources/EMIRocket";

        public static string HitObjectWithBullet = "AudioSources/BulletHit5";
        public static string HitObjectWithRocket = "AudioSources/RocketBlow";
        /// <summary>
        /// The five bullet-damage entries map one-to-one onto Bullet1 through Bullet5.
        /// </summary>
        public static string HitVehicleWithBulletDamage01 = "AudioSources/Bullet1";
        public static string HitVehicleWithBulletDamage02 = "AudioSources/Bullet2";
        public static string HitVehicleWithBulletDamage03 = "AudioSources/Bullet3";
        public static string HitVehicleWithBulletDamage04 = "AudioSources/Bullet4";
        public static string HitVehicleWithBulletDamage05 = "AudioSources/Bullet5";
        public static string HitVehicleWithRocket1 = "AudioSources/RocketHit1";

        public static string LowHealth = "AudioSources/MissileAlert";

        public static string MenuClick = "AudioSources/Click1";

        public static string MissionComplete = "AudioSources/Mission_complete";
        public static string MissionFailed = "AudioSources/Mission_failed";
        public static string MoneyCounter = "AudioSources/CounterXP";

        public static string PickUpHealth = "AudioSources/airwrench";
        public static string PickUpWeapon = "AudioSources/WeaponTake";

        public static string RingPicked = "AudioSources/Kolechko";

        public static string UnderAttack = "AudioSources/Alert1";

        public static string ShuttleLaunch = "AudioSources/shuttle_start";
        public static string ShuttleFly = "AudioSources/shuttle_fly_loop";

        public static string TournamentStatusChange = "AudioSources/status_update";
        public static string YouWin = "AudioSources/YouWin";
        public static string YouLoose = "AudioSources/YouLoose";

        /// <summary>
        /// Unlike the other paths, this one sits one folder deeper, under "AudioSources/Sounds/".
        /// </summary>
        public static string Sirena = "AudioSources/Sounds/Sirena";
        public static string TournamentStart = "AudioSources/TornamentStartSound";

        public static string NucleareMissile = "AudioSources/Nucleare";
    }
}
}
