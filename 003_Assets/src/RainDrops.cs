/*
 * Animates layered falling rain. Each mesh in Meshes is attached to the child transform with the
 * same index. Update moves every child down at its own speed and snaps it back to its recorded
 * start once it has fallen its MaxDistances value. The whole object is also tilted each frame from
 * the player's helicopter speed and force, and the helicopter lookup is retried until one is
 * found.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class RainDrops : UnityBehaviour
{
	#region Variables
    public Material DropsMaterial;
    public List<Mesh> Meshes;
    public List<float> MaxDistances;

    public float GlobalSpeedModifyer = 1;
    public List<float> DropsSpeed;

    public List<float> Phase;

    private float DropsRotationX;

    private float DropsRotationZ;

    private Transform ThisTrans;

    private readonly float DefaultMaxDistane = 10;

    private readonly float DefaultSpeed = 10;

    private List<Transform> RainsTransFormes = new List<Transform>();

    private List<Vector3> InitialPositions = new List<Vector3>();

    private Helicopter Mine;
    #endregion

    #region MonoMembers
    protected override void Start()
    {
        if(Meshes != null)
        {

            ThisTrans = this.gameObject.transform;

            // Meshes beyond the number of children are ignored; missing Phase, MaxDistances and
            // DropsSpeed entries are padded with 0, 10 and 10 so every used index has a value.
            for (int i = 0; i < Meshes.Count; i++)
            {
                if(i >= this.gameObject.transform.childCount)
                {
                    break;
                    
                }

                if(i >= Phase.Count)
                {
                    Phase.Add(0);
                }

                if(i >= MaxDistances.Count)
                {
                    MaxDistances.Add(DefaultMaxDistane);
                }

                if(i>= DropsSpeed.Count)
                {
                    DropsSpeed.Add(DefaultSpeed);
                }

                RainsTransFormes.Add(this.gameObject.transform.GetChild(i));
                InitialPositions.Add(RainsTransFormes[i].localPosition);
                // Phase staggers the layers: with Phase 0.5 and MaxDistances 10, the child starts
                // 5 units below its recorded position.
                RainsTransFormes[i].localPosition = new Vector3(RainsTransFormes[i].localPosition.x, RainsTransFormes[i].localPosition.y - Phase[i] * MaxDistances[i], RainsTransFormes[i].localPosition.z);
                MeshFilter dropMeshFilter = RainsTransFormes[i].gameObject.AddComponent<MeshFilter>();
                dropMeshFilter.mesh = Meshes[i];

                MeshRenderer drop_Material = RainsTransFormes[i].gameObject.AddComponent<MeshRenderer>();
                drop_Material.material = DropsMaterial;

            }
        }

        InitHelicopter();
    }

    void InitHelicopter()
    {
        Mine = PlayerFactory.GetMineHelicopter();
    }

    protected override void Update()
    {
        if(Mine == null)
        {
            InitHelicopter();
        }
        else
        {
            // Pitch grows with speed times forward force, scaled by 0.003 and clamped to ±70
            // degrees; roll follows sideways force, clamped to ±60 degrees and negated.
            DropsRotationX = Mathf.Clamp(Mine.Speed * Mine.Force.z * 0.003f, -70, 70);
            DropsRotationZ = -Mathf.Clamp(Mine.Force.x, -60, 60);
            ThisTrans.localEulerAngles = new Vector3(DropsRotationX, 0, DropsRotationZ);
        }

        for (int i = 0; i < RainsTransFormes.Count; i++)
        {
            RainsTransFormes[i].localPosition = new Vector3(RainsTransFormes[i].localPosition.x, RainsTransFormes[i].localPosition.y - GlobalSpeedModifyer * Time.unscaledDeltaTime * DropsSpeed[i], RainsTransFormes[i].localPosition.z);

            // A child that falls past its limit returns to the recorded start, not the
            // phase-offset one; for example, speed 10 and modifier 1 cover 10 units per second, so
            // each cycle lasts about one second.
            if(RainsTransFormes[i].localPosition.y < InitialPositions[i].y - MaxDistances[i])
            {
                RainsTransFormes[i].localPosition = InitialPositions[i];
            }
        }
    }
    #endregion
}
