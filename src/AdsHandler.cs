using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class AdsHandler
{
	private static AdsHandler instance;
	public bool AdmobAdsFlag=true;
	public bool FirstTimeFlag;
	public string lcAdmobBanner;
	public string lcAdmobIntstl;
	public string lcAndroidUnityAds;
	public string lcIosUnityAds;
	public string lcLbAlert;
	
	public bool lcEnableTestMode; 

	private AdsHandler ()
	{
	}

	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return instance;
		}
	}

	public void InitializeAds ()
	{
		#if UNITY_ANDROID
		InitializeChartboost ();
		InitializeAdmobBanner ();
		InitializeAdmobInterstitial ();
		InitializeUnityAds ();
		#endif
	}

	private BannerView banner;
	public InterstitialAd interstitial;

	public void InitializeUnityAds ()
	{
		string lcUnityId=null;
		#if UNITY_ANDROID
		lcUnityId=lcAndroidUnityAds;
		#endif
		if (Advertisement.isSupported) {
			Advertisement.Initialize (lcUnityId);
		}
	}

	public void InitializeChartboost ()
	{
		// Will cache an interstitial that can be shown using Chartboost.showInterstitial(CBLocation.Default);
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public void ShowChartboost ()
	{
		// Shows an interstitial that was cached with the specified location
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public void InitializeAdmobBanner ()
	{
		#if UNITY_ANDROID
		// Create a smart banner at the top of the screen.
		this.banner = new BannerView (lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		// Load the banner with an empty ad request.
		this.banner.LoadAd (this.createAdRequest ());
	
		this.banner.Show ();
		#endif
	}

	public void InitializeAdmobInterstitial ()
	{
		#if UNITY_ANDROID
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd (lcAdmobIntstl);
		// Create an empty ad request.
		this.interstitial.LoadAd (this.createAdRequest ());
		#endif
	}

	public void ShowAdmobInterstitial ()
	{
		#if UNITY_ANDROID
		interstitial.Show ();
		#endif
	}


	// Create an empty ad request.
	private AdRequest createAdRequest ()
	{
		return new AdRequest.Builder ().Build ();
	}

	#if UNITY_ANDROID
	public void VisibleAdmob ()
	{
		this.banner.Show ();
	}

	public void HideAdmob ()
	{
		this.banner.Hide ();
	}

	public void ShowLeadboltAlert ()
	{
		AdController.initAdWithSectionId (lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}

	public void ShowUnityAd ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			ShowAdmobInterstitial ();
		}
	}

	public void RateUs ()
	{
	}

	public void LoadMoreFun ()
	{
	}
	#endif
}
