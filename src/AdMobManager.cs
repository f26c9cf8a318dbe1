/*
 * Shows interstitial ads during play, gated by a stored ShowAd flag and by the game manager's
 * AdTime counter. Start loads the first ad. Each show requests a replacement at once and sets the
 * game to half speed, and a coroutine restores normal speed afterwards. ShowInterstitialAd_ReSet
 * skips both gates and the timer reset.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds.Api;
using System;


public class AdMobManager : MonoBehaviour {

	public GameManager manager;
	
    private InterstitialAd interstitialAd;

    public void Start()
    {	
		RequestInterstitialAd();
	}
    private void RequestInterstitialAd()
    {
        AdRequest request = new AdRequest.Builder().Build();
		// An interstitial shows once; the shown one is released before the next is loaded.
		if (interstitialAd != null) interstitialAd.Destroy();
		interstitialAd = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        interstitialAd.LoadAd(request);
    }
	public void ShowInterstitialAd()
	{
		if(PlayerPrefs.GetInt("ShowAd") == 0)
		{
			if(manager.AdTime > 35f)
			{
				if (interstitialAd.IsLoaded())
				{
					interstitialAd.Show();
					RequestInterstitialAd();
					
					manager.AdTime = 0;
					PlayerPrefs.SetFloat("AdTime" , 0);
					
					// RandomRange(0,3) returns 0, 1 or 2, so PigDogAdEvent runs only on 2, about
					// one show in three.
					int AdRandomShow = UnityEngine.Random.RandomRange(0,3);
					if(AdRandomShow >= 2)
					{
						manager.PigDogSystemClass.PigDogAdEvent();
					}
					StartCoroutine(TimeContorl(1f));
					Time.timeScale = 0.5f;
				}
			}
		}
	}
	IEnumerator TimeContorl(float waitTime)
	{
		// WaitForSeconds counts scaled time, so at the 0.5 scale set by the caller this one second
		// lasts about two real seconds.
		yield return new WaitForSeconds(waitTime);
		Time.timeScale = 1;
	}
	public void ShowInterstitialAd_ReSet()
	{
		if (interstitialAd.IsLoaded())
		{
			interstitialAd.Show();
			RequestInterstitialAd();
			
			StartCoroutine(TimeContorl(1f));
			Time.timeScale = 0.5f;
		}
	}
}
