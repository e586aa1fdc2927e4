using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour 
{


	private float angle;
	private float time;
	private float speed;
	private string axis;




	/// <summary>
	/// Static and shared by every instance. It stays false from the start of any slide until
	/// rotateDone runs.
	/// </summary>
	public static bool isSlideEffectDone=true;
	/// <summary>
	/// Unity creates components itself, so these fields are set only when this constructor is
	/// called directly.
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
