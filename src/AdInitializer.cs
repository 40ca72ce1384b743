using UnityEngine;

using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;
using System;

public class AdInitializer : MonoBehaviour
{
    private string FLURRY_API_ANDROID = "YOUR_FLURRY_API_KEY_ANDROID";
    private string FLURRY_API_IOS = "YOUR_FLURRY_API_KEY_IOS";
    private string UNITY_ADS = "YOUR_UNITY_ADS_GAME_ID";
    private string UNITY_PROJECT_ID = "YOUR_UNITY_PROJECT_ID";
    private string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    private string adUnitIdIntestetial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

    public static Brand ApplicationUploadBrand;
    public static InterstitialAd interstitial;
    public static BannerView bannerView;

    public static string MORE_APPS_URL_PELSALIA = "https://play.google.com/store/apps/developer?id=Example+Publisher";
    public static string MORE_APPS_URL_PELSALIA1 = "https://play.google.com/store/apps/developer?id=Sample%20Publisher&hl=en";
    public static string MORE_APPS_URL_PELSALIA4 = "https://play.google.com/store/apps/developer?id=Example+Publisher";
    public static string MORE_APPS_URL_PELSALIA3 = "https://play.google.com/store/apps/developer?id=Example+Publisher";
    public static string MORE_APPS_URL_PELSALIA2 = "https://play.google.com/store/apps/developer?id=Example+Publisher";
    public static string MORE_APPS_URL_PELSALIA5 = "https://play.google.com/store/apps/developer?id=Example+Publisher";

