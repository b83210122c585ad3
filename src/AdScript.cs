/*
 * Loads a bottom banner, unless ads were removed, and an interstitial when the object starts,
 * keeping both in static fields shared by every instance. Other code calls the static show method,
 * which allows one interstitial per 30 seconds and stores an action code; when the ad closes, that
 * action runs once and the next interstitial is loaded.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class AdScript : MonoBehaviour
{

    private static float lastInterstitialShownAt = 0f;
    public static int SHOW_SETTINGS_ON_MAIN_SCREEN = 101;

    public static int NONE = 100;

    private static int post_ad_action;
    private static BannerView bannerView;
    private static InterstitialAd interstitial;
    public GameObject controllerObject;
    void Start()
    {
        Debug.Log("******START AD");
        // A banner left in the static field by an earlier instance is hidden before a new one
        // replaces the reference.
        if (bannerView != null)
        {
            bannerView.Hide();
        }
        RequestBanner();
        RequestInterstitial();
    }

    void Update()
    {

    }
    ///requests a connection to the ad provider
    /// to get in the cue, this does not result in the actual ad being loaded by itself
    private void RequestInterstitial()
    {
        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // The close handler is bound to this instance, so the post-ad action and the reload run
        // through the object that made the request.
        interstitial.OnAdClosed += (sender, args) =>
        {
            Debug.Log("Ad Closed ...");
            onInterstitialClosed();
        };
        interstitial.LoadAd(request);
    }

    private void RequestBanner()
    {
        if (SpeedometerDaemonScript.adsremoved)
        {
            return;
        }
        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }


    public static void showIntersitital(int PostAdAction)
    {
        Debug.Log("***AD***"+lastInterstitialShownAt+",,,"+Time.time);
        // lastInterstitialShownAt starts at 0, so calls in the first 30 seconds of play are
        // skipped; after an attempt at 20 s, a call at 45 s gives 25 < 30 and returns.
        if ((Time.time - lastInterstitialShownAt) < 30f) //every 30 secs we will show the next one, otherwise it shows way too often
        {
            Debug.Log("*****TOO SOON FOR INTERSTITIAL, not calling.");
            return;
        }
        // Recorded before the load check, so an attempt with no loaded ad also starts a new
        // 30-second wait.
        lastInterstitialShownAt = Time.time;
        if (interstitial.IsLoaded())
        {
            setPostIntersititalAction(PostAdAction);
            interstitial.Show();
            Debug.Log("*****Interstitial Ad Shown");
        }
        else
            Debug.Log("*****Ad not loaded");
    }



    public void onInterstitialClosed()
    {
        if (post_ad_action == SHOW_SETTINGS_ON_MAIN_SCREEN)
        {
            UIScript.instance.showSettings();
        }
        // Resetting to NONE makes the stored action run once per shown ad.
        post_ad_action = NONE;
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


    public static void setPostIntersititalAction(int action)
    {
        post_ad_action = action;
    }


    public static void destroyBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

    }

    public static void destroyInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
    }
}
