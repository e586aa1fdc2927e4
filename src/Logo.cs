using System.Collections;
using UnityEngine;

public class Logo : MonoBehaviour {

	/// <summary>
	/// Called by MainMenu on the first visit: shows the logo for 2 s, then brings in the menu as
	/// later visits do.
	/// </summary>
	public void StartLogo() {
		StartCoroutine (logo ());
	}

	IEnumerator logo() {
		yield return new WaitForSeconds (2f);
		GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
		GameObject.Find("MainMenu").GetComponent<MainMenu>().StartMenuObjects();
	}
}
