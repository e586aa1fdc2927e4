using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	public float f_Munites;
	public float f_Miliseconds;
	/// <summary>
	/// Seconds start at 50, while minutes and milliseconds start at 0.
	/// </summary>
	public float f_Seconds=50f;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
