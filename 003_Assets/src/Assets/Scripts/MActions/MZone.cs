using UnityEngine;
using System.Collections;
using Assets.Scripts.MManager;

namespace Assets.Scripts.MActions
{
	/// <summary>
	/// Runs in the editor as well, so Start and Update also fire outside play mode.
	/// </summary>
	[ExecuteInEditMode]
	public class MZone : MonoBehaviour
	{
		public MTask task;
		public float CUR = 0;
		public float MAX = 100;
		private float timetrigger = 2; 
		public bool CAPTURED = false;
		
		public ArrayList Instances;
		int i;
		
		private float curtime = 0;
		private Vector3 temporaryBV;
		private Vector3 temporaryAV;
		
		MInstance com;
		MActor act;
		MMover mov;
		
		Transform temp;
		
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
			// Unscaled time keeps capture progress and slowdown going even when the time scale is
			// changed.
			curtime+=Time.unscaledDeltaTime;

			// Capture fills only while the player is over 200 units away on the ground plane; with
			// no player the distance is 301, so it fills.
			if(DistanceToPlayer()>200)
			{				
				if(Instances!=null)
				{
					// Each unit inside adds one point per second; three units fill MAX 100 in
					// about 33 seconds.
					CUR += Instances.Count*Time.unscaledDeltaTime;
				}
				if(CUR>MAX)
				{
					CUR = MAX;
				}
				if(CUR>=MAX) 
				{
					// The CAPTURED check makes each zone count once in task._captured, and the
					// task fails only on the capture that completes the set.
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
				// Near the player the zone drains at 10 points per second and releases its count
				// only once it reaches zero.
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
				// Walks backwards so removing a dead unit does not skip the next one.
				for(i = Instances.Count-1;i>=0;i--)
				{
					mov = ((MInstance)Instances[i]).mov;					
					
					if(!CAPTURED&&mov)
					{
						CalculateZoneSpeed(mov._link._gameobject);
					}
					
					if(CAPTURED&&mov)
					{
						mov.speedLimit = mov.startSpeedLimit;
					}
					
					if(((MInstance)Instances[i])._link._state =="died")
					{
						Instances.Remove(((MInstance)Instances[i]));
					}	
				}
			}
		}
		void CalculateZoneSpeed(GameObject other)
		{
			if((transform.position-other.transform.position).magnitude<20)
			{
				// Within 20 units of the centre the speed eases towards 0, elsewhere towards 10.
				mov.speedLimit = Mathf.Lerp(mov.speedLimit,0,2*Time.unscaledDeltaTime);	
			}
			else
			{
				mov.speedLimit = Mathf.Lerp(mov.speedLimit,10,0.5f*Time.unscaledDeltaTime);		
			}
			
		}
		
		float DistanceToPlayer()
		{
			if(GameContent.Player)
			{
				temporaryAV.x = GameContent.Player.transform.position.x;
				temporaryAV.y = 0;
				temporaryAV.z = GameContent.Player.transform.position.z;
				
				temporaryBV.x = transform.position.x;
				temporaryBV.y = 0;
				temporaryBV.z = transform.position.z;
				
				return (temporaryBV-temporaryAV).magnitude;
			}
			// Stands for "no player", beyond the 200 threshold.
			return 301;
		}
		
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
			FindParentToTemp(other.transform);
			if(temp.gameObject.layer == LayerMask.NameToLayer("Vehicle")||temp.gameObject.layer == LayerMask.NameToLayer("Actor"))
			{
				// Units of fraction 2 are ignored on entry and exit.
				if(FindActorComponentToCom()&&com._link._fraction != 2)
				{
					OnEnter();
				}
			}
		}
		void OnEnter(){
			Instances.Add(com);
		}
		void OnExit(){
			Instances.Remove(com);
		}
		void OnTriggerExit(Collider other) 
		{  
			
			FindParentToTemp(other.transform);
			if(temp.gameObject.layer == LayerMask.NameToLayer("Vehicle")||temp.gameObject.layer == LayerMask.NameToLayer("Actor"))
			{
				if(FindActorComponentToCom()&&com._link._fraction != 2)
				{
					OnExit();
					
					if(com.mov!=null)
						com.mov.speedLimit = com.mov.startSpeedLimit;
				}

			}
			
			
		}
		
		void FindParentToTemp(Transform inner)
		{
			temp = inner;
			while(temp.parent!=null)
			{
				temp = temp.transform.parent;
			}
		}
		
		bool FindActorComponentToCom()
		{
			com = temp.gameObject.GetComponent<MInstance>();
			
			if(com)
			{
				act = com._link;
				return true;
			}
			return false;
		}
	}
}
