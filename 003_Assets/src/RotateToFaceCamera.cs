/*
 * Makes this object follow a body. SetRadius parents it under the body with an identity local
 * transform, copies the given mesh into its own MeshFilter and stores the body's Renderer. Each
 * LateUpdate then recomputes Radius and BodyCenter from that renderer's bounds. So Awake must run
 * before SetRadius, which writes to the MeshFilter cached there, and SetRadius must run before the
 * first LateUpdate, which otherwise reads a null renderer.
 */
using UnityEngine;

public class RotateToFaceCamera : MonoBehaviour
{
	private float RadiusOffset = 5.05f;


			private Transform thisTransform;
			public Transform CameraTransform;
			public MeshFilter MeshFilter;
			public Transform RadiusTarget;
			public float Radius;	
            public float RadiusKoefficient;
			private float distance;
			public bool Scaling;
			private Vector3 firstScale;
			public float Protection = 10;
			private float maxradius;
			private Vector3 BodyCenter;
			private Renderer bodyRenderer;



			void Awake()
			{
				thisTransform = transform;
				firstScale 	= thisTransform.localScale;
				firstScale = Vector3.one;
				SetCameraTransform();
				MeshFilter = thisTransform.GetComponent<MeshFilter>();
			}
			
			void LateUpdate()
			{				
				Offset();				
			}

			private void Offset()
			{
				// Recomputed every frame, so Radius and BodyCenter follow the body's bounds as it
				// moves or animates.
				Radius = GetRadiusOfObject();
			}

			private void SetCameraTransform()
			{
				CameraTransform = Camera.main.camera.transform;
			}
			
			private void RotateTo(Transform target, Transform faceTo)
			{
				target.LookAt(faceTo);	
			}
			
			private void OffsetRadius(Transform target, Transform faceTo, Transform radiusTarget, float radius)
			{
				Vector3 toFace = faceTo.position - radiusTarget.position;
				distance = toFace.magnitude;
				target.position = BodyCenter + toFace.normalized * ((Radius < distance) ? (Radius - RadiusOffset) : (distance - RadiusOffset));
			}

			private void ScaleTargetByRadiusProtective(Transform target)
			{
				if (distance < Radius)
				{
					Vector3 newscale = firstScale - firstScale * (1 - distance / Radius);
					newscale.z = firstScale.z;
					if (newscale.x < firstScale.x * Protection)
					{
						newscale.x = newscale.y = firstScale.x * Protection;
					}
					target.localScale = newscale;
				}
				else
				{
					target.localScale = firstScale;
				}
			}

		private float GetRadiusOfObject()
		{
			BodyCenter = bodyRenderer.bounds.center;
			float radius = bodyRenderer.bounds.extents.magnitude;
			// The extents magnitude is half the bounds diagonal. It is divided by 3 and raised to
			// 1.53, so extents of length 6 give 2^1.53 ≈ 2.89.
			return Mathf.Pow(radius/3, 1.53f);
		}
		


	/// <summary>
	/// bodyCollider is used only for its sharedMesh. Radius is computed here so it holds a value
	/// before the first LateUpdate.
	/// </summary>
	public void SetRadius(Transform target, Transform body, MeshFilter bodyCollider)
	{
		RadiusTarget = target;
		bodyRenderer = body.gameObject.GetComponent<Renderer>();
		Radius = GetRadiusOfObject();
		MeshFilter.sharedMesh = bodyCollider.sharedMesh;
		thisTransform.parent = body;
		thisTransform.localScale = Vector3.one;
	    thisTransform.localPosition = Vector3.zero;
		thisTransform.localRotation = Quaternion.identity;
	}

    private void ChangeScale(float radius) 
    {
        radius *= RadiusKoefficient;
        thisTransform.localScale = new Vector3(radius,radius,15);
        firstScale = thisTransform.localScale;
    }
}
