/*
 * Keeps a single instance alive across scene loads; any later copy destroys its own GameObject.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	static BgSoundController instance = null;
	public static BgSoundController Instance {
		get { return instance; }
	}

	// Use this for initialization
	void Awake () {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		// Only the surviving instance gets here, because the duplicate returns early.
		DontDestroyOnLoad(this.gameObject);
	}
}
