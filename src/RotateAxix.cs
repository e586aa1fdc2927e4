/*
 * Rotates the object around the screen's z axis to follow a mouse drag, keeping the angle between
 * pointer and object that existed at the press.
 */
using UnityEngine;

public class RotateAxix : MonoBehaviour
{




	float baseAngle;
	
	void OnMouseDown()
	{
		Debug.Log ("123");
		Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
		screenPos = Input.mousePosition - screenPos;
		// The grab angle minus the object's current angle, which the drag subtracts back out.
		baseAngle = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg;
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
	}
	
	void OnMouseDrag()
	{
		Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
		screenPos = Input.mousePosition - screenPos;
		float angleOffset = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg - baseAngle;
		transform.rotation = Quaternion.AngleAxis(angleOffset, Vector3.forward);
		
	}
		
	// Update is called once per frame
	void Update () {
	
	}
}
