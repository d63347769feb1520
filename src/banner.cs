using UnityEngine;
using System;
using GoogleMobileAds.Api;

/// <summary>
/// Banner ad of the menus: crear requests and shows it, Destruir removes it when the menu goes.
/// </summary>
public class banner : MonoBehaviour {

	private BannerView bannerView;

	public void crear(){
		RequestBanner();
	}

	public void Destruir(){
		bannerView.Destroy();
	}

   /// <summary>
   /// Builds the BannerView at the bottom of the screen, registers the handlers, loads and shows it.
   /// </summary>
   private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        this.bannerView.OnAdLoaded += HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        this.bannerView.LoadAd(new AdRequest.Builder().Build());
        this.bannerView.Show();
    }

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }
}
