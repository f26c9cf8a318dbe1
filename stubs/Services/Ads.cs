// Stand-in for the ads SDKs (GoogleMobileAds.Api and UnityEngine.Advertisements). No ad network
// is reached: an interstitial loads at once, showing it prints it, and a shown or destroyed one is
// spent. The rewarded video raises its events in the SDK's order: loaded on the frame after LoadAd,
// as a network answers later; opening, started, rewarded and closed on Show. Unity Ads is ready
// from the frame after Initialize and Show answers Finished.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		readonly string unitId;
		bool loaded;

		/// <summary>How many interstitials were shown in this run.</summary>
		public static int ShownCount;

		public InterstitialAd (string unitId) { this.unitId = unitId; }

		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Destroy () { loaded = false; }

		public void Show ()
		{
			loaded = false;
			ShownCount++;
			Debug.Log ("Interstitial ad shown: " + unitId);
		}
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd ();
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd (AdRequest request, string unitId)
		{
			Engine.Later (() => {
				loaded = true;
				if (OnAdLoaded != null) OnAdLoaded (this, EventArgs.Empty);
			});
		}

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			loaded = false;
			Debug.Log ("Rewarded video shown");
			if (OnAdOpening != null) OnAdOpening (this, EventArgs.Empty);
			if (OnAdStarted != null) OnAdStarted (this, EventArgs.Empty);
			if (OnAdRewarded != null) OnAdRewarded (this, new Reward { Type = "reward", Amount = 1 });
			if (OnAdClosed != null) OnAdClosed (this, EventArgs.Empty);
		}
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId)
		{
			initialized = false;
			Engine.Later (() => initialized = true);
		}

		public static bool IsReady () { return initialized; }

		public static void Show (string placementId, ShowOptions options)
		{
			Debug.Log ("Unity Ads video shown");
			if (options != null && options.resultCallback != null) options.resultCallback (ShowResult.Finished);
		}
	}
}
