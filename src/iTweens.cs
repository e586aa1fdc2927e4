/*
 * Finds objects by name and sets or tweens their x and y. Both tween shorthands build the same
 * argument hash, with time, delay, ease and an onComplete message sent to the given target. The
 * instant scale keeps the object's z.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Shorthands for iTween on objects found by name.
/// </summary>
public class iTweens {

	public void LocalScale(string name, float x, float y) {
		Transform target = GameObject.Find(name).transform;
		target.localScale = new Vector3(x, y, target.localScale.z);
	}

	public void Scales(string name, float x, float y, float time, float delay, iTween.EaseType easeType, string onComplete, GameObject target) {
		iTween.ScaleTo(GameObject.Find(name), Args(x, y, time, delay, easeType, onComplete, target));
	}

	public void Moves(string name, float x, float y, float time, float delay, iTween.EaseType easeType, string onComplete, GameObject target) {
		iTween.MoveTo(GameObject.Find(name), Args(x, y, time, delay, easeType, onComplete, target));
	}

	Hashtable Args(float x, float y, float time, float delay, iTween.EaseType easeType, string onComplete, GameObject target) {
		// The target is passed even when it is null; the iTween stub then sends onComplete to the
		// tweened object itself.
		return iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easeType", easeType, "onComplete", onComplete, "onCompleteTarget", target);
	}
}
