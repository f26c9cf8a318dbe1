/*
 * Manages the shop's ads: an AdMob interstitial gated by a running timer and a stored flag, and a
 * rewarded video from either AdMob or Unity Ads. AdTyps records which video source is ready: 0
 * none, 1 AdMob, 2 Unity Ads. The AdMob load handler and Update set it and switch the movie button
 * to On. The close, fail, reward and result paths put it back to 0 and the button to Off. A
 * finished video from either source waits AdTSettingtime seconds, then calls the shop's
 * MovieAdOnEvent.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using System;

public class ShopAdMobManager : MonoBehaviour {
	public ShopPage ShopPageClass;

    private InterstitialAd interstitialAd;
	
	private RewardBasedVideoAd rewardBasedVideo;
	
	public Material MovieBtnImage;
	public Texture On;
	public Texture Off;
	
	public int AdTyps;
	public float AdTSettingtime;
	public float AdTime;

	private ShowOptions _showOptions = new ShowOptions();

	public void Start()
	{	
		// This class writes the stored AdTime only as 0, when an interstitial is shown.
		AdTime = PlayerPrefs.GetFloat("AdTime");
		
		MovieBtnImage.mainTexture = Off;
		
		RequestInterstitialAd();
		
		// Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
			
        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
		// Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
		// Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		// Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
			
		this.RequestRewardBasedVideo();
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		
		// Unity Ads results reach OnAdsShowResultCallBack through these options, which are passed
		// to Advertisement.Show.
		_showOptions.resultCallback = OnAdsShowResultCallBack;
		
		if (! Advertisement.IsReady())
			return;
	}
	private IEnumerator GameStartFaidIn(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		interstitialAd.Show();
		
		ShowRewardBasedVideo();
	}
	private void RequestRewardBasedVideo()
	{
		AdRequest request = new AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd(request, "YOUR_REWARDED_VIDEO_AD_UNIT_ID");
	}
	
    private void RequestInterstitialAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
		// The previous interstitial is released before a new one takes its place.
		if (interstitialAd != null) interstitialAd.Destroy();
		interstitialAd = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        interstitialAd.LoadAd(request);
    }
	public void ShowInterstitialAd()
	{
		// All three must hold: the ad is loaded, more than 35 seconds are counted, and ShowAd is
		// stored as 0.
		if (interstitialAd.IsLoaded() && AdTime > 35f && PlayerPrefs.GetInt("ShowAd") == 0)
		{
			AdTime = 0;
			PlayerPrefs.SetFloat("AdTime",0);
			interstitialAd.Show();
		}
		
		// This runs on every call, shown or not, so the current interstitial is destroyed and a
		// fresh one is loaded each time.
		RequestInterstitialAd();
	}
	
	public void ShowRewardBasedVideo()
	{
		if(AdTyps == 1)
		{
			if (this.rewardBasedVideo.IsLoaded()) 
			{
		        this.rewardBasedVideo.Show();
		    }
		}
		else if(AdTyps == 2)
		{
			Advertisement.Show (null, _showOptions);
		}
	}
	
	#region AdMob
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
		// The slot is taken only when free, so a Unity Ads claim (2) is kept.
		if(AdTyps == 0)
		{
			AdTyps = 1;
			MovieBtnImage.mainTexture = On;
		}
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
		if(AdTyps == 1)
		{
			AdTyps = 0;
		}
		
		MovieBtnImage.mainTexture = Off;
		
		// Requests again right after a failure, so loading is retried.
		RequestRewardBasedVideo();
        print("HandleRewardBasedVideoFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
		if(AdTyps == 1)
		{
			AdTyps = 0;
		}
		
		MovieBtnImage.mainTexture = Off;
		
		this.RequestRewardBasedVideo();
        print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("HandleRewardBasedVideoRewarded event received for "
                    + amount.ToString() + " " + type);
		
		// The reward is granted through VideoStart and the next video is requested. AdTyps returns
		// to 0 so Update or the next load can claim the slot.
		StartCoroutine(VideoStart());
		this.RequestRewardBasedVideo();
		
		AdTyps = 0;
		MovieBtnImage.mainTexture = Off;
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
	
	 /// <summary>
	 /// The rewarded-video object is a shared singleton, so the handlers are detached to stop it
	 /// calling this destroyed component.
	 /// </summary>
	 private void OnDestroy()
        {	
            rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
        }
		#endregion

	#region Movie
    private void OnAdsShowResultCallBack (ShowResult result) {
        
        // Only Finished grants the reward; skipped or failed results just reset the slot and
        // button.
        if (result == ShowResult.Finished)
		{
			StartCoroutine(VideoStart());
			AdTyps = 0;
			MovieBtnImage.mainTexture = Off;
		}
        else
		{
			AdTyps = 0;
			MovieBtnImage.mainTexture = Off;
		}
    }
	private IEnumerator VideoStart()
	{
		yield return new WaitForSeconds(AdTSettingtime);
		
		ShopPage.ShopPageClass.MovieAdOnEvent();
	}
	#endregion

	public void Update()
	{
		// Checked every frame. A ready Unity Ads takes the slot only if it is empty, but the
		// button turns On either way.
		if (Advertisement.IsReady())
		{
			if(AdTyps == 0)
			{
				AdTyps = 2;
			}
			MovieBtnImage.mainTexture = On;
		}
		
		
		// The counter stops growing once it reaches 60, which is past the 35-second threshold in
		// ShowInterstitialAd.
		if(AdTime < 60)
		{
			AdTime = AdTime + Time.deltaTime;
		}
	}
}
