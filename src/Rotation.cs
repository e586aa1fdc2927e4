using UnityEngine;

public class Rotation : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		// One linear pass to -15000 degrees at 20 degrees per second, with no loop type.
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed",20f, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
