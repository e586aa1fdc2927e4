/*
 * Sets up banner, interstitial, Unity and Chartboost ads once per app run and exposes static calls
 * to show or hide them and to open store pages. Start on the first instance copies inspector
 * values into static fields, and the later static methods read those fields, so they need that
 * first Start to have run. ShowUnityAd falls back to the AdMob interstitial when no Unity ad is
 * ready. The store-link methods do nothing while GameManager's exit dialog flag is set.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class TsAdsManager : MonoBehaviour {

	[Header("Google Ad Id's")]
	public string PSBannerID=string.Empty;
	[Space(8)]
	public string PSInterstitialID=string.Empty;
	[Space(8)]
	public string PSUnityID=string.Empty;
    [Space(20)]
	public string GooglePackage=string.Empty;

	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID=string.Empty;
	[Space(8)]
	public string APInterstitialID=string.Empty;
	[Space(8)]
	public string APUnityID=string.Empty;
	[Space(8)]
	public string AppleURL=string.Empty;
    [Space(20)]
	public AMPosition BannerPosition;
    [Space(20)]
	public AccountName GameAccount;
	public bool IOSBannerTest;
	private static string AMInterstitialLoc;

	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static bool BannerTestLoc;


	/// <summary>
	/// Static, so it stays set across scenes and later instances of this component skip setup.
	/// </summary>
	public static bool FirstTimeFlag;

	public static BannerView banner;
	public static InterstitialAd interstitial;


	void Start ()
	{
		if (FirstTimeFlag == false)
		{
			FirstTimeFlag=true;
			// Enum names become strings here and are matched by text in InitializeAdmobBanner and
			// LoadMoreFun.
			BannerPosLoc=BannerPosition.ToString();
			AccountNameLoc=GameAccount.ToString();
			AMBannerLoc=PSBannerID;
			AMInterstitialLoc=PSInterstitialID;
			AndroidUnityIDLoc=PSUnityID;
			GooglePackageLoc=GooglePackage;
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds();
			InitializeChartboost ();
		}
			
	}

	private static string AMBannerLoc = null;
	private static void InitializeAdmobBanner ()
	{
		// Only an exact "Top" position puts the banner at the top; every other value places it at
		// the bottom.
		if(BannerPosLoc.Equals("Top"))
		{
			banner = new BannerView(AMBannerLoc,AdSize.SmartBanner, AdPosition.Top);
		}
		else
		{
			banner = new BannerView(AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}

		banner.LoadAd(createAdRequest ());
		banner.Show ();

		
		
	}

	public static void InitializeAdmobInterstitial ()
	{
		// Initialize an InterstitialAd.

		// Create an empty ad request.

		// Load the interstitial with the request.
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
		
	}

	/// <summary>
	/// Requires InitializeAdmobInterstitial to have run, since interstitial is only created there.
	/// </summary>
	public static void ShowAdmobInterstitial ()
	{
		interstitial.Show();
	}

	private static AdRequest createAdRequest ()
	{
		// Every request built here tags the app for child-directed treatment.
		return new AdRequest.Builder ().TagForChildDirectedTreatment(true).Build();
	}

	public static void VisibleAdmob ()
	{
		banner.Show ();
		
	}

	public static void HideAdmob ()
	{
		banner.Hide ();
	}

	public void InitializeUnityAds()
	{
		if (Advertisement.isSupported)
		{
				Advertisement.Initialize (AndroidUnityIDLoc);	
		}
		
	}

	public static void ShowUnityAd()
	{
		// With no Unity ad ready, the AdMob interstitial is shown instead.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial();
		}
		
	}



	void InitializeChartboost ()
	{
		// Caches a Chartboost interstitial at the default location so that ShowChartboost can
		// display it.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public static void ShowChartboost ()
	{
			Chartboost.showInterstitial (CBLocation.Default);
	}

	public static void RateUs()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			// Opens the store page for the package name copied in Start.
			Application.OpenURL ("market://details?id=" + GooglePackageLoc);
		}
	}

	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			// The account enum's name picks which publisher search to open; a name not listed here
			// opens nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher One");
			}
			else if(AccountNameLoc.Equals("GarleTec"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Two");
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Three");
			}
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Four");
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Five");
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Six");
			}
			else if(AccountNameLoc.Equals("RenbeBex"))
			{
				Application.OpenURL ("market://search?q=pub:Example Publisher Seven");
			}
		}
	}
}
