/*
 * Builds small scenes for the remaining scripts and drives them the way the engine would. Drags
 * turn the mixer handle and the wheel, trigger messages reach the crack tool, and frames run the
 * ads manager, music and tween effects. PlayerLoop steps 1/60 s, so each Run covers round(seconds
 * × 60) frames, and Time.time keeps counting across tests. The constructor loads scene 0 to clear
 * most of what the last test made. Static stub flags such as Advertisement and Chartboost are
 * reset by hand wherever a test reads them.
 */
using System.Collections.Generic;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using static MainPathTests;

public class MixerCracksAdsAndEffectsTests
{
	public MixerCracksAdsAndEffectsTests() => SceneManager.LoadScene(0);

	/// <summary>
	/// Reads the SpriteRenderer alpha. The mixer layers use SpriteRenderer, while the animated
	/// parts use tk2dSprite.
	/// </summary>
	static float Alpha(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().color.a;

	[Fact]
	public void Mixer_DragTurnsFromGrabPlaysAnimatorsAndFades_ReleaseResetsCollider()
	{
		string[] animated = { "Fan1", "Fan2", "Mixer1", "Mixer2" };
		string[] layers = { "Flour1layer", "Flour2layer", "Sugar1Layer", "Sugar2Layer", "Water", "Water2" };
		// The animated parts start clear with their animators stopped. The layers start opaque,
		// from SpriteRenderer's default white.
		foreach (string name in animated) Scenes.Make(name, 0, 0, typeof(tk2dSpriteAnimator), typeof(tk2dSprite)).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		foreach (string name in layers) Scenes.Make(name, 0, 0, typeof(SpriteRenderer));
		GameObject handle = Scenes.Make("Handle", 0, 0, typeof(DragRotation));
		// The handle starts turned 30°. The grab at (1, 0) is at 0° from the origin and the drag
		// point (0, 1) is at 90°, so the 90° swept takes it to 120°. The turn is measured from the
		// grab, not set to the pointer's angle.
		handle.transform.Rotate(new Vector3(0, 0, 30));

		Scenes.Drag(handle, new Vector3(1, 0), new Vector3(0, 1));
		Assert.Equal(120, handle.transform.eulerAngles.z, 2);
		Assert.All(animated, name => Assert.True(GameObject.Find(name).GetComponent<tk2dSpriteAnimator>().Playing));
		Assert.All(layers, name => Assert.Equal(0.995f, Alpha(name), 4));
		Assert.Equal(0.005f, GameObject.Find("Mixer1").GetComponent<tk2dSprite>().color.a, 4);
		Assert.Equal(new Vector3(2.25f, 2.15f, 0f), handle.GetComponent<BoxCollider>().size);
	}

	[Fact]
	public void RotateAxix_TurnsWithPointerFromGrab()
	{
		// The wheel sits at (2, 2). The grab at (2, 3) is straight up (90°) and the pointer at (1,
		// 2) is straight left (180°), so the 90° swept takes the 30° start to 120°, measured about
		// the wheel's own position.
		GameObject wheel = Scenes.Make("Wheel", 2, 2, typeof(RotateAxix));
		wheel.transform.Rotate(new Vector3(0, 0, 30));
		Scenes.Drag(wheel, new Vector3(2, 3), new Vector3(1, 2));
		Assert.Equal(120, wheel.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void Cracks_TouchedObjectDestroyed_Crack10StartsItsParticlesOnly()
	{
		// Twenty particle systems exist so the test can show which ones a touch starts: dirt
		// starts none, and crack10 starts only 17 and 18.
		for (int i = 1; i <= 20; i++) Scenes.Make("crackParticle" + i, 0, 0, typeof(ParticleSystem));
		GameObject tool = Scenes.Make("Tool", 0, 0, typeof(CollisionScript));
		GameObject dirt = Scenes.Make("dirt", 0, 0, typeof(Collider2D));
		GameObject crack = Scenes.Make("crack10", 0, 0, typeof(Collider2D));

		// The other object's Collider2D is passed as the message's one argument, as the engine
		// passes it.
		tool.SendMessage("OnTriggerEnter2D", dirt.GetComponent<Collider2D>());
		// The touched object is expected gone at once, which holds because the stub's Destroy
		// removes it from the scene immediately.
		Assert.Null(GameObject.Find("dirt"));
		Assert.DoesNotContain(Enumerable.Range(1, 20), i => GameObject.Find("crackParticle" + i).GetComponent<ParticleSystem>().isPlaying);

		tool.SendMessage("OnTriggerEnter2D", crack.GetComponent<Collider2D>());
		Assert.Null(GameObject.Find("crack10"));
		Assert.Equal(new[] { 17, 18 }, Enumerable.Range(1, 20).Where(i => GameObject.Find("crackParticle" + i).GetComponent<ParticleSystem>().isPlaying));
	}

	/// <summary>
	/// The fields are set before the single frame runs, so the manager's Start reads them on that
	/// frame; Awake has already run inside AddComponent.
	/// </summary>
	static TsAdsManager AdsManager(AMPosition position, string unityId)
	{
		TsAdsManager ads = Scenes.Make("Ads").AddComponent<TsAdsManager>();
		ads.BannerPosition = position;
		ads.GameAccount = AccountName.TalriZa;
		ads.PSUnityID = unityId;
		PlayerLoop.Run(1 / 60f);
		return ads;
	}

	[Fact]
	public void AdsManager_SetsUpOnce_ShowsUnityAdOrInterstitial_HidesBanner_OpensPublisherPage()
	{
		TsAdsManager.FirstTimeFlag = false;
		Chartboost.cached = Advertisement.shown = false;
		AdsManager(AMPosition.Top, "1234");
		BannerView banner = TsAdsManager.banner;
		Assert.Equal(AdPosition.Top, banner.position);
		Assert.True(banner.shown);
		Assert.True(banner.request.childDirected);
		Assert.NotNull(TsAdsManager.interstitial.request);
		Assert.Equal("1234", Advertisement.gameId);
		Assert.True(Chartboost.cached);

		// A second manager with other settings is expected to change nothing: the same banner
		// object and the first game id remain.
		AdsManager(AMPosition.Bottom, "5678");
		Assert.Same(banner, TsAdsManager.banner);
		Assert.Equal("1234", Advertisement.gameId);

		// With game id 1234 the stub's IsReady is true, so the Unity ad is shown and the
		// interstitial is not.
		TsAdsManager.ShowUnityAd();
		Assert.True(Advertisement.shown);
		Assert.False(TsAdsManager.interstitial.shown);

		TsAdsManager.HideAdmob();
		Assert.False(banner.shown);
		TsAdsManager.VisibleAdmob();
		Assert.True(banner.shown);

		Application.openedURL = null;
		// While the exit dialog flag is on, LoadMoreFun is expected to open nothing. With the flag
		// off, the helper's TalriZa account selects the publisher in the search link.
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.LoadMoreFun();
		Assert.Null(Application.openedURL);
		GameManager.Instance.b_ExitDialogEnable = false;
		TsAdsManager.LoadMoreFun();
		Assert.Equal("market://search?q=pub:Example Publisher Four", Application.openedURL);
	}

	[Fact]
	public void AdsManager_NoUnityAdReady_ShowsInterstitial_BottomBanner()
	{
		TsAdsManager.FirstTimeFlag = false;
		Advertisement.shown = false;
		// An empty Unity id makes the stub's IsReady false, so ShowUnityAd falls back to the AdMob
		// interstitial.
		AdsManager(AMPosition.Bottom, "");
		Assert.Equal(AdPosition.Bottom, TsAdsManager.banner.position);
		TsAdsManager.ShowUnityAd();
		Assert.False(Advertisement.shown);
		Assert.True(TsAdsManager.interstitial.shown);
	}

	[Fact]
	public void Music_OneObjectOutlivesSceneLoads_SoundControllerPlaysAndStops()
	{
		Scenes.Make("BgSounds", 0, 0, typeof(AudioSource), typeof(BgSoundController));
		// The first BgSounds is kept through LoadScene(1). The second one is expected to be
		// destroyed, so copy compares equal to null under the stub's Object ==, and Instance still
		// points at the first.
		GameObject kept = BgSoundController.Instance.gameObject;
		SceneManager.LoadScene(1);
		Assert.Same(kept, GameObject.Find("BgSounds"));
		GameObject copy = Scenes.Make("BgSounds", 0, 0, typeof(AudioSource), typeof(BgSoundController));
		Assert.True(copy == null);
		Assert.Same(kept, BgSoundController.Instance.gameObject);

		AudioSource click = Scenes.Make("Click", 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		// The sound is named by its object's name. The Click object's AudioSource is expected to
		// play and then stop.
		SoundController.Inst.SoundPlaying("Click");
		Assert.True(click.isPlaying);
		SoundController.Inst.SoundStop("Click");
		Assert.False(click.isPlaying);
	}

	[Fact]
	public void TweenEffects_MoveTurnAndScaleTheirObjects()
	{
		Transform arrow = Scenes.Make("Arrow", 0, 0, typeof(ArrowEffect)).transform;
		Transform button = Scenes.Make("Button", 0, 0, typeof(ButtonEffect)).transform;
		Transform down = Scenes.Make("Down", 1, 1, typeof(DownArrowEffect)).transform;
		Transform left = Scenes.Make("Left", 1, 1, typeof(LeftArrowEffect)).transform;
		Transform loop = Scenes.Make("Loop", 0, 0, typeof(LoopRotate)).transform;
		Transform rotation = Scenes.Make("Rotation", 0, 0, typeof(Rotation)).transform;
		Transform scale = Scenes.Make("Scale", 0, 0, typeof(ScaleBtnEffect)).transform;

		// 0.3 s is 18 frames. Turns show as 360 minus the angle because the stub's eulerAngles
		// wraps through Mathf.Repeat. LoopRotate turns 13.5° by 0.3 s and 45° by 1 s, a steady 45°
		// per second. 0.809 is the easeOutSine factor sin(0.6 × 90°), so each 0.2 arrow move is
		// 60% through its time.
		PlayerLoop.Run(0.3f);
		Assert.Equal(0.99f, arrow.localScale.x, 3);
		Assert.Equal(358.5f, button.eulerAngles.z, 1);
		Assert.Equal(1 - 0.2f * 0.809f, down.position.y, 3);
		Assert.Equal(1 + 0.2f * 0.809f, left.position.x, 3);
		Assert.Equal(360 - 13.5f, loop.eulerAngles.z, 1);
		Assert.Equal(359, rotation.eulerAngles.z, 1);
		Assert.Equal(1.0984f, scale.localScale.y, 3);

		PlayerLoop.Run(0.7f);
		Assert.Equal(1, down.position.y, 3);
		Assert.Equal(360 - 45f, loop.eulerAngles.z, 1);
	}

	static List<float> Alphas(GameObject o, float seconds)
	{
		List<float> seen = new List<float>();
		// Runs one frame at a time and records alpha only when it changes, so the list holds the
		// distinct states in order.
		for (int i = 0; i < seconds * 60; i++)
		{
			PlayerLoop.Run(1 / 60f);
			if (seen.Count == 0 || seen[seen.Count - 1] != o.GetComponent<tk2dSprite>().color.a) seen.Add(o.GetComponent<tk2dSprite>().color.a);
		}
		return seen;
	}

	[Fact]
	public void BlinkAndReady_TurnSpriteClearAndOpaqueInTurn()
	{
		GameObject blink = Scenes.Make("Blink", 0, 0, typeof(tk2dSprite), typeof(BlinkEffect));
		// Blink is expected to start clear and Ready to start opaque. Six seconds and 1.5 s give
		// enough frames for four switches each.
		Assert.Equal(new float[] { 0, 1, 0, 1 }, Alphas(blink, 6).Take(4));
		GameObject ready = Scenes.Make("Ready", 0, 0, typeof(tk2dSprite), typeof(ReadyEffect));
		Assert.Equal(new float[] { 1, 0, 1, 0 }, Alphas(ready, 1.5f).Take(4));
	}

	[Fact]
	public void SlideEffect_TurnsThenRemovesItself_FlagFalseDuringSlide()
	{
		GameObject door = Scenes.Make("Door");
		SlideEffect slide = door.AddComponent<SlideEffect>();
		// axis, angle, time and speed are set after AddComponent but before any frame, so Start
		// reads them.
		slide.axis = "z";
		slide.angle = 90;
		slide.time = 1;
		slide.speed = 180;
		// At 0.6 s the slide is still running and the static flag is false. By 1.1 s the door sits
		// at 90° and the flag is true. The component removes itself only later, by 1.6 s.
		PlayerLoop.Run(0.6f);
		Assert.False(SlideEffect.isSlideEffectDone);
		PlayerLoop.Run(0.5f);
		Assert.Equal(90, door.transform.eulerAngles.z, 1);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.NotNull(door.GetComponent<SlideEffect>());
		PlayerLoop.Run(0.5f);
		Assert.Null(door.GetComponent<SlideEffect>());
	}

	[Fact]
	public void Scrolling_BackgroundWrapsAtTile_ScrollMovesSpeedTimesDirection()
	{
		Done_BGScroller background = Scenes.Make("Background", 0, 0, typeof(Done_BGScroller)).GetComponent<Done_BGScroller>();
		// With speed 2 and tile 10, the offset -x must stay within [0, 10] and equal
		// Repeat(Time.time × 2, 10) on the shared clock. Six seconds covers 12 units, so at least
		// one wrap must occur.
		background.scrollSpeed = 2;
		background.tileSizeZ = 10;
		Transform clouds = Scenes.Make("Clouds", 0, 0, typeof(ScrollScript)).transform;
		PlayerLoop.Run(1);
		// ScrollScript is expected to have moved 3 units left in one second.
		Assert.Equal(-3, clouds.position.x, 3);
		float[] offsets = Enumerable.Range(0, 360).Select(i => { PlayerLoop.Run(1 / 60f); return -background.transform.position.x; }).ToArray();
		Assert.All(offsets, offset => Assert.InRange(offset, 0, 10));
		Assert.Equal(Mathf.Repeat(Time.time * 2, 10), offsets[359], 3);
		// Zip pairs each offset with the next one, and a drop between a pair marks the wrap back.
		Assert.Contains(offsets.Zip(offsets.Skip(1)), pair => pair.Second < pair.First);
	}
}
