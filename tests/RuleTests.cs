/*
 * Checks normal-mode stage rules: the points pipes show, the home pipe, ad pipes and the stage
 * points a goal grants. Each case writes PlayerPrefs keys before entering a stage, so the stage
 * reads them when it loads, then inspects scene objects and saved values.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Text of the pipe's PipePoint child, the points label the pipe shows.
	/// </summary>
	static string Point (string pipe) { return Engine.Find (pipe).transform.Find ("PipePoint").GetComponent<TextMesh> ().text; }

	/// <summary>An ad pipe costs nothing; any other pipe's points are one of the allowed ones.</summary>
	static void Points (string pipe, params string[] allowed)
	{
		PipeSystem p = Engine.Find (pipe).GetComponent<PipeSystem> ();
		// An AdCheck pipe must read -0 whatever the allowed list holds.
		Assert.Contains (Point (pipe), p.AdCheck ? new[] { "-0" } : allowed);
	}

	[Fact]
	public void PipePointsStayWithinTheirLevelsBoundsAndTheHomePipeLeadsBackToOne ()
	{
		Play.ToMainPage ();
		// Set before Enter so stage 3 builds its pipes against a best stage of 30.
		PlayerPrefs.SetInt ("MaxNormalModeStage", 30);
		Play.Enter (3);
		Points ("Pipe_Lv2", "-1", "-2");
		Points ("Pipe_Lv3", "-1", "-2");
		PipeSystem home = Engine.Find ("Pipe_Home").GetComponent<PipeSystem> ();
		Assert.Equal (2, home.StagePoint);
		Assert.True (home.HomeIcon.GetComponent<Renderer> ().enabled);
		Assert.False (home.StagePointText.GetComponent<Renderer> ().enabled);

		// Restart keeps the save, so stage 20 is checked against the same best stage.
		Play.Restart ();
		Play.Enter (20);
		Points ("Pipe_Lv0", "-1");
		Points ("Pipe_Lv1", "-2");
	}

	[Fact]
	public void AnAdPipeCostsNoStageAndShowsAnInterstitialEvenWithAdsOff ()
	{
		Play.ToMainPage (seed: 7);
		PlayerPrefs.SetInt ("ShowAd", 1);
		Play.Enter (2);
		PipeSystem pipe = Engine.Find ("Pipe_Lv0").GetComponent<PipeSystem> ();
		Assert.True (pipe.AdCheck);
		Assert.Equal ("AdIcon", pipe.HomeIcon.GetComponent<Renderer> ().material.name);
		int shown = InterstitialAd.ShownCount;
		Host.Hold ("InGameBack", 0.76f);
		Host.Wait (1.5f);
		Assert.Equal (shown + 1, InterstitialAd.ShownCount);
		Assert.Equal (2, PlayerPrefs.GetInt ("NormalModeStage"));
	}

	[Fact]
	public void GoalPointsNeverPassTheStageBeforeTheBest ()
	{
		// Four seeds give different random draws. With a best of 6 the points land in 1 to 3, and
		// with a best of 3 only 1 is left.
		for (int seed = 1; seed <= 4; seed++) {
			Play.ToMainPage (seed: seed);
			PlayerPrefs.SetInt ("MaxNormalModeStage", 6);
			Play.Enter (1);
			Host.Hold ("InGameBack", 1.2f);
			Host.Wait (1.5f);
			Assert.InRange (PlayerPrefs.GetInt ("StagePoint"), 1, 3);
		}
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("MaxNormalModeStage", 3);
		Play.Enter (1);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1.5f);
		Assert.Equal (1, PlayerPrefs.GetInt ("StagePoint"));
	}
}
