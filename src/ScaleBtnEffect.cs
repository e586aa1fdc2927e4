/*
 * Pulses the object's scale out to 1.1 and back, half a second each way, with elastic easing.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour 
{
		
	// Use this for initialization
	void Start () 
	{
		
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		
	}
}
