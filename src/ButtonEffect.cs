using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Tilts +5 degrees first so the ping-pong sways evenly between +5 and -5.
		transform.Rotate (new Vector3 (0, 0, 5));	
		iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