    public void CreateAndLoadInterstitial()
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitIdIntestetial);

        // Add Event Handlers
        interstitial.AdClosed += (sender, args) => { interstitial.Destroy(); }; // Close interstitial add
        interstitial.AdLoaded += (sender, args) => { interstitial.Show(); }; // Show interstitial when loaded
        // With no Chartboost or Unity Ads ad, stop here: ShowUnityAds would ask AdMob again without end.
        interstitial.AdFailedToLoad += (sender, args) => { if (Chartboost.hasInterstitial(CBLocation.Default) || Advertisement.isReady()) ShowChartboost(); else Chartboost.cacheInterstitial(CBLocation.Default); };



        // Load the interstitial with the request.
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


    private void CacheChartboost(CBLocation location){
        Debug.Log("I am Caching Chartboost");
        Chartboost.cacheInterstitial(location);
    }

    void InitializeIds()
    {
        FLURRY_API_ANDROID = PELSALIASettings.getFLURRY_API_ANDROID();
        FLURRY_API_IOS = PELSALIASettings.getFLURRY_API_IOS();
        Chartboost.cacheMoreApps(CBLocation.Default);
        Chartboost.cacheInPlay(CBLocation.Default);
        Chartboost.cacheInterstitial(CBLocation.Default);
        // Cache because First Time Loded was not showing interstitial
        Chartboost.didDismissInterstitial += CacheChartboost;
        Chartboost.didClickInterstitial += CacheChartboost;

        UNITY_ADS = PELSALIASettings.getUNITY_ADS_ANDROID();
        UNITY_PROJECT_ID = PELSALIASettings.getUNITY_PROJECT_ID_ANDROID();
        adUnitId = PELSALIASettings.getAD_UNIT_ID_ANDROID();
        adUnitIdIntestetial = PELSALIASettings.getAD_UNIT_ID_INTERSTETIAL_ANDROID();

        ApplicationUploadBrand = PELSALIASettings.getAPPLICATION_UPLOAD_BRAND_ANDROID();
    }

	public static AdInitializer intance;
    static bool initialized = false;
	// Use this for initialization
	void Start ()
	{
		intance = this;
        InitializeIds();

        if (!initialized) {
			
			try {
				initialized = true;
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
				Debug.Log ("Initializing Ads");
				Advertisement.Initialize (UNITY_ADS);

				Debug.Log ("Registring unity analytics with " + UNITY_PROJECT_ID);


				bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
				// Create an empty ad request.
				AdRequest request = new AdRequest.Builder().Build();

				// Load the banner with the request.
				bannerView.LoadAd(request);
				// Show the banner
				bannerView.Show();

			} catch (Exception e) {
				Debug.Log ("Error Initializing Ads");
			}
        }
    }
    void OnDestroy()
    {
        Chartboost.didDismissInterstitial -= CacheChartboost;
        Chartboost.didClickInterstitial -= CacheChartboost;
    }
    public static void ShowCBMoreApps()
    {
        Debug.Log("Showing Chartboost more apps");
        Chartboost.showMoreApps(CBLocation.Default);
    }
	public static void ShowChartboost()
	{
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else
        {
            // Cache for further try
            Chartboost.cacheInterstitial(CBLocation.Default);
            ShowUnityAds();
            
        }
	}

    public static void ShowChartboostRewardedVideo()
    {
        if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Chartboost.showRewardedVideo(CBLocation.Default);
        }
        else
        {
            // Cache for further try
            Chartboost.cacheRewardedVideo(CBLocation.Default);
            ShowUnityAds();
        }
    }

    public static void ShowBannerView()
    {
        try {
					#if UNITY_IOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                bannerView.Show();
            }
					#endif
					#if UNITY_ANDROID
					if (Application.platform == RuntimePlatform.Android)
					{
						bannerView.Show();
					}
					#endif
        }
        catch (Exception e)
        {
            Debug.Log("Exception Hiding Banner");
        }
    }

    public static void HideBannerView()
    {
        try{
			bannerView.Hide();
		}catch(Exception e){
			Debug.Log("Exception Hiding Banner");
		}
    }

    public void LogFlurryEvent(String e)
    {
        try
        {
		}catch(Exception e1){
			Debug.Log ("Loging Flurry");
		}
    }


    public static void ShowUnityAdIncentivized()
    {
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            var options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideoZone", options);
        }
    }

    public static void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    public static void ShowUnityAdIncentivized(System.Action<bool> onVideoPlayed)
    {
        if (Advertisement.isReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", new ShowOptions()
            {
                pause = true,
                resultCallback = (result) =>
                {
                    switch (result)
                    {
                        case ShowResult.Finished:
                            onVideoPlayed(true);
                            break;
                        case ShowResult.Failed:
                            onVideoPlayed(false);
                            break;
                        case ShowResult.Skipped:
                            onVideoPlayed(false);
                            break;
                    }
                }
            });
        }
        else
        {
            onVideoPlayed(false);
        }
    }

	public static void ShowUnityAds()
	{
		try {
			Debug.Log ("Trying To Show Unity Ads");
			if (Advertisement.isReady ()) {
				Debug.Log ("Showing Unity Ads");
				Advertisement.Show ();
			} 
            else {
                ShowAdmobIntestetial();
			}
		} catch (Exception e) {
			Debug.Log ("Loging Flurry");
		}

    }

    public void HideBannerViewNonStatic()
    {
        HideBannerView();
    }
    public void ShowBannerViewNonStatic()
    {
        ShowBannerView();
    }


    public static void ShowAdmobIntestetial()
    {
        intance.CreateAndLoadInterstitial();
    }

    public static void ShowGamePlayStartAdd()
    {
        int value = PlayerPrefs.GetInt("AdsGameStartEvenOdd");
        if (value == 0)
        {
            PlayerPrefs.SetInt("AdsGameStartEvenOdd", 1);
            ShowAdmobIntestetial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGameStartEvenOdd", 0);
        }
    }

    public static void ShowGamePausedAdd()
    {
        int value = PlayerPrefs.GetInt("AdsGamePauseEvenOdd");
        if (value == 0)
        {
            PlayerPrefs.SetInt("AdsGamePauseEvenOdd", 1);
            ShowAdmobIntestetial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGamePauseEvenOdd", 0);
        }
    }

    public static void ShowGameCompleteScreenAdd()
    {
        int value = PlayerPrefs.GetInt("AdsGameCompleteEvenOdd");
        if (value == 0)
        {
            PlayerPrefs.SetInt("AdsGameCompleteEvenOdd", 1);
            ShowAdmobIntestetial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGameCompleteEvenOdd", 0);
        }
    }

    public static void ShowGameFaillScreenAdd()
    {
        int value = PlayerPrefs.GetInt("AdsGameFailEvenOdd");
        if (value == 0)
        {
            PlayerPrefs.SetInt("AdsGameFailEvenOdd", 1);
            ShowAdmobIntestetial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGameFailEvenOdd", 0);
        }
    }

    public static void ShowBackToMainMenuScreenAdd()
    {
        ShowUnityAds();
    }

    // Non Static Function to call from Inspector

    public void ShowGamePlayStartAddNonStatic()
    {
        ShowGamePlayStartAdd();
    }

    public void ShowGamePausedAddNonStatic()
    {
        ShowGamePausedAdd();
    }

    public void ShowGameCompleteScreenAddNonStatic()
    {
        ShowGameCompleteScreenAdd();
    }

    public void ShowGameFaillScreenAddNonStatic()
    {
        ShowGameFaillScreenAdd();
    }

    public void ShowBackToMainMenuScreenAddNonStatic()
    {
        ShowBackToMainMenuScreenAdd();
    }


    public static void StartGamePlay()
    {
        HideBannerView();
    }




    public static void ShowRandomIntertetial()
    {
        

        try {
			int rand = UnityEngine.Random.Range (0, 10);
			if (rand < 5) {
				ShowAdmobIntestetial();
			} else {
				ShowChartboost();
			}
		} catch (Exception e) {
			Debug.Log ("Loging Flurry");
		}
    }
    public static void MoreAppsButtonPress()
    {
        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA1)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA1);
        }

        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA);
        }

        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA3)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA3);
        }

        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA4)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA4);
        }

        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA2)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA2);
        }

        if (AdInitializer.ApplicationUploadBrand == Brand.PELSALIA5)
        {
            Application.OpenURL(MORE_APPS_URL_PELSALIA5);
        }
    }
    public static void FBButtonClick()
    {
       
            Application.OpenURL("https://www.facebook.com/ExamplePublisherPage/");
        

    }
    public static void TwitterButtonClick()
    {
        
            Application.OpenURL("https://twitter.com/?lang=en");
        

    }
    public static void GPlusButtonClick()
    {
    }

    public static string GetbundleIdentifier()
    {
        return PELSALIASettings.getANDROID_PACKAGE();
    }
    public static string GetbundleVersion()
    {
        return PELSALIASettings.getBUNDLE_VERSION();
    }

    public static string GetproductName()
    {
        return PELSALIASettings.getNAME();
    }

    public static void RateUsButtonPress()
    {

				Application.OpenURL("https://play.google.com/store/apps/details?id=" + GetbundleIdentifier());

    }

    // Update is called once per frame
    void Update()
    {

    }
}
