/*
 * Checks the normal-mode ending in xUnit. A helper seeds the running counters on the main page,
 * enters stage 50 and holds a full charge so the shot reaches the goal, then waits for EndingPage.
 * The tests read back PlayerPrefs and the lists that Social.Reported, Analytics.Sent and
 * NativeShare.Shared collect. They then drive the ending's back, share and home buttons through
 * Host.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests
{
	/// <summary>A normal run on its last stage with the given stats, shot into the goal; the run
	/// takes 3.27 s, so the play time ends just short of 3660.</summary>
	static void FinishNormalRun (int booms)
	{
		Play.ToMainPage ();
		PlayerPrefs.SetFloat ("NormalModePlayTime", 3656.5f);
		PlayerPrefs.SetInt ("NormalModePipeIn", 12);
		PlayerPrefs.SetInt ("NormalModeHomeIn", 3);
		// The boom count is the only value the two tests vary; the second test passes 0 and
		// expects the no-item achievement.
		PlayerPrefs.SetInt ("NormalModeBoom", booms);
		Play.Enter (50);
		Host.Hold ("InGameBack", 1.2f);
		// EndingPage must load within 6 s of the release, or the helper fails the calling test.
		Assert.True (Host.WaitFor ("EndingPage", 6));
	}

	[Fact]
	public void AGoalPastTheLastStageSavesTheClearAndLoadsTheEnding ()
	{
		FinishNormalRun (2);
		// After a clear the saved stage goes back to 1, while NormalGameClear records the clear.
		Assert.Equal (0, PlayerPrefs.GetInt ("EnddingType"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalGameClear"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalModeStage"));
	}

	[Fact]
	public void EndingSavesTheRunShowsItUnlocksRewardsPostsTheTimeSharesAndGoesHome ()
	{
		// Clearing the collected reports first keeps the exact-list and Single checks below free
		// of entries left by earlier tests.
		Social.Reported.Clear ();
		UnityEngine.Analytics.Analytics.Sent.Clear ();
		NativeShare.Shared.Clear ();
		FinishNormalRun (0);
		Host.Frames (1);
		float time = PlayerPrefs.GetFloat ("Save_NormalModePlayTime");
		// Worked: 3656.5 + 3.27 = 3659.77, which later shows as "01 : 01 : 00", so the display
		// rounds to the nearest second. The leaderboard entry instead uses (int)time, 3659.
		Assert.InRange (time, 3659.5f, 3660);
		Assert.Equal (12, PlayerPrefs.GetInt ("Save_NormalModePipeIn"));
		// The running clock is zeroed once its value has been copied into Save_NormalModePlayTime.
		Assert.Equal (0f, PlayerPrefs.GetFloat ("NormalModePlayTime"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaxNormalModeStage"));
		Assert.Equal (1, PlayerPrefs.GetInt ("WayGet13"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CostumeGet13"));
		Assert.Equal (new[] { "achievement achievement_normal_clear_no_item 100", "score leaderboard_normal " + (int)time }, Social.Reported);
		Assert.Contains (Engine.Objects, o => o.name == "Ending_Normal");
		var sent = UnityEngine.Analytics.Analytics.Sent;
		Assert.Equal (1, sent.Single (e => e.Key == "EnddingCheck").Value ["Normal"]);
		Assert.Equal (3, sent.First (e => e.Key == "EnddingCheck_Normal" && e.Value.ContainsKey ("Endding_PlayTime")).Value ["Endding_PlayTime"]);

		// The play time text is absent until EndingBack has been held and a further second has
		// passed.
		Assert.False (Host.Texts ().ContainsKey ("PlayTime"));
		Host.Hold ("EndingBack", 1);
		Assert.Equal (1f, Time.timeScale);
		Host.Wait (1);
		Assert.Equal ("01 : 01 : 00", Host.Texts () ["PlayTime"]);
		Assert.Equal ("12", Host.Texts () ["PipeIn"]);
		Assert.Equal ("THE END\nThank you for playing!", Host.Texts () ["EndingTitle"]);
		Assert.Contains ("ItemClear", Engine.Find ("ItemBoomClear").GetComponent<Animation> ().Played);

		// The share button carries a picture as wide as the screen, and it must not read as
		// destroyed.
		Texture picture = Engine.Find ("Button_Share").GetComponent<Renderer> ().material.mainTexture;
		Assert.True (picture);
		Assert.Equal (Screen.width, picture.width);
		Host.Tap ("Button_Share");
		string file = Path.Combine (Application.temporaryCachePath, "shared img.png");
		byte[] png = File.ReadAllBytes (file);
		// These are the first four bytes of the PNG file signature.
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, png.Take (4));
		Assert.Equal (file + " | #GarbageDay", Assert.Single (NativeShare.Shared));
		Host.Tap ("Button_Home");
		Assert.True (Host.WaitFor ("2.MainPage", 6));
	}
}
