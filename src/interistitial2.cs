/*
 * Requests and shows a Google Mobile Ads interstitial. crear builds a new InterstitialAd, hooks
 * its loaded, failed, opening, closed and leaving-application events to handlers that only print
 * to the console, and starts loading it with a request that carries targeting options. mostrar or
 * ShowInterstitial then display the ad. The interstitial field is set only in RequestInterstitial,
 * so crear must run before either show method, or they dereference null.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class interistitial2 : MonoBehaviour {

	public GameObject puntaje;

	 private BannerView bannerView;
	 /// <summary>
	 /// Null until crear runs; each crear call replaces it with a fresh instance.
	 /// </summary>
	 private InterstitialAd interstitial;



	/// <summary>
	/// Shows the ad without checking whether loading has finished; ShowInterstitial is the variant
	/// that checks IsLoaded first.
	/// </summary>
	public void mostrar(){
		interstitial.Show();
	} 
	
	public void crear(){
		RequestInterstitial();
	}

   private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);
        // Register for ad events.
        this.interstitial.OnAdLoaded += HandleInterstitialLoaded;
        this.interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        this.interstitial.OnAdOpening += HandleInterstitialOpened;
        this.interstitial.OnAdClosed += HandleInterstitialClosed;
        this.interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        this.interstitial.LoadAd(createAdRequest());
    }
    /// <summary>
    /// Builds the targeting request passed to LoadAd: a "game" keyword, gender and birthday hints,
    /// a not-child-directed tag, and a background color extra given as a hex string.
    /// </summary>
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .AddKeyword("game")
                .SetGender(Gender.Male)
                .SetBirthday(new DateTime(1985, 1, 1))
                .TagForChildDirectedTreatment(false)
                .AddExtra("color_bg", "9B30FF")
                .Build();
    }

    public void ShowInterstitial()
    {
        // When the ad is still loading or has failed to load, this prints a message and returns,
        // so a caller can try again later.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }

 public void ShowBanner()
    {
        bannerView.Show();
    }

    public void HideBanner()
    {
        bannerView.Hide();
    }

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // args.Message carries the SDK's failure text. Nothing here retries the load, so crear has
        // to be called again to get a new ad.
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion
	
}
