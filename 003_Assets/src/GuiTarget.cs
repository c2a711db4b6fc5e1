/*
 * Points an on-screen cursor at a world target and can spawn a bobbing arrow above that target.
 * MoveToBounds projects the target to the screen, mirrors it through the center when it is behind
 * the camera, clamps it to the bounds, and places and rotates the cursor there. Update bobs and
 * spins the arrow. Once the target is destroyed, the manager's GUI target is cleared and the arrow
 * is removed.
 */
using System;
using UnityEngine;

public class GuiTarget
{
	private const string wsArrowPath = "Objects/Missions/Prefabs/arrowDownPrefab";

	private Transform wsArrowTrans;

	private Transform targetTransform;

	private Vector3 updatePosition;

	private float bounceTime;

	private bool up;

	public GuiTarget(Transform target, bool initWSArrow = false)
	{
		targetTransform=target;
		if (initWSArrow)
		{
			GameObject arrow=((GameObject)UnityEngine.Object.Instantiate(Resources.Load(wsArrowPath), new Vector3(target.position.x, target.position.y+75f, target.position.z), Quaternion.Euler(new Vector3(270f, 0f, 0f))));
			wsArrowTrans=arrow.transform;
			updatePosition=wsArrowTrans.position;
		}
	}

	public void MoveToBounds(ref Transform cursorTransform, Rect bounds)
	{
		if (targetTransform == null)
		{
			GuiManager.Instance.SetGuiTarget(null);
			if (wsArrowTrans != null)
			{
				GameObject.Destroy(wsArrowTrans.gameObject);
			}

			return;
		}

		float zDistance = Camera.main.WorldToScreenPoint(cursorTransform.position).z;
		Vector3 point=Camera.main.WorldToScreenPoint(targetTransform.position);

		// Если объект позади нас	 
		if (point.z < 0)
		{
			// Инвертируем координаты
			float x;
			float y;
			float xRatio;
			float yRatio;
			float xyMaxRatio;
			
			// Example: on an 800x600 screen, a point at (1000, 300) gives x 600 and ratios 1.5 and
			// 0, so it becomes 400 - 600/1.5 = 0, the left edge.
			x=point.x - Screen.width * 0.5f;
			y=point.y - Screen.height * 0.5f;
			xRatio=Mathf.Abs(x)/ (Screen.width * 0.5f);
			yRatio=Mathf.Abs(y)/ (Screen.height * 0.5f);
			xyMaxRatio=Mathf.Max(xRatio, yRatio);
			point.x=Screen.width * 0.5f - x / xyMaxRatio;
			point.y=Screen.height * 0.5f - y / xyMaxRatio;
		}
		 
		point.x=Mathf.Clamp(point.x, bounds.xMin, bounds.xMax);
		point.y=Mathf.Clamp(point.y, bounds.yMin, bounds.yMax);
		// The cursor keeps its own depth from the camera, so only its screen position changes.
		point.z=Mathf.Abs(zDistance);

		cursorTransform.position=Camera.main.ScreenToWorldPoint(point);

		Vector3 cursorTransformLocalPosition=cursorTransform.localPosition;
		cursorTransformLocalPosition.z=0f;//Убираем смещение по влоси Z
		cursorTransform.localPosition=cursorTransformLocalPosition;
		 
		//ориентируем стрелку на цель		 
		Vector3 screenCenter = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, point.z);
		Vector3 arrowRotation = point - screenCenter;			
		// The angle is the direction from the screen center in degrees, plus 90. For example, a
		// point straight right of center gives 0 + 90 = 90.
		float arrowAngle = Mathf.Atan2(arrowRotation.y, arrowRotation.x) / Mathf.PI * 180 + 90;
		
		cursorTransform.localEulerAngles=new Vector3(0, 0, arrowAngle);
		cursorTransform.Translate(cursorTransform.up * 1.0f, Space.World);
	}

	public void Update()
	{
		if (targetTransform == null || wsArrowTrans == null)
		{
			return;
		}
		// bounceTime is checked before it is increased, so the direction flips on the first frame
		// after more than one unscaled second; each frame moves the arrow one unit.
		if (bounceTime > 1f)
		{
			up = !up;
			bounceTime = 0f;
		}
		bounceTime += Time.unscaledDeltaTime;
		if (up)
		{
			updatePosition.y++;
		}
		else
		{
			updatePosition.y--;
		}
		wsArrowTrans.position = updatePosition;
		wsArrowTrans.RotateAround(Vector3.up, Time.unscaledDeltaTime);		
	}

	public void Destroy()
	{
		if (wsArrowTrans != null)
		{
			GameObject.Destroy(wsArrowTrans.gameObject);
		}
	}
}
