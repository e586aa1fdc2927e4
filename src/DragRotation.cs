/*
 * Lets the player turn the object about the screen's z axis by dragging around it, and ties that
 * drag to scene effects. On press it records the grab angle. Each drag frame it pauses or resumes
 * four named sprite animators and sets the rotation. When re-armed, it also plays those animators
 * and steps the alpha of several named layers. Release restores the cursor and resizes the
 * collider, and each mouse phase ends by raising its matching event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragRotation : MonoBehaviour
{
	/// <summary>
	/// Raised after the press, drag and release handling finishes, so subscribers see the rotation
	/// already updated.
	/// </summary>
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;


	private Vector3 screenPoint;

	private Vector3 offset;

	private float baseAngle;

	int pauseFlag=0, playFlag=0;
	Vector3 pausedAngles;
	int flagb = 0;

	private Vector3 screenPos;

	private float angleOffset;

	void OnMouseDown()
	{

		Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
		screenPos = Input.mousePosition - screenPos;
		// baseAngle is the pointer's angle around the object's screen position minus the object's
		// own current angle, so a later drag keeps the grab offset; for example, an object at 30°
		// grabbed with the pointer at 90° gives 60.
		baseAngle = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg;
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
		if (ActionDownEvent != null) ActionDownEvent();
	}

	
	void OnMouseDrag()
	{
		Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);
		screenPos = Input.mousePosition - screenPos;
		// Pointer angle minus baseAngle gives the new rotation; continuing the example, moving the
		// pointer to 120° gives 60°, a 30° turn matching the pointer's.
		float angleOffset = Mathf.Atan2(screenPos.y, screenPos.x) * Mathf.Rad2Deg - baseAngle;
		// pauseFlag gates a single pause of the four animators. pausedAngles keeps the angles seen
		// at that moment.
		if(pauseFlag==0)
		{
			pausedAngles=transform.eulerAngles;
			GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Pause();
			GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Pause();
			GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Pause();
			GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Pause();
			pauseFlag=1;

		}

		// Any change in angles since the pause resumes the animators and clears playFlag,
		// re-arming the Play and fade block below.
		if (pausedAngles != transform.eulerAngles) 
		{
			GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Resume();
			GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Resume();
			GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Resume();
			GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Resume();
			pauseFlag=0;
			playFlag = 0;
		}
		// Set after the angle comparison above, so that comparison sees the rotation left by
		// earlier frames rather than this frame's.
		transform.rotation = Quaternion.AngleAxis(angleOffset, Vector3.forward);

		// Runs only after a rotation change has cleared playFlag, not on every drag frame.
		if(playFlag==0)
		{
			GameObject.Find("Fan1").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("Fan2").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("Mixer1").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("Mixer2").GetComponent<tk2dSpriteAnimator>().Play();
		



			// While Flour1layer still has alpha, each re-armed pass lowers six layers by 0.005
			// alpha and raises both mixers by 0.005, so from full alpha it takes 200 passes to
			// reach zero; each new Color also resets RGB to white.
			if (GameObject.Find ("Flour1layer").GetComponent<SpriteRenderer> ().color.a > 0) {
				GameObject.Find ("Flour1layer").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Flour1layer").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Flour2layer").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Flour2layer").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Sugar1Layer").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Sugar1Layer").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Sugar2Layer").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Sugar2Layer").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Water").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Water").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Water2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Water2").GetComponent<SpriteRenderer> ().color.a) - 0.005f);
				GameObject.Find ("Mixer1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Mixer1").GetComponent<tk2dSprite> ().color.a) + 0.005f);
				GameObject.Find ("Mixer2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, (GameObject.Find ("Mixer2").GetComponent<tk2dSprite> ().color.a) + 0.005f);

			}

			playFlag = 1;
		}
		if (ActionMoveEvent != null) ActionMoveEvent();
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		// Release sets the collider to a fixed 2.25 by 2.15 footprint with zero depth.
		this.gameObject.GetComponent<BoxCollider>().size = new Vector3(2.25f, 2.15f, 0f);
		if (ActionUpEvent != null) ActionUpEvent();
	}
	
	
	
	
	
}
