/*
 * Tracks the capture of a zone by units inside its trigger. While the player is over 200 units
 * away on the XZ plane, the progress value CUR rises; otherwise it drains. The trigger callbacks
 * fill Instances, and Update advances CUR and slows units near the centre. Update also keeps the
 * shared counter task._captured and fails task once that counter reaches task._targets.Count.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.MManager;

namespace Assets.Scripts.MActions
{
	[ExecuteInEditMode]
	public class MZone : MonoBehaviour
	{
		public MTask task;
		public float CUR = 0;
		public float MAX = 100;
		private float timetrigger = 2; 
		public bool CAPTURED = false;
		
		/// <summary>
		/// Units currently inside the trigger. It is created in Start, so Update guards against
		/// null.
		/// </summary>
		public ArrayList Instances;
		int i;
		
		private float curtime = 0;
		private Vector3 zoneOnPlane;
		private Vector3 playerOnPlane;
		
		MInstance instance;
		MActor actor;
		MMover mover;
		
		Transform root;
		
		void Start()
		{			
			Instances = new ArrayList();
		}
		
		void Update()
		{
			//При паузе на компонент больше не действует - такой вариант в первую очередь сделан для отладки в миссиях типа
			if(MMissionManager.Pause)
				return;
			if(task==null)
				return;
			curtime+=Time.unscaledDeltaTime;

			// With no player, DistanceToPlayer returns 301, which counts as far. CUR gains one per
			// second for each unit inside, so three units fill the default MAX of 100 in about 33
			// seconds.
			if(DistanceToPlayer()>200)
			{				
				if(Instances!=null)
				{
					CUR += Instances.Count*Time.unscaledDeltaTime;
				}
				if(CUR>MAX)
				{
					CUR = MAX;
				}
				if(CUR>=MAX) 
				{
					// CAPTURED makes each zone count toward task._captured only once per capture.
					if(!CAPTURED)
						task._captured++;
					
					if(task._captured>=task._targets.Count&&!CAPTURED)
					{
						task.Fail();
					}
					CAPTURED = true;
				}
			}
			else
			{
				// At 10 per second a full zone empties in 10 seconds, and the capture is undone
				// only at zero.
				CUR -= 10*Time.unscaledDeltaTime;
				if(CUR<0)
				{
					CUR = 0;
					if(CAPTURED)
						task._captured--;
					CAPTURED = false;
				}
			}
	
			if(Instances!=null)
			{
				// Walks backwards so removing a dead entry does not shift entries still to be
				// visited.
				for(i = Instances.Count-1;i>=0;i--)
				{
					mover = ((MInstance)Instances[i]).mov;					
					
					if(!CAPTURED&&mover)
					{
						CalculateZoneSpeed(mover._link._gameobject);
					}
					
					if(CAPTURED&&mover)
					{
						mover.speedLimit = mover.startSpeedLimit;
					}
					
					if(((MInstance)Instances[i])._link._state =="died")
					{
						Instances.Remove(((MInstance)Instances[i]));
					}	
				}
			}
		}
		/// <summary>
		/// Eases speedLimit toward 0 within 20 units of the centre and toward 10 elsewhere. For
		/// example, a limit of 10 with a 0.02 s frame becomes 9.6 near the centre.
		/// </summary>
		void CalculateZoneSpeed(GameObject other)
		{
			if((transform.position-other.transform.position).magnitude<20)
			{
				mover.speedLimit = Mathf.Lerp(mover.speedLimit,0,2*Time.unscaledDeltaTime);	
			}
			else
			{
				mover.speedLimit = Mathf.Lerp(mover.speedLimit,10,0.5f*Time.unscaledDeltaTime);		
			}
			
		}
		
		float DistanceToPlayer()
		{
			if(GameContent.Player)
			{
				playerOnPlane.x = GameContent.Player.transform.position.x;
				playerOnPlane.y = 0;
				playerOnPlane.z = GameContent.Player.transform.position.z;
				
				zoneOnPlane.x = transform.position.x;
				zoneOnPlane.y = 0;
				zoneOnPlane.z = transform.position.z;
				
				return (zoneOnPlane-playerOnPlane).magnitude;
			}
			return 301;
		}
		
		/// <summary>
		/// Moves the zone onto the first collider straight below it.
		/// </summary>
		public GameObject RaycastDown()
		{
			RaycastHit hit;
			
			if(Physics.Raycast(transform.position, transform.up*-1, out hit, Mathf.Infinity))
			{
				transform.position = hit.point;
			}
			return gameObject;
		}
		
		void OnTriggerEnter(Collider other) 
		{  
			FindRoot(other.transform);
			// Only root objects on the Vehicle or Actor layers that carry an MInstance with a
			// fraction other than 2 are tracked.
			if(root.gameObject.layer == LayerMask.NameToLayer("Vehicle")||root.gameObject.layer == LayerMask.NameToLayer("Actor"))
			{
				if(FindInstance()&&instance._link._fraction != 2)
				{
					OnEnter();
				}
			}
		}
		void OnEnter(){
			Instances.Add(instance);
		}
		void OnExit(){
			Instances.Remove(instance);
		}
		void OnTriggerExit(Collider other) 
		{  
			
			FindRoot(other.transform);
			if(root.gameObject.layer == LayerMask.NameToLayer("Vehicle")||root.gameObject.layer == LayerMask.NameToLayer("Actor"))
			{
				if(FindInstance()&&instance._link._fraction != 2)
				{
					OnExit();
					
					if(instance.mov!=null)
						instance.mov.speedLimit = instance.mov.startSpeedLimit;
				}

			}
			
			
		}
		
		/// <summary>
		/// Climbs to the topmost parent so that a child collider resolves to the whole unit.
		/// </summary>
		void FindRoot(Transform inner)
		{
			root = inner;
			while(root.parent!=null)
			{
				root = root.transform.parent;
			}
		}
		
		/// <summary>
		/// Stores the result in the instance field, which OnEnter and OnExit then use.
		/// </summary>
		bool FindInstance()
		{
			instance = root.gameObject.GetComponent<MInstance>();
			
			if(instance)
			{
				actor = instance._link;
				return true;
			}
			return false;
		}
	}
}
