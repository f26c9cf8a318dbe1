/*
 * Checks the main page. Each test reaches it through Play.ToMainPage, sets PlayerPrefs or platform
 * values, and restarts with Play.Restart when a start-up path is tested. It then taps buttons
 * through Host and reads PlayerPrefs, texts, clips and sounds. Panels count as shown when OnScreen
 * finds them near the middle of the view.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MainPageTests
{
	/// <summary>
	/// A panel counts as shown when its centre lies within 5 world units of y = 0, and as hidden
	/// once moved further up or down.
	/// </summary>
	static bool OnScreen (string name) { return Math.Abs (Engine.Find (name).transform.position.y) < 5; }

	static Animation Clips (string name) { return Engine.Find (name).GetComponent<Animation> (); }

	[Fact]
	public void NormalSavesTheModeShowsTheStageCountAndLoadsTheGame ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("NormalModeStage", 7);
		Host.Tap ("Button_Normal");
		// Normal mode is stored as ModeSetting 0 with 50 stages to the ending; Halloween, below,
		// stores 2 and 20.
		Assert.Equal (0, PlayerPrefs.GetInt ("ModeSetting"));
		Assert.Equal (50, PlayerPrefs.GetInt ("EndingCount"));
		Host.Wait (0.6f);
		// Saved stage 7 shows as "07", padded to two digits.
		Assert.Equal ("07", Host.Texts () ["StageCountText"]);
		Assert.Equal ("/ 50", Host.Texts () ["MaxStageCountText"]);
		Assert.Contains ("FaidOut", Clips ("FaidInOutImage").Played);
		Assert.True (Host.WaitFor ("InGame", 1));
	}

	[Fact]
	public void HardStaysLockedUntilNormalModeWasClearedAndHalloweenCountsTwenty ()
	{
		Play.ToMainPage ();
		Host.Tap ("Button_Hard");
		// Without NormalGameClear the hard tap leads nowhere: 1.2 s later the scene is still the
		// main page.
		Host.Wait (1.2f);
		Assert.Equal ("2.MainPage", Host.Scene);
		PlayerPrefs.SetInt ("NormalGameClear", 1);
		Play.Restart ();
		Host.Tap ("Button_Hard");
		Assert.Equal (1, PlayerPrefs.GetInt ("ModeSetting"));
		Play.Restart ();
		Host.Tap ("Button_Halloween");
		Assert.Equal (2, PlayerPrefs.GetInt ("ModeSetting"));
		Assert.Equal (20, PlayerPrefs.GetInt ("EndingCount"));
	}

	[Fact]
	public void RecordButtonShowsThatModesSavedBestRun ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("NormalGameClear", 1);
		PlayerPrefs.SetFloat ("Save_NormalModePlayTime", 3719.6f);
		PlayerPrefs.SetInt ("Save_NormalModePipeIn", 12);
		PlayerPrefs.SetInt ("Save_NormalModeHomeIn", 3);
		PlayerPrefs.SetInt ("Save_NormalModeBoom", 4);
		PlayerPrefs.SetInt ("Save_NormalModeFly", 2);
		Play.Restart ();
		Assert.False (OnScreen ("RecordUi"));
		// The object named "0" is one of the main page play objects, which the pop-in test lists
		// as "0", "1" and "2". Tapping it opens the record panel.
		Host.Tap ("0");
		Assert.True (OnScreen ("RecordUi"));
		// 3719.6 s is 1 h 1 min 59.6 s, shown rounded as "01 : 02 : 00".
		Assert.Equal ("01 : 02 : 00", Host.Texts () ["PlayTime"]);
		Assert.Equal (new[] { "12", "3", "4", "2" }, new[] { "PipeIn", "HomeIn", "BoomItem", "FlyItem" }.Select (n => Host.Texts () [n]));
		Host.Tap ("Button_RecordBack");
		Assert.False (OnScreen ("RecordUi"));
	}

	[Fact]
	public void OptionsToggleSoundAndMascotAndAreRestoredOnTheNextStart ()
	{
		Play.ToMainPage ();
		Host.Tap ("Button_Option");
		Assert.True (OnScreen ("OptionUi"));
		Host.Tap ("Button_Sound");
		Host.Tap ("Button_PigDog");
		// Turning sound off pauses AudioListener and sets its volume to 0; both the sound and the
		// mascot settings come back after the restart.
		Assert.True (AudioListener.pause);
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Engine.Find ("SoundX").GetComponent<Renderer> ().enabled);
		Assert.True (Engine.Find ("PigDogX").GetComponent<Renderer> ().enabled);
		Host.Tap ("Button_OptionBack");
		Assert.False (OnScreen ("OptionUi"));
		Host.Tap ("Button_Creater");
		Assert.True (OnScreen ("CreaterUi"));
		Host.Tap ("Button_CreaterBack");
		Assert.False (OnScreen ("CreaterUi"));

		Play.Restart ();
		Assert.True (AudioListener.pause);
		Assert.True (Engine.Find ("PigDogX").GetComponent<Renderer> ().enabled);
		Host.Tap ("Button_Sound");
		Assert.False (AudioListener.pause);
		Assert.False (Engine.Find ("SoundX").GetComponent<Renderer> ().enabled);
	}

	[Fact]
	public void TheThirdResetTapResetsNormalProgress ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("NormalModeStage", 7);
		PlayerPrefs.SetInt ("MaxNormalModeStage", 9);
		PlayerPrefs.SetInt ("Normal_First_1Stage", 1);
		Host.Tap ("Button_ReSet");
		Host.Tap ("Button_ReSet");
		// Two taps change nothing. The third resets the current and best stage to 1 and clears the
		// first-stage flag.
		Assert.Equal (7, PlayerPrefs.GetInt ("NormalModeStage"));
		Host.Tap ("Button_ReSet");
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalModeStage"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaxNormalModeStage"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Normal_First_1Stage"));
	}

	[Fact]
	public void BackKeyShowsAndHidesTheExitPromptWhoseButtonsQuitOrClose ()
	{
		Play.ToMainPage ();
		Host.Back ();
		Assert.True (OnScreen ("ExitUi"));
		Assert.Equal ("Do you want to quit?", Host.Texts () ["ExitText"]);
		Host.Back ();
		Assert.False (OnScreen ("ExitUi"));
		Host.Back ();
		Host.Tap ("Button_X");
		Assert.False (OnScreen ("ExitUi"));
		Host.Back ();
		Host.Tap ("Button_O");
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void FirstStartOfADayGrantsTheNextGiftOnce ()
	{
		Play.ToMainPage ();
		// The first start of the day ends with 8 booms; a second start on the same day leaves
		// booms at 8 and fly at 4.
		Assert.Equal (8, PlayerPrefs.GetInt ("ItemBoom"));
		Assert.True (OnScreen ("DayGiftUi"));
		Host.Wait (0.6f);
		Assert.True (Engine.Find ("DayGiftEff").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Contains ("DayGiftItemGet", Clips ("DayGiftItem0").Played);
		Host.Tap ("Button_DayGiftBack");
		Assert.False (OnScreen ("DayGiftUi"));

		Play.Restart ();
		Assert.Equal (8, PlayerPrefs.GetInt ("ItemBoom"));
		Assert.Equal (4, PlayerPrefs.GetInt ("ItemFly"));
		Assert.False (OnScreen ("DayGiftUi"));

		// Storing last year in yyyyset makes the saved date older than today, so the next start
		// grants the next gift. Fly goes from 4 to 7 and DayGiftCount reaches 2.
		PlayerPrefs.SetString ("yyyyset", (DateTime.Now.Year - 1).ToString ());
		Play.Restart ();
		Assert.Equal (7, PlayerPrefs.GetInt ("ItemFly"));
		// The first gift box gets a lower red emission than the third, which is at 1.
		Assert.Equal (0.3137255f, Engine.Find ("BoxBack0").GetComponent<Renderer> ().material.GetColor ("_EmisColor").r);
		Assert.Equal (1f, Engine.Find ("BoxBack2").GetComponent<Renderer> ().material.GetColor ("_EmisColor").r);
		Assert.Equal (2, PlayerPrefs.GetInt ("DayGiftCount"));
	}

	[Fact]
	public void EveryFourthStartShowsTheDownloadedBannerAndTheReviewPromptWaitsForItsLink ()
	{
		string banner = Path.Combine (Path.GetTempPath (), "test-banner.png");
		// A 120 by 40 PNG written to the temp folder is served by file URI through
		// CROSSMARKETING_URL, so the banner's texture width can be checked. The finally block
		// clears the variable for later tests.
		File.WriteAllBytes (banner, new Texture2D (120, 40).EncodeToPNG ());
		Play.ToMainPage ();
		Environment.SetEnvironmentVariable ("CROSSMARKETING_URL", new Uri (banner).AbsoluteUri);
		try {
			Play.Restart ();
			Play.Restart ();
			Assert.False (OnScreen ("CrossMarketing"));
			// Two restarts show no banner; the third does.
			Play.Restart ();
			Assert.True (OnScreen ("CrossMarketing"));
			Assert.Equal (120, Engine.Find ("CrossMarketingButton").GetComponent<Renderer> ().material.mainTexture.width);
			Assert.Equal (0, PlayerPrefs.GetInt ("CrossMarketing"));
			Host.Tap ("CrossMarketingBack");
			Assert.False (OnScreen ("CrossMarketing"));
		} finally {
			Environment.SetEnvironmentVariable ("CROSSMARKETING_URL", null);
		}

		PlayerPrefs.SetInt ("NormalModeStage", 10);
		PlayerPrefs.SetInt ("CrossMarketing", 2);
		// With stage 10 saved and CrossMarketing at 2 the review prompt shows. Once it has been
		// answered, setting the counter to 2 again no longer brings it up.
		Play.Restart ();
		Assert.True (OnScreen ("ReviewPopUp"));
		Host.Tap ("Button_ReviewPopUp");
		Assert.False (OnScreen ("ReviewPopUp"));
		PlayerPrefs.SetInt ("CrossMarketing", 2);
		Play.Restart ();
		Assert.False (OnScreen ("ReviewPopUp"));

		// CrossMarketing 1 shows the item ad instead, whose button opens the shop.
		PlayerPrefs.SetInt ("CrossMarketing", 1);
		Play.Restart ();
		Assert.True (OnScreen ("ItemMarketing"));
		Host.Tap ("ItemMarketingButton");
		Assert.True (Host.WaitFor ("3.ShopPage", 1.5f));
	}

	[Fact]
	public void LinkButtonsOpenTheirAddresses ()
	{
		Play.ToMainPage ();
		foreach (string b in new[] { "Button_Facebook", "Button_Twitter", "Button_Review", "CrossMarketingButton" }) Host.Tap (b);
		Assert.Equal (new[] { "https://social.example/studio-page", "https://microblog.example/studio-account",
			"http://links.example/review", "http://links.example/cross-marketing" }, Application.OpenedUrls);
		// Tapping the review link sets ReviewPop to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("ReviewPop"));
	}

	[Fact]
	public void ShareWritesAPresetPictureAsPngAndHandsItToTheShareSheet ()
	{
		Play.ToMainPage ();
		NativeShare.Shared.Clear ();
		Host.Tap ("Button_Share");
		string file = Path.Combine (Application.temporaryCachePath, "shared img.png");
		byte[] png = File.ReadAllBytes (file);
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, png.Take (4));
		// Byte 19 is the last byte of the image width in the PNG header. The picture's width must
		// therefore end in one of the listed values.
		Assert.Contains (png [19], new byte[] { 64, 48, 32 });
		Assert.Equal (file + " | #GarbageDay", Assert.Single (NativeShare.Shared));
	}

	[Fact]
	public void LeaderboardAndAchievementsOpenWhenSignedInElseSignInStarts ()
	{
		Play.ToMainPage ();
		Host.Tap ("Button_Ranking");
		Host.Tap ("Button_Trophy");
		Assert.Contains ("Leaderboard screen shown", Debug.Printed);
		Assert.Contains ("Achievements screen shown", Debug.Printed);
		Debug.Printed.Clear ();
		// With the user signed out, the ranking button starts sign-in instead of opening the
		// leaderboard.
		Social.localUser.authenticated = false;
		Host.Tap ("Button_Ranking");
		Assert.DoesNotContain ("Leaderboard screen shown", Debug.Printed);
		Assert.Contains ("Sign-in: signed in", Debug.Printed);
	}

	[Fact]
	public void NoAdsPurchaseGrantsNothingUnpaidAndTurnsAdsOffWhenPaid ()
	{
		Play.ToMainPage ();
		Host.Tap ("Button_Noads");
		// An unpaid request still goes out for ProductId_1 but leaves ShowAd at 0; PayNextPurchase
		// lets the next request succeed.
		Assert.Equal (InAppSystem.ProductId_1, StandInStore.Requested.Last ());
		Assert.Equal (0, PlayerPrefs.GetInt ("ShowAd"));
		StandInStore.PayNextPurchase ();
		Host.Tap ("Button_Noads");
		Assert.Equal (1, PlayerPrefs.GetInt ("ShowAd"));
		GameObject button = Engine.Find ("Button_Noads");
		// Once paid, the button is disabled, swaps to the NoAdsOff material and gets a NoAdsEffect
		// child.
		Assert.False (button.GetComponent<Collider> ().enabled);
		Assert.Equal ("NoAdsOff", button.GetComponent<Renderer> ().material.name);
		Assert.Contains (Engine.Objects, o => o.name == "NoAdsEffect" && o.transform.parent == button.transform);

		Assert.False (Engine.Find ("Button_Reshop").GetComponent<Collider> ().enabled);
		// Restore purchases is disabled on the default platform. After switching to iPhone and
		// reloading the scene, the button starts a restore.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Engine.LoadScene ("2.MainPage");
		Host.Wait (1);
		Host.Tap ("Button_Reshop");
		Assert.Contains ("RestorePurchases started ...", Debug.Printed);
	}

	[Fact]
	public void ButtonsPopInWithRisingPitchAndPropsFallInTurnsOffTheCan ()
	{
		// A fixed seed keeps the scene's random draws repeatable.
		Play.ToMainPage (seed: 8);
		Assert.Equal (1.5f, Engine.Find ("Button_Normal").transform.localScale.x);
		AudioSource pop = Engine.Find ("Main1Sound1").GetComponent<AudioSource> ();
		Assert.Equal (3, pop.PlayCount);
		// Three pops have played and the pitch ended at 1.3, so it rises with each button.
		Assert.Equal (1.3f, pop.pitch);
		Host.Wait (0.5f);
		Assert.Equal (new[] { "0", "1", "2" }, Engine.Objects.Where (o => o.GetComponent<MainPagePlayObject> () != null).Select (o => o.name));
		// Thirty seconds give the props time to set off the creation sound, the can and the touch
		// effects at least the counted number of times.
		Host.Wait (30);
		Assert.True (Engine.Find ("MainCreat").GetComponent<AudioSource> ().PlayCount >= 6);
		Assert.True (Engine.Find ("CanSound").GetComponent<AudioSource> ().PlayCount >= 1);
		Assert.True (Engine.Find ("TouchEff0").GetComponent<ParticleSystem> ().PlayCount
			+ Engine.Find ("TouchEff1").GetComponent<ParticleSystem> ().PlayCount + Engine.Find ("TouchEff2").GetComponent<ParticleSystem> ().PlayCount >= 1);

		// A pointer far to the right of the screen moves the finger hint past x = 6.5.
		Input.mousePosition = new Vector3 (1700, 900, 0);
		Host.Wait (1);
		Assert.True (Engine.Find ("FingerTouch").transform.position.x > 6.5f);
	}

	[Fact]
	public void TextsAndLogoFollowTheLanguageAndTheLayoutTheScreen ()
	{
		Play.ToMainPage ();
		Transform logo = Engine.Find ("MainLogo").transform, normal = Engine.Find ("Button_Normal").transform;
		// The logo's bottom edge sits above the normal button's top edge, each edge taken as
		// position plus or minus half its world scale.
		Assert.True (logo.position.y - logo.lossyScale.y / 2 > normal.position.y + normal.lossyScale.y / 2);
		Assert.Equal (0.5f, logo.parent.localScale.x);
		Assert.Equal ("Logo_English", Engine.Find ("MainLogo").GetComponent<Renderer> ().material.name);
		Assert.Equal ("NORMAL", Host.Texts () ["Button_NormalText"]);
		Application.systemLanguage = SystemLanguage.Korean;
		Screen.width = 2436;
		Screen.height = 1125;
		Play.Restart ();
		Assert.Equal ("Logo_Korean", Engine.Find ("MainLogo").GetComponent<Renderer> ().material.name);
		Assert.Equal ("하드", Host.Texts () ["Button_HardText"]);
		// On a wider 2436 by 1125 screen the camera's orthographic size becomes 4.5 and the shop
		// button sits at x = -7.04.
		Assert.Equal (4.5f, Camera.main.orthographicSize);
		Assert.Equal (-7.04f, Engine.Find ("Button_Shop").transform.localPosition.x);
	}
}
