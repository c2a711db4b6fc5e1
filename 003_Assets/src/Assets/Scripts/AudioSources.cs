/*
 * Scene component holding the clip table that AudioManager reads for every sound, reached through
 * a static Instance set in Awake.
 */
using UnityEngine;
using static Assets.Scripts.AudioManager;

namespace Assets.Scripts
{
	public class AudioSources : UnityBehaviour
	{
		#region Fields

		private static AudioSources instance;

		/// <summary>
		/// Keys the table is built from. Every AudioSrc key that AudioManager indexes appears here,
		/// so a new key used there belongs in this list too.
		/// </summary>
		public LazyObjects<AudioClip> Sources = new LazyObjects<AudioClip>(new[]
		{
			AudioSrc.CollisionHelicopter1,
			AudioSrc.CollisionHelicopter10,
			AudioSrc.CollisionHelicopter2,
            AudioSrc.CollisionHelicopter3,
            AudioSrc.CollisionHelicopter4,
            AudioSrc.CollisionHelicopter5,
            AudioSrc.CollisionHelicopter6,
            AudioSrc.CollisionHelicopter7,
            AudioSrc.CollisionHelicopter8,
            AudioSrc.CollisionHelicopter9,
            AudioSrc.ExplosionHelicopter,
            AudioSrc.ExplosionHelicopterWater,
            AudioSrc.ExplosionObject,
            AudioSrc.FireMachineGun,
            AudioSrc.FireRocketWithTargeting,
            AudioSrc.FireRocketWithoutTargeting,
            AudioSrc.HitObjectWithBullet,
            AudioSrc.HitObjectWithRocket,
            AudioSrc.HitVehicleWithBulletDamage01,
            AudioSrc.HitVehicleWithBulletDamage02,
            AudioSrc.HitVehicleWithBulletDamage03,
            AudioSrc.HitVehicleWithBulletDamage04,
            AudioSrc.HitVehicleWithBulletDamage05,
            AudioSrc.HitVehicleWithRocket1,
			AudioSrc.LowHealth,
            AudioSrc.PickUpHealth,
			AudioSrc.PickUpWeapon,
			AudioSrc.UnderAttack,
            AudioSrc.AimIsBeenTargeting,
			AudioSrc.AimIsTargeted,
            AudioSrc.MenuClick,
            AudioSrc.RingPicked,
            AudioSrc.MissionComplete,
            AudioSrc.MissionFailed,
            AudioSrc.MoneyCounter,
            AudioSrc.ShuttleFly,
            AudioSrc.TournamentStatusChange,
            AudioSrc.YouWin,
            AudioSrc.YouLoose,
            AudioSrc.ShuttleLaunch,
            AudioSrc.Sirena,
            AudioSrc.TournamentStart,
            AudioSrc.NucleareMissile,
            AudioSrc.FireRDRocket,
            AudioSrc.FireRocket,
            AudioSrc.FireCGKRocket,
            AudioSrc.FireEMIRocket,
		});

		#endregion

		#region Properties

		public static AudioSources Instance
		{
			// Null until a scene instance runs Awake. AudioManager dereferences it without a
			// check, so a sound requested before then throws a NullReferenceException.
			get { return instance; }
		}

		#endregion

		#region Methods

		protected override void Awake()
		{
			// The last instance to wake wins. The field is not cleared when that instance is
			// destroyed.
			instance = this;
		}

		#endregion
	}
}
