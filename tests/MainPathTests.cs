/*
 * Walks the three scenes of the main path on the stub engine and checks where objects end up. It
 * covers the menu's timed fly-in and its Rate and Play buttons, the gun choice and its button, and
 * the furnace spoon's fill, missed drop and pour. Each test starts from the constructor's
 * LoadScene(0), which destroys every object not kept by DontDestroyOnLoad. Static state such as
 * TsAdsManager's fields, GameManager.Instance and the stub clock carries over between tests, so
 * each test sets the flags it relies on.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's scene is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainPathTests
{
	public MainPathTests() => SceneManager.LoadScene(0);

	/// <summary>
	/// Only x and y are compared, each within 0.01, and z is ignored. A failure reports the name
	/// and the actual position.
	/// </summary>
	internal static void At(string name, float x, float y)
	{
		Vector3 p = GameObject.Find(name).transform.position;
		Assert.True(System.Math.Abs(p.x - x) < 0.01f && System.Math.Abs(p.y - y) < 0.01f, name + " at " + p);
	}

	[Fact]
	public void MainMenu_LogoLeadsIntoMenuChain_PlayLoadsSelection_RateOpensStorePage()
	{
		GameManager.Instance.b_IsFirstTime = false;
		// FirstTimeFlag is static, so a value left by another test would carry over unless it is
		// set here.
		TsAdsManager.FirstTimeFlag = false;
		Scenes.MainMenu();
		// 1.9 s is just under Logo's 2 s wait, so MainMenu must still be at its start height and
		// Title1 must not have grown yet.
		PlayerLoop.Run(1.9f);
		At("MainMenu", 0, 20);
		Assert.Equal(0, GameObject.Find("Title1").transform.localScale.x);

		// Five more seconds lets every menu tween finish. Each expected point is that tween's end.
		PlayerLoop.Run(5);
		At("MainMenu", 0, 0);
		Assert.Equal(1, GameObject.Find("Title1").transform.localScale.x, 2);
		Assert.Equal(1, GameObject.Find("Title2").transform.localScale.y, 2);
		At("Bulet1", -4.17f, -0.21f); At("BuletO1", -4.17f, -0.21f);
		At("Bulet2", -3.98f, -0.35f); At("BuletO2", -1.24f, -0.35f);
		At("Bulet3", -3.85f, -0.41f); At("BuletO3", -1.37f, -0.41f);
		At("Bulet4", -3.68f, -0.45f); At("BuletO4", -1.49f, -0.45f);
		At("Bulet5", -3.53f, -0.57f); At("BuletO5", -1.64f, -0.57f);
		At("MachineGun", -2.56f, -0.78f);
		At("PlayBtn", 0.22f, -1.46f); At("RateBtn", 1.89f, -2.15f);

		GameObject menu = GameObject.Find("MainMenu");
		// openedURL is cleared so that the null check proves this Rate opened nothing while the
		// exit dialog flag is on.
		Application.openedURL = null;
		GameManager.Instance.b_ExitDialogEnable = true;
		menu.SendMessage("Rate");
		Assert.Null(Application.openedURL);
		GameManager.Instance.b_ExitDialogEnable = false;
		menu.SendMessage("Rate");
		Assert.Equal("market://details?id=com.example.gunfactory", Application.openedURL);

		// The stub's LoadScene destroys MainMenu immediately, so Find gives null straight after
		// Play.
		menu.SendMessage("Play");
		Assert.Equal(1, SceneManager.loadedScene);
		Assert.Null(GameObject.Find("MainMenu"));
	}

	[Fact]
	public void GunSelection_MovesHighlightAndSetsGun_GunButtonShowsInterstitialAndLoadsFurnace()
	{
		// A fresh interstitial is put in the static field so that shown starts false, without any
		// ads manager having run.
		TsAdsManager.interstitial = new InterstitialAd("test");
		SelectionS selection = Scenes.Selection();
		GameObject gun = GameObject.Find("Gun1");

		selection.gameObject.SendMessage("GunBtn", 1);
		// Choosing index 1 moves the highlight to RifalBtn's spot; index 2 below moves it to
		// PistolBtn's spot, with P1 and the PistolBtn message.
		At("press-b", -3, 1.5f);
		Assert.Equal(1, GameObject.Find("press-b").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal("G1", gun.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("GunsBtn", gun.GetComponent<tk2dButton>().TouchUp);

		selection.gameObject.SendMessage("GunBtn", 2);
		At("press-b", 3, 1.5f);
		Assert.Equal("P1", gun.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("PistolBtn", gun.GetComponent<tk2dButton>().TouchUp);

		selection.gameObject.SendMessage(gun.GetComponent<tk2dButton>().TouchUp);
		Assert.True(TsAdsManager.interstitial.shown);
		Assert.Equal(2, SceneManager.loadedScene);
	}

	[Fact]
	public void Furnace_FillsSpoon_MissSnapsBack_PourAtMoldEmptiesSpoon()
	{
		Scenes.Furnace();
		// 0.05 × 60 rounds to 3 frames, enough for Furnace.Start to place the arrow over the
		// spoon.
		PlayerLoop.Run(0.05f);
		GameObject spoon = GameObject.Find("Spoon");
		At("Arrow", -8.576054f, -1.584368f);

		// The drop at (-5, -2) is away from the furnace, so the spoon is expected back at its rest
		// point with Spoon1 still set.
		Scenes.Drag(spoon, spoon.transform.position, new Vector3(-5, -2));
		At("Spoon", -8.5f, -2.5f);
		Assert.Equal(10, spoon.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.True(GameManager.Instance.Spoon1);

		// A drop at (-8, 0) fills the spoon, and the step flags pass from Spoon1 to Spoon2.
		Scenes.Drag(spoon, spoon.transform.position, new Vector3(-8, 0));
		Assert.Equal(0.7f, GameObject.Find("Layer1").transform.localScale.x, 3);
		Assert.Equal(1, GameObject.Find("SpoonL").transform.localScale.x);
		Assert.False(GameManager.Instance.Spoon1);
		Assert.True(GameManager.Instance.Spoon2);

		// After the pour the spoon stays near the mold without its Drag component. The following
		// 1.1 s covers SpoonWork's one-second emptying of SpoonL.
		Scenes.Drag(spoon, spoon.transform.position, new Vector3(-4.4f, 0));
		At("Spoon", -3.99f, 0);
		Assert.Null(spoon.GetComponent<Drag>());
		Assert.False(GameManager.Instance.Spoon2);
		PlayerLoop.Run(1.1f);
		Assert.Equal(0, GameObject.Find("SpoonL").transform.localScale.x);
	}
}
