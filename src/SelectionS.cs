/*
 * Handles weapon selection. GunBtn stores its number in GameManager.Instance.Guns, moves the
 * press-b highlight onto the matching button, and sets the Gun1 sprite and its tk2dButton TouchUp
 * handler name. Either handler then shows an AdMob interstitial and loads scene 2. Update forces
 * landscape orientation every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectionS : MonoBehaviour {

	public Sprite G1;
	public Sprite G2;
	public Sprite P1;
	public Sprite P2;

	public int BtnSelect = 0;

	iTweens ITween = new iTweens();

	// Use this for initialization
	void Start () {
	}

	void GunBtn(int num) {
		
		GameManager.Instance.Guns = num;

		UnityEngine.Debug.Log( "Now Press is "+ GameManager.Instance.Guns);

		// Only 1 and 2 change the scene; any other number is still stored and logged. BtnSelect is
		// set only for 1.
		if(GameManager.Instance.Guns == 1) {
			GameObject.Find("press-b").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			GameObject.Find("press-b").transform.localPosition = new Vector3(GameObject.Find("RifalBtn").transform.localPosition.x, GameObject.Find("RifalBtn").transform.localPosition.y);
			BtnSelect = 1;
			GameObject.Find("Gun1").GetComponent<SpriteRenderer>().sprite = G1;
			// TouchUp takes a method name as a string, so it must match GunsBtn or PistolBtn
			// exactly.
			GameObject.Find("Gun1").GetComponent<tk2dButton>().TouchUp = "GunsBtn";
		}
		
		if(GameManager.Instance.Guns == 2) {
			GameObject.Find("press-b").GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			GameObject.Find("press-b").transform.localPosition = new Vector3(GameObject.Find("PistolBtn").transform.localPosition.x, GameObject.Find("PistolBtn").transform.localPosition.y);
			GameObject.Find("Gun1").GetComponent<SpriteRenderer>().sprite = P1;
			GameObject.Find("Gun1").GetComponent<tk2dButton>().TouchUp = "PistolBtn";
		}
		
	}

	void GunsBtn() {
		TsAdsManager.ShowAdmobInterstitial ();
		SceneManager.LoadScene(2);
	}

	void PistolBtn() {
		TsAdsManager.ShowAdmobInterstitial ();
		SceneManager.LoadScene(2);
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
