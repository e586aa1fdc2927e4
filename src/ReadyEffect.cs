/*
 * Blinks the tk2d sprite by switching its alpha between fully opaque and fully transparent every
 * 0.2 seconds, with no end.
 */
using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour
{

	private GameObject red;

	void Start () 
	{
		StartCoroutine (readyEff ());
	}

	
	// Update is called once per frame
	void Update () 
	{

	}

	private IEnumerator readyEff()
	{
		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);

		// Starting a fresh run at the end repeats the cycle.
		StartCoroutine (readyEff ());
	}
}
