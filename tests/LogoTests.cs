/*
 * Checks start-up on the logo scene, using Play.Fresh for a first run and Host.Start for a later
 * one.
 */
using UnityEngine;
using Xunit;

public class LogoTests
{
	[Fact]
	public void FirstRunWritesTheDefaultSaveGreetsAndMovesOnAfterFourSeconds ()
	{
		Play.Fresh ();
		Host.Frames (1);
		Assert.Equal ("Welcome!\n\nLet's play.", Host.Texts () ["GoodText"]);
		Assert.Equal (199, PlayerPrefs.GetInt ("CoinSetting"));
		Assert.Equal (5, PlayerPrefs.GetInt ("ItemBoom"));
		Assert.Equal (4, PlayerPrefs.GetInt ("ItemFly"));
		Assert.Equal (10f, PlayerPrefs.GetFloat ("ItemJump") + PlayerPrefs.GetFloat ("ItemJumpMin"));
		Assert.Equal (2, PlayerPrefs.GetInt ("WayGet0"));
		// At 4.5 s the logo is still up; the main page follows within 0.3 s more.
		Host.Wait (4.5f);
		Assert.Equal ("1.LogoPage", Host.Scene);
		Assert.True (Host.WaitFor ("2.MainPage", 0.3f));
		Assert.NotNull (TextManager.TextManagerClass);
		// NotNull checks only the reference, while True goes through Object's bool conversion. It
		// therefore also fails if the manager reads as destroyed.
		Assert.True (TextManager.TextManagerClass);
	}

	[Fact]
	public void LaterRunsShowTheLogoForTwoSecondsAndKoreanPicksTheSecondTable ()
	{
		Play.Fresh ();
		Host.WaitFor ("2.MainPage");
		Application.systemLanguage = SystemLanguage.Korean;
		Host.Start ();
		Host.Frames (1);
		Assert.False (Host.Texts ().ContainsKey ("GoodText"));
		Assert.True (Host.WaitFor ("2.MainPage", 2.7f));
		Host.Wait (1);
		Assert.Equal ("노멀", Host.Texts () ["Button_NormalText"]);
	}
}
