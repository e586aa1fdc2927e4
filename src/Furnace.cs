using UnityEngine;

/// <summary>
/// Leads the spoon steps that Drag checks: fill the spoon in the furnace, then pour it into the mold.
/// </summary>
public class Furnace : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.Spoon1 = true;
		GameManager.Instance.Spoon2 = false;
		// Points at the spoon where it rests.
		downArrow(-8.576054f, -1.584368f);
	}

	public void downArrow(float x, float y) {
		GameObject.Find("Arrow").transform.position = new Vector2(x, y);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	}

	public void NextSpoon() {
		GameManager.Instance.Spoon2 = true;
	}

	/// <summary>
	/// Pours: the metal in the spoon empties over a second.
	/// </summary>
	public void SpoonWork() {
		iTween.ScaleTo(GameObject.Find("SpoonL"), iTween.Hash("x", 0f, "y", 0f, "time", 1f));
	}
}
