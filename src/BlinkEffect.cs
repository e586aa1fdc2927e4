/*
 * Makes the attached tk2dSprite blink by switching between fully transparent and fully opaque
 * white, holding each state for a random 0 to 1 second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	private float time;

	// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator blinkEffect(){
		
		this.gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		time= Random.Range(0f,1f);
		yield return new WaitForSeconds (time);

		this.gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		time= Random.Range(0f,1f);
		yield return new WaitForSeconds (time);

		// Starts a fresh copy of itself instead of looping, so the blinking repeats for the
		// object's lifetime.
		StartCoroutine (blinkEffect ());
	}
}
