/*
 * Runs a screen that trades rewarded video ads for credits. Start subscribes seven handlers to the
 * RewardBasedVideoAd instance and requests an ad. OnGUI draws two buttons: one plays the ad if it
 * has loaded, the other goes to scene 13. A completed reward adds a credit to the static counter
 * on SimpleFastControlsDemo_Character and also loads scene 13. OnDestroy detaches the same
 * handlers that Start attached.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using System;
public class video : MonoBehaviour {
	private RewardBasedVideoAd videoView;

	public event EventHandler<EventArgs> OnAdLoaded;

	public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

	public event EventHandler<EventArgs> OnAdOpening;

	public event EventHandler<EventArgs> OnAdStarted;

	public event EventHandler<EventArgs> OnAdClosed;

	public event EventHandler<Reward> OnAdRewarded;

	public event EventHandler<EventArgs> OnAdLeavingApplication;

	// Use this for initialization
	void Start () {
		videoView = RewardBasedVideoAd.Instance;

		videoView.OnAdClosed += HandleRewardAdClosing;
		videoView.OnAdFailedToLoad += HandleRewardAdFailedToLoad;
		videoView.OnAdLeavingApplication += HandleOnAdLeavingApplication;
		videoView.OnAdLoaded += HandleRewardAdLoaded;
		videoView.OnAdOpening += HandleRewardAdOpened;
		videoView.OnAdRewarded += HandleOnAdRewarded;
		videoView.OnAdStarted += HandleRewardStarted;
		// The load is requested only after every handler is attached, so the loaded or
		// failed-to-load result of this first request reaches the handlers.
		LoadRewardBasedAD ();
	}

	// The shared instance outlives this scene, so the handlers leave with it.
	void OnDestroy () {
		videoView.OnAdClosed -= HandleRewardAdClosing;
		videoView.OnAdFailedToLoad -= HandleRewardAdFailedToLoad;
		videoView.OnAdLeavingApplication -= HandleOnAdLeavingApplication;
		videoView.OnAdLoaded -= HandleRewardAdLoaded;
		videoView.OnAdOpening -= HandleRewardAdOpened;
		videoView.OnAdRewarded -= HandleOnAdRewarded;
		videoView.OnAdStarted -= HandleRewardStarted;
	}
	
	// Update is called once per frame
	void Update () {

           
	
	}
	void OnGUI()
	{
		GUI.contentColor = Color.yellow;

	
		GUI.contentColor = Color.cyan;

		// The position scales with the screen but the size stays fixed at 200 by 100; on a 1080 by
		// 1920 screen this button sits at x 108, y 384.
		if (GUI.Button (new Rect (Screen.width / 10,  Screen.height / 5, 200, 100), "1 Credito x AD")) {

			ShowRewardBasedAd ();
		}

		// This button shares the x of the button above it, but its y is a tenth of the height plus
		// 400; at 1920 high that is 592.
		if (GUI.Button (new Rect (Screen.width/10 , Screen.height/10 + 400, 200, 100), "Salir")) {
			SceneManager.LoadScene (13);
		}
	}

	private void LoadRewardBasedAD()
	{
		string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
		videoView.LoadAd(new AdRequest.Builder().Build(), adUnitId);
	}

	private AdRequest createAdRequest(){
		return new AdRequest.Builder()
			.AddKeyword("game")
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}

	private void ShowRewardBasedAd()
	{
		// When no ad has loaded, the press only logs a message and the request is not repeated
		// here.
		if (videoView.IsLoaded() ) {
			videoView.Show ();
			} 
			else {
				print ("VideoReward is not ready yet.");



			}
	}


	public void HandleRewardAdLoaded(object sender, EventArgs args)
	{
		print("HandleRewardAdLoaded event received.");
	}

	public void HandleRewardAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleRewardAdFailedToLoad event received with message: " + args.Message);
	}

	public void HandleRewardAdOpened(object sender, EventArgs args)
	{
		print ("HandleRewardAdOpened event received");
	}

	void HandleRewardStarted(object sender, EventArgs args)
	{
		print ("HandleRewardAdClosing event received");
	}

	/// <summary>
	/// Closing without the reward leaves credits unchanged and stays on this screen; the next ad
	/// loads for another try.
	/// </summary>
	void HandleRewardAdClosing(object sender, EventArgs args)
	{
		print ("HandleRewardAdClosing event received");
		LoadRewardBasedAD ();
	}

	public void HandleOnAdRewarded(object sender, Reward args)
	{
		print (
			string.Format ("you just got {0} {1}! ",
				args.Amount,
				args.Type));
		// Credits rise by exactly one, whatever Amount the reward reports.
		SimpleFastControlsDemo_Character.creditos++;
		SceneManager.LoadScene (13);
	}
	public void HandleOnAdLeavingApplication(object sender, EventArgs args)
	{
		print ("HandleRewardAdlLeftApplication event received");

	}

}
