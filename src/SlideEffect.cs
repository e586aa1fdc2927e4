using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour 
{


	public float angle;
	public float time;
	public float speed;
	public string axis;




	/// <summary>
	/// Static and shared by every instance. It stays false from the start of any slide until
	/// rotateDone runs.
	/// </summary>
	public static bool isSlideEffectDone=true;
	/// <summary>
	/// Unity creates components itself without calling this constructor, so a scene sets the
	/// fields as it sets any inspector field.
	/// </summary>
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle=angle;
		this.time=time;
		this.axis=axis;
		this.speed=speed;
	}

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}

	/// <summary>
	/// Clears the flag, waits 0.5 s, rotates the given axis, then removes this component after time
	/// seconds.
	/// </summary>
	private IEnumerator slideEffect(float angle,float time,float speed, string axis)
	{
		isSlideEffectDone=false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo(this.gameObject, iTween.Hash(axis , angle , 
		                                             "time", time,"speed",speed, "onComplete", "rotateDone","onCompleteTarget",this.gameObject));
		yield return new WaitForSeconds (time);
		Destroy(gameObject.GetComponent<SlideEffect>());

	}
	
	/// <summary>
	/// Named as the iTween onComplete callback, which raises the shared flag again.
	/// </summary>
	public static void rotateDone ()
	{
		isSlideEffectDone=true;
		
	}

	~SlideEffect()
	{
		angle=0;
		speed=0;
		time=0;
		axis=null;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
