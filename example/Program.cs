// The start: plays the engine's part for the main path. It builds the objects that each scene
// would hold, runs the frames and sends the clicks and drags, printing as it goes.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
	/// <summary>
	/// Creates a named object at (x, y) and adds the listed component types in order. In the stub,
	/// AddComponent first adds any RequireComponent type that is missing and calls Awake at once,
	/// so an Awake that looks objects up by name sees only the objects made before it.
	/// </summary>
	public static GameObject Make(string name, float x = 0, float y = 0, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y);
		foreach (Type type in components) o.AddComponent(type);
		return o;
	}

	// Presses the mouse at grab, drags it along path and lets go, as the engine sends it.
	public static void Drag(GameObject target, Vector3 grab, params Vector3[] path)
	{
		// The position is set before each message, so a handler that reads Input.mousePosition
		// sees the point for that step. OnMouseUp is sent with the last point of path still set,
		// or with grab when path is empty.
		Input.mousePosition = grab;
		target.SendMessage("OnMouseDown");
		foreach (Vector3 point in path)
		{
			Input.mousePosition = point;
			target.SendMessage("OnMouseDrag");
		}
		target.SendMessage("OnMouseUp");
	}

	// Scene 0: the menu starts off screen and its pieces fly in.
	public static void MainMenu()
	{
		Make("BgSounds", 0, 0, typeof(AudioSource), typeof(BgSoundController));
		Make("Bg2Sound", 0, 0, typeof(AudioSource));
		Make("LogoObject", 0, 0, typeof(Logo));
		// MainMenu starts 20 units up. Logo's coroutine moves it to (0, 0) 2 s after it starts,
		// then calls StartMenuObjects.
		Make("MainMenu", 0, 20, typeof(MainMenu));
		Make("Title1", 0, 2);
		Make("Title2", 0, 1);
		// Five pairs are made: Bulet1 to Bulet5 off the left edge at x = -12, and BuletO1 to
		// BuletO5 off the right edge at x = 12.
		for (int i = 1; i <= 5; i++)
		{
			Make("Bulet" + i, -12, 0);
			Make("BuletO" + i, 12, 0);
		}
		Make("MachineGun", -2.56f, 10);
		Make("PlayBtn", 0.22f, -10);
		Make("RateBtn", 1.89f, -10);
		// These fields are set after AddComponent has already run Awake. Only Start or a later
		// call sees them, and the stub calls Start on the first PlayerLoop frame.
		TsAdsManager ads = Make("AdsManager").AddComponent<TsAdsManager>();
		ads.PSBannerID = "banner-id";
		ads.PSInterstitialID = "interstitial-id";
		ads.PSUnityID = "1234567";
		// The main-path test expects Rate to open the market details link for this package.
		ads.GooglePackage = "com.example.gunfactory";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.TalriZa;
	}

	// Scene 1: the gun selection.
	public static SelectionS Selection()
	{
		SelectionS selection = Make("SelectionS").AddComponent<SelectionS>();
		selection.G1 = new Sprite { name = "G1" };
		selection.G2 = new Sprite { name = "G2" };
		selection.P1 = new Sprite { name = "P1" };
		selection.P2 = new Sprite { name = "P2" };
		// press-b starts fully clear (alpha 0). The test expects it to be opaque and moved to the
		// chosen button after GunBtn.
		Make("press-b", 0, 0, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		Make("RifalBtn", -3, 1.5f);
		Make("PistolBtn", 3, 1.5f);
		// Gun1 needs both components: its sprite and its button's TouchUp name are what the
		// selection changes.
		Make("Gun1", 0, -1, typeof(SpriteRenderer), typeof(tk2dButton));
		return selection;
	}

	// Scene 2: the furnace, with the spoon resting below it and empty.
	public static void Furnace()
	{
		Make("Furnace", -8, 0, typeof(Furnace));
		Make("Arrow", 0, 0, typeof(tk2dSprite));
		Make("Layer1", -8, 0);
		Make("Spoon", -8.5f, -2.5f, typeof(SpriteRenderer), typeof(Drag)).GetComponent<SpriteRenderer>().sortingOrder = 10;
		// SpoonL starts at scale zero, so the spoon is empty until it is filled at the furnace.
		Make("SpoonL", -8.5f, -2.5f, typeof(SpriteRenderer)).transform.localScale = Vector3.zero;
	}
}

static class Program
{
	/// <summary>
	/// Each name must exist in the current scene. Otherwise GameObject.Find gives null, and reading
	/// its transform throws.
	/// </summary>
	static void Show(params string[] names)
	{
		foreach (string name in names)
			Console.WriteLine("  " + name + " at " + GameObject.Find(name).transform.position + ", scale " + GameObject.Find(name).transform.localScale);
	}

	static void Main()
	{
		Console.WriteLine("== Scene 0: main menu");
		Scenes.MainMenu();
		// Seven seconds is 420 frames, which covers Logo's 2 s wait and the menu tweens that
		// follow it.
		PlayerLoop.Run(7);
		Show("MainMenu", "Title1", "Title2", "Bulet1", "BuletO5", "MachineGun", "PlayBtn", "RateBtn");
		// Rate is sent before Play. Play loads scene 1, and the stub's LoadScene destroys MainMenu
		// at once, so a later Find would give null.
		GameObject.Find("MainMenu").SendMessage("Rate");
		GameObject.Find("MainMenu").SendMessage("Play");

		Console.WriteLine("== Scene " + SceneManager.loadedScene + ": gun selection");
		SelectionS selection = Scenes.Selection();
		// A few frames run so that the new components get their Start call before any button
		// message arrives.
		PlayerLoop.Run(0.1f);
		// The button index is the message's one argument. In the tests, 1 picks the rifle, so Gun1
		// shows G1 and its TouchUp becomes GunsBtn.
		selection.gameObject.SendMessage("GunBtn", 1);
		GameObject gun = GameObject.Find("Gun1");
		Console.WriteLine("  Gun1 shows " + gun.GetComponent<SpriteRenderer>().sprite.name + ", press-b at " + GameObject.Find("press-b").transform.position);
		// The name stored in TouchUp is sent back as a message, as a press would send it. The
		// tests expect this to show the interstitial and load scene 2.
		selection.gameObject.SendMessage(gun.GetComponent<tk2dButton>().TouchUp);

		Console.WriteLine("== Scene " + SceneManager.loadedScene + ": furnace");
		Scenes.Furnace();
		PlayerLoop.Run(0.1f);
		GameObject spoon = GameObject.Find("Spoon");
		Scenes.Drag(spoon, spoon.transform.position, new Vector3(-8.3f, -1), new Vector3(-8, 0));
		Console.WriteLine("  filled: Layer1 scale " + GameObject.Find("Layer1").transform.localScale + ", SpoonL scale " + GameObject.Find("SpoonL").transform.localScale + ", spoon back at " + spoon.transform.position);
		// The second drag starts wherever the first drag left the spoon and ends near the mold at
		// (-4.4, 0).
		Scenes.Drag(spoon, spoon.transform.position, new Vector3(-6, -1), new Vector3(-4.4f, 0));
		// 1.2 s covers the one-second ScaleTo in Furnace.SpoonWork that empties SpoonL.
		PlayerLoop.Run(1.2f);
		Console.WriteLine("  poured: spoon at " + spoon.transform.position + ", SpoonL scale " + GameObject.Find("SpoonL").transform.localScale + ", arrow at " + GameObject.Find("Arrow").transform.position);
	}
}
