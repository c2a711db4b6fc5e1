/*
 * Turns AudioEvent values into clips from AudioSources.Instance.Sources and plays them in three
 * ways. Plain and looped sounds each add a new AudioSource to the listener object, or to the main
 * camera when there is none. Looped ones are kept per event in LoopedClips, so a newer loop for an
 * event replaces the older one. Positional sounds borrow objects from a pool capped at 10 or 20,
 * tracked by three parallel lists that must stay index-aligned. Update must run every frame to
 * fade looped sounds and to free finished pool objects.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

namespace Assets.Scripts
{
	/// <summary>
	///  Manager to work with audio objects in game. No sound controlls in menu!
	/// </summary>
	public static partial class AudioManager
	{

		/// <summary>
		///  Sound to play when target locked for helicopter.
		/// </summary>
		private static AudioSource targetedAudioSource;

		/// <summary>
		///  Sound to play when target locking for helicopter.
		/// </summary>
		private static AudioSource targetingAudioSource;

		/// <summary>
		/// Список зацикленных звуков с информацией о них (ключ - тип ивента, на котором произошел звук)
		/// </summary>
		private static readonly Dictionary<AudioEvent, LoopedClipInfo> LoopedClips = new Dictionary<AudioEvent, LoopedClipInfo>(7);

		/// <summary>
		///  Звуки, сейчас проигрывающиеся.
		///  В информаии о них указано время проигрывания данного клипа, после чего объект остановится и более не будет использоваться.
		/// </summary>
		private static readonly List<AudioClip> NowPlayingClips = new List<AudioClip>();
		/// <summary>
		/// Parallel to NowPlayingClips: entry i of all three lists describes the same sound, so
		/// every add and remove must touch all three at the same index. Timeout holds the seconds
		/// left, counted down in Update. Entries are appended in start order, so index 0 is the
		/// oldest sound.
		/// </summary>
		private static readonly List<GameObject> NowPlayingObjects = new List<GameObject>();
		private static readonly List<float> NowPlayingTimeout = new List<float>();

		/// <summary>
		///  Все объекты, которые содержатся в нашем плеере.
		/// </summary>
		private static readonly List<GameObject> WholePlayingObjects = new List<GameObject>();


		/// <summary>
		/// Возможно ли проигрывание.
		/// </summary>
		private static bool canPlay = true;

		/// <summary>
		/// Последний ударивший в путника клип. Необходимо обеспечивать чтобы путники не кричали одновременно.
		/// </summary>
		private static int lastHitClip = 0;

		/// <summary>
		/// Возможно ли проигрывание. Если на геймконтенете нажата пауза, то не возможно.
		/// </summary>
		public static bool CanPlay
		{
			// A pause on GameContent overrides the flag; when no GameContent instance exists, only
			// the flag counts. It is checked only when a sound starts or an aim sound is updated,
			// so pausing does not by itself stop sounds already playing.
			get
			{
				if (GameContent.Instance != null)
				{
					return canPlay && !GameContent.Instance.IsPaused;
				}
				else
					return canPlay;
			}
			set { canPlay = value; }
		}

		public static AudioClip GetAudioClipForFireMachineGun(ArmoryItem armoryItem = ArmoryItem.GunDefault)
		{
			return AudioSources.Instance.Sources[AudioSrc.FireMachineGun];
		}

		public static AudioClip GetAudioClipForFireRocketGun(ArmoryItem armoryItem = ArmoryItem.RocketDefault)
		{
			return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
		}

		public static AudioClip GetHelicopterEngineSound(HelicopterModelType helicopterModelType)
		{
			return HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).EngineSound;
		}



		public static bool IsPlayingLoopedClip(AudioEvent audioEvent)
		{
			// Entries stay in LoopedClips after stopping, so a stopped loop shows up through
			// Unity's == on a destroyed AudioSource, which yields null. Destroy takes effect at
			// the end of the frame, so this can still return true right after StopPlayLoop.
			return LoopedClips.ContainsKey(audioEvent) && (LoopedClips[audioEvent].Source != null);
		}

		/// <summary>
		/// Завершить проигрывание зацикленного клипа.
		/// </summary>
		/// <param name="audioEvent">Тип ивента, который был источником зацикленного клипа</param>
		public static void StopPlayLoop(AudioEvent audioEvent)
		{
			// Destroys the event's AudioSource but leaves its dictionary entry; a later
			// StartPlayLoop for the event overwrites it.
			RemoveClipAtLoopList(audioEvent);
		}

		/// <summary>
		/// Начать проигрывание зацикленного клипа.
		/// </summary>
		/// <param name="audioEvent">Тип ивента, который является источником зацикленного клипа</param>
		/// <param name="volume">Громкость проигрывания</param>
		/// <param name="needToFade">Нужно ли осуществлять затухание</param>
		/// <param name="times">сколько раз проиграть клип</param>
		public static void StartPlayLoop(AudioEvent audioEvent, float volume = 1, bool needToFade = false, int times = 1)
		{
			// Looped sources get no timed Destroy, so they play until StopPlayLoop or a new loop
			// for the same event. Here times only sets the fade length through WholePlayingTime.
			PlayAudioClip(audioEvent, true, volume, times, needToFade);
		}

		/// <summary>
		/// Проиграть клип
		/// </summary>
		/// <param name="audioEvent">Ивент источника</param>
		/// <param name="times">Сколько раз проиграть</param>
		/// <param name="volume">Громкость звука</param>
		public static void Play(AudioEvent audioEvent, int times = 1, float volume = 1)
		{
			// With times above 1 the source loops and is destroyed after clip length × times. For
			// example, a 2 s clip with times 3 stops after 6 s.
			PlayAudioClip(audioEvent, looped: false, times: times, volume: volume);
		}

		/// <summary>
		/// Проиграть клип в позиции
		/// </summary>
		/// <param name="audioEvent">Ивент источника</param>
		/// <param name="position">Позиция, в которую проиграть звук</param>
		public static void Play(AudioEvent audioEvent, Vector3 position)
		{
			PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position);
		}

		/// <summary>
		/// Проиграть клип в позиции
		/// </summary>
		/// <param name="audioEvent">Ивент источника</param>
		/// <param name="position">Позиция, в которую проиграть звук</param>
		/// <param name="maxDistance">Максимальная дистанция, на которой реально проиграть звук</param>
		public static void Play(AudioEvent audioEvent, Vector3 position, float maxDistance)
		{
			// A sound farther than maxDistance from the listener is not played at all. The
			// overload without this argument uses 500.
			PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position, 1, maxDistance);
		}

		public static void StopPlayAllLoopedSounds()
		{
			// RemoveClipAtLoopList only destroys sources and never changes the dictionary, so
			// iterating it here does not throw.
			if (LoopedClips != null)
				foreach (var item in LoopedClips)
				{
					RemoveClipAtLoopList(item.Key);
				}
		}

        public static void ResetSoundCache()
        {
            // This clears tracking only, and the pooled objects are neither stopped nor destroyed.
            // With the pool list empty, GetAudioObject creates new objects up to the cap again.
            // All four lists are cleared together so the parallel ones stay aligned.
            NowPlayingTimeout.Clear();
            NowPlayingObjects.Clear();
            WholePlayingObjects.Clear();
            NowPlayingClips.Clear();
        }

		/// <summary>
		/// Meant to be called repeatedly with the current state. The source is made once and
		/// afterwards only started or stopped. The isPlaying check keeps repeated true calls from
		/// restarting the clip. A pause or false stops it.
		/// </summary>
		public static void UpdateTargetedSound(bool isTargeted)
		{
			// This is also true after the object holding the old source was destroyed, so a new
			// source is made on the current listener object.
			if (targetedAudioSource == null)
			{
				targetedAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
				targetedAudioSource.playOnAwake = false;
				targetedAudioSource.clip = GetAudioClipForAimIsTargeted();
				targetedAudioSource.volume = 1;
				targetedAudioSource.loop = true;
			}


			if (CanPlay && isTargeted)
			{
				if (!targetedAudioSource.isPlaying)
					targetedAudioSource.Play();
			}
			else
			{
				targetedAudioSource.Stop();
			}
		}

		/// <summary>
		/// Same pattern as UpdateTargetedSound, with its own source and the AimIsBeenTargeting
		/// clip.
		/// </summary>
		public static void UpdateTargetingSound(bool isTargeting)
		{
			if (targetingAudioSource == null)
			{
				targetingAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
				targetingAudioSource.playOnAwake = false;
				targetingAudioSource.clip = GetAudioClipForAimIsBeenTargeting();
				targetingAudioSource.volume = 1;
				targetingAudioSource.loop = true;
			}

			if (CanPlay && isTargeting)
			{
				if (!targetingAudioSource.isPlaying)
					targetingAudioSource.Play();
			}
			else
			{
				targetingAudioSource.Stop();
			}
		}

        private static AudioClip GetAudioClipForAimIsBeenTargeting()
        {
            return AudioSources.Instance.Sources[AudioSrc.AimIsBeenTargeting];
        }

        private static AudioClip GetAudioClipForAimIsTargeted()
        {
            return AudioSources.Instance.Sources[AudioSrc.AimIsTargeted];
        }

		private static AudioClip GetAudioClipForAudioEvent(AudioEvent audioEvent)
		{
            // An unknown event throws instead of returning null. Water hits reuse the object-hit
            // clips, and the targeted rocket clip depends on the selected missile.
            switch (audioEvent)
			{
				case AudioEvent.FireMachineGun:
					{
						return GetAudioClipForFireMachineGun();
					}
				case AudioEvent.FireRocketWithTargeting:
					{
						return GetAudioClipForFireRocketWithTargeting();
					}
				case AudioEvent.FireRocketWithoutTargeting:
					{
						return GetAudioClipForFireRocketWithoutTargeting();
					}
				case AudioEvent.HitVehicleWithBullet:
					{
						return GetAudioClipForHitVehicleWithBullet();
					}
				case AudioEvent.HitVehicleWithRocket:
					{
						return GetAudioClipForHitVehicleWithRocket();
					}
				case AudioEvent.HitObjectWithBullet:
					{
						return GetAudioClipForHitObjectWithBullet();
					}
				case AudioEvent.HitObjectWithRocket:
					{
						return GetAudioClipForHitObjectWithRocket();
					}
				case AudioEvent.HitWaterWithBullet:
					{
						return GetAudioClipForHitWaterWithBullet();
					}
				case AudioEvent.HitWaterWithRocket:
					{
						return GetAudioClipForHitWaterWithRocket();
					}
				case AudioEvent.ExplosionObject:
					{
						return GetAudioClipForExplosionObject();
					}
				case AudioEvent.ExplosionHelicopter:
					{
						return GetAudioClipForExplosionHelicopter();
					}
				case AudioEvent.ExplosionHelicopterWater:
					{
						return GetAudioClipForExplosionHelicopterWater();
					}
				case AudioEvent.CollisionHelicopter:
					{
						return GetAudioClipForCollisionHelicopter();
					}
				case AudioEvent.PickUpHealth:
					{
						return GetAudioClipForPickUpHealth();
					}
				case AudioEvent.PickUpWeapon:
					{
						return GetAudioClipForPickUpWeapon();
					}
				case AudioEvent.UnderAttack:
					{
						return GetAudioClipForUnderAttack();
					}
				case AudioEvent.LowHealth:
					{
						return GetAudioClipForLowHealth();
					}
				case AudioEvent.AimIsBeenTargeting:
					{
						return GetAudioClipForAimIsBeenTargeting();
					}
				case AudioEvent.AimIsTargeted:
					{
						return GetAudioClipForAimIsTargeted();
					}
				case AudioEvent.MenuClick:
					{
						return AudioSources.Instance.Sources[AudioSrc.MenuClick];
					}
                case AudioEvent.Ring:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.RingPicked];
                    }
                case AudioEvent.MissionComplete:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.MissionComplete];
                    }
                case AudioEvent.MissionFailed:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.MissionFailed];
                    }
                case AudioEvent.MoneyCounter:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.MoneyCounter];
                    }
                case AudioEvent.ShuttleLaunch:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.ShuttleLaunch];
                    }
				case AudioEvent.ShuttleFly:
					{
                        return AudioSources.Instance.Sources[AudioSrc.ShuttleFly];
					}
                case AudioEvent.TournamentStatusChange:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.TournamentStatusChange];
                    }
                case AudioEvent.YouWin:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.YouWin];
                    }
                case AudioEvent.YouLoose:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.YouLoose];
                    }
                case AudioEvent.Sirena:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.Sirena];
                    }
                case AudioEvent.TournamentStart:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.TournamentStart];
                    }
				case AudioEvent.NucleareMissile:
                    {
				        return AudioSources.Instance.Sources[AudioSrc.NucleareMissile];
				    }
				default:
					{
						throw new Exception("AudioEvent is not implemented: " + audioEvent);
					}
			}
		}

        private static AudioClip GetAudioClipForCollisionHelicopter()
        {
            // Random.Range with int arguments excludes the maximum, so d10 is 1 to 10 and each
            // collision clip has a one-in-ten chance.
            var d10 = UnityEngine.Random.Range(1, 11);
            switch (d10)
            {
                case 1:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
                    }
                case 2:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter2];
                    }
                case 3:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter3];
                    }
                case 4:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter4];
                    }
                case 5:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter5];
                    }
                case 6:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter6];
                    }
                case 7:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter7];
                    }
                case 8:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter8];
                    }
                case 9:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter9];
                    }
                case 10:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter10];
                    }
                default:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
                    }
            }
        }

        private static AudioClip GetAudioClipForExplosionHelicopter()
        {
            return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopter];
        }

        private static AudioClip GetAudioClipForExplosionHelicopterWater()
        {
            return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopterWater];
        }

        private static AudioClip GetAudioClipForExplosionObject()
        {
            return AudioSources.Instance.Sources[AudioSrc.ExplosionObject];
        }

        private static AudioClip GetAudioClipForFireRocketWithTargeting()
        {
			// Starts from the generic targeting clip and swaps in the clip for the selected
			// missile type; missile types not listed keep the generic clip.
			ArmoryItem selectedRocket = ArmoryManager.SelectedMissile;
			AudioClip clip = AudioSources.Instance.Sources[AudioSrc.FireRocketWithTargeting];
			switch (selectedRocket)
			{
				case ArmoryItem.MissileEM:
					{
						clip = AudioSources.Instance.Sources[AudioSrc.FireEMIRocket];
						break;
					}
				case ArmoryItem.MissileFast:
				case ArmoryItem.MissileSlow:
					{
						clip = AudioSources.Instance.Sources[AudioSrc.FireCGKRocket];
						break;
					}
				case ArmoryItem.MissileStun:
					{
						clip = AudioSources.Instance.Sources[AudioSrc.FireRDRocket];
						break;
					}
				case ArmoryItem.MissileNuclear:
					{
						clip = AudioSources.Instance.Sources[AudioSrc.FireRocket];
						break;
					}
			}

        	return clip;
        }

        private static AudioClip GetAudioClipForFireRocketWithoutTargeting()
        {
            return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
        }

        private static AudioClip GetAudioClipForHitObjectWithBullet()
        {
            return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
        }

        private static AudioClip GetAudioClipForHitObjectWithRocket()
        {
            return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
        }

        private static AudioClip GetAudioClipForHitVehicleWithBullet()
        {
            // Round robin over five clips through the shared counter. The first call makes it 1
            // and picks Damage02, then Damage03, 04, 05, 01 and so on, so consecutive hits never
            // repeat a clip.
            switch ((++lastHitClip) % 5)
            {
                case 0:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage01];
                    }
                case 1:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage02];
                    }
                case 2:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage03];
                    }
                case 3:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage04];
                    }
                case 4:
                default:
                    {
                        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage05];
                    }
            }
        }

        private static AudioClip GetAudioClipForHitVehicleWithRocket()
        {
            return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithRocket1];
        }

        private static AudioClip GetAudioClipForHitWaterWithBullet()
        {
            return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
        }

        private static AudioClip GetAudioClipForHitWaterWithRocket()
        {
            return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
        }

        private static AudioClip GetAudioClipForLowHealth()
        {
            return AudioSources.Instance.Sources[AudioSrc.LowHealth];
        }

        private static AudioClip GetAudioClipForPickUpHealth()
        {
            return AudioSources.Instance.Sources[AudioSrc.PickUpHealth];
        }

        private static AudioClip GetAudioClipForPickUpWeapon()
        {
            return AudioSources.Instance.Sources[AudioSrc.PickUpWeapon];
        }

        private static AudioClip GetAudioClipForUnderAttack()
        {
            return AudioSources.Instance.Sources[AudioSrc.UnderAttack];
        }

		private static GameObject GetAudioObject(Vector3 position)
		{
			// Pool cap: 20 objects when Options.IsHdCapable is true, else 10.
			int maxObjectCount = Options.IsHdCapable ? 20 : 10;
			// First choice is to grow the pool. The new object gets an AudioSource with linear
			// rolloff, and the caller records it as playing.
			if (WholePlayingObjects.Count < maxObjectCount)
			{
				var newObject = new GameObject("AudioObject_" + WholePlayingObjects.Count);
				newObject.transform.position = position;
				AudioSource newSource = newObject.AddComponent<AudioSource>();
				newSource.rolloffMode = AudioRolloffMode.Linear;
				WholePlayingObjects.Add(newObject);

				return newObject;
			}

			// Second choice: any pooled object not in NowPlayingObjects is free. It is reactivated
			// because Update deactivates objects whose timeout ended.
			foreach (var item in WholePlayingObjects)
			{
				if (!NowPlayingObjects.Contains(item))
				{
					item.transform.position = position;
					item.active = true;
					return item;
				}
			}

			// Third choice, used when every pooled object is busy: take the oldest sound at index
			// 0, stop it and drop it from all three lists. The caller then re-adds it at the end.
			if (NowPlayingTimeout.Count > 0 && NowPlayingObjects.Count > 0 && NowPlayingClips.Count > 0)
			{
				GameObject oldestObject = NowPlayingObjects[0];
				NowPlayingTimeout.RemoveAt(0);
				NowPlayingObjects.RemoveAt(0);
				NowPlayingClips.RemoveAt(0);
				oldestObject.audio.Stop();
				oldestObject.transform.position = position;
				return oldestObject;
			}


			// Reached only when the pool is full, no object is free and the playing lists are
			// empty. The extra object joins the pool past the cap.
			Debug.LogError("Incorrect GetAudioObject() behavior!!!");
			var newErrorObject = new GameObject("AudioObject_ERROR_" + WholePlayingObjects.Count);
			newErrorObject.transform.position = position;
			AudioSource newErrorSource = newErrorObject.AddComponent<AudioSource>();
			newErrorSource.rolloffMode = AudioRolloffMode.Linear;
			WholePlayingObjects.Add(newErrorObject);
			return newErrorObject;
		}

		private static void PlayAudioClip(AudioEvent audioEvent, bool looped = false, float volume = 1, int times = 1, bool needToFade = false)
		{
			if (CanPlay)
			{
				// Every call adds a new AudioSource component to this object. One-shots remove
				// theirs through a timed Destroy, and loops are removed through LoopedClips.
				GameObject listenerObject = CommonGameObject.Instance.AudioListenerObject;
				if (listenerObject == null)
				{
					listenerObject = Camera.mainCamera.gameObject;
				}
				AudioClip audioClip = GetAudioClipForAudioEvent(audioEvent);

				AudioSource audioSource = listenerObject.AddComponent<AudioSource>();
				audioSource.clip = audioClip;
				audioSource.volume = volume;
				// Loop is also set for repeated one-shots; the timed Destroy below is what ends
				// them.
				audioSource.loop = looped || times > 1;

				if (!looped)
				{
					if (audioClip != null)
						UnityEngine.Object.Destroy(audioSource, audioClip.length * times);
				}
				else
				{
					// Only one loop per event: a live older source for the same event is destroyed
					// before the new info replaces it.
					if (LoopedClips.ContainsKey(audioEvent))
					{
						if (LoopedClips[audioEvent].Source != null)
							UnityEngine.Object.Destroy(LoopedClips[audioEvent].Source);
						LoopedClips[audioEvent] = new LoopedClipInfo(audioSource, needToFade, times);
					}
					else
					{
						LoopedClips.Add(audioEvent, new LoopedClipInfo(audioSource, needToFade, times));
					}
				}

				audioSource.Play();
			}
		}

		private static void PlayAudioClipAtPosition(AudioClip clip, Vector3 position, float volume = 1, float maxDistance = 500)
		{
			if (CanPlay)
			{
				GameObject listenerObject = CommonGameObject.Instance.AudioListenerObject;
				if (listenerObject == null)
				{
					listenerObject = Camera.mainCamera.gameObject;
				}

				float distance = Vector3.Distance(position, listenerObject.transform.position);

				if (distance <= maxDistance)
				{
					// A clip already playing through the pool is not started again until its
					// timeout ends, even at another position, so identical positional sounds never
					// stack.
					int index = NowPlayingClips.IndexOf(clip);

					if (index == -1)
					{
						GameObject audioObject = GetAudioObject(position);

						audioObject.audio.clip = clip;
						audioObject.audio.volume = volume;
						audioObject.audio.maxDistance = maxDistance;
						audioObject.audio.Play();

						// The timeout is the clip length in seconds. Update counts it down and
						// frees the object once it drops below zero.
						NowPlayingTimeout.Add(clip.length);
						NowPlayingClips.Add(clip);
						NowPlayingObjects.Add(audioObject);
					}
				}
			}
		}

		private static void RemoveClipAtLoopList(AudioEvent audioEvent)
		{
			if (LoopedClips.ContainsKey(audioEvent) && LoopedClips[audioEvent].Source != null)
				UnityEngine.Object.Destroy(LoopedClips[audioEvent].Source);
		}

		/// <summary>
		/// Must be called once per frame from outside. It uses unscaled delta time, so fades and
		/// timeouts go on while Time.timeScale is 0.
		/// </summary>
		public static void Update()
		{
			#region Зацикленные звуци

			foreach (KeyValuePair<AudioEvent, LoopedClipInfo> item in LoopedClips)
			{
				if (item.Value.NeedToFade && item.Value.Source != null)
				{
					// Linear fade: volume falls by 1 / WholePlayingTime per second. A volume-1
					// loop of a 3 s clip with times 2 reaches 0 after 6 s, and one started at 0.5
					// reaches 0 after 3 s. The source keeps playing silently until it is stopped.
					item.Value.Source.volume -= Time.unscaledDeltaTime / item.Value.WholePlayingTime;
				}
			}

			#endregion

			#region Тайминги проигрывания звуков

			for (int i = 0; i < NowPlayingTimeout.Count; i++)
			{
				NowPlayingTimeout[i] -= Time.unscaledDeltaTime;
				// Expired: index i is removed from all three lists and its object deactivated,
				// which makes it free for GetAudioObject. The --i makes the loop check the element
				// that shifted into slot i.
				if (NowPlayingTimeout[i] < 0)
				{
					NowPlayingClips.RemoveAt(i);
					NowPlayingTimeout.RemoveAt(i);
					NowPlayingObjects[i].active = false;
					NowPlayingObjects.RemoveAt(i);
					--i;
				}
			}

			#endregion
		}
	}
}
