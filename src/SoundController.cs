/*
 * Starts or stops the AudioSource on a scene object looked up by name on each call.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	private static SoundController inst;
	public static SoundController Inst
	{
		get
		{
			if(inst==null)
			{
				inst=new SoundController();
			}
			return inst;
		}
	}
	private SoundController(){}

	public void SoundPlaying(string SName)
	{
		// Plays only when idle, so repeated calls don't restart a clip already sounding.
		if(!(GameObject.Find(SName).GetComponent<AudioSource>().isPlaying))
		GameObject.Find(SName).GetComponent<AudioSource>().Play();
	}
	
	public void SoundStop(string SName)
	{
		if((GameObject.Find(SName).GetComponent<AudioSource>().isPlaying))
			GameObject.Find(SName).GetComponent<AudioSource>().Stop();
	}

}
