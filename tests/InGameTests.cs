/*
 * Checks one stage at a time in game. Tests set PlayerPrefs on the main page, enter a stage
 * through Play.Enter or Play.ToStage, and press InGameBack with Host.Hold, Host.Tap or Input's
 * mouse fields. They then read the GameManager, texts, clips and sounds that result. Covered are
 * building the stage, charging and shooting, mid-flight jumps, goal and pipe outcomes, the rest
 * state and the pause menu.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class InGameTests
{
	static Animation Clips (string name) { return Engine.Find (name).GetComponent<Animation> (); }

	[Fact]
	public void StageFileBuildsTheStageWithTextsWayCostumeAndReplayWeather ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("WayId", 2);
		PlayerPrefs.SetInt ("CostumeId", 1);
		PlayerPrefs.SetInt ("MaxNormalModeStage", 5);
		PlayerPrefs.SetInt ("NormalModeStage", 2);
		// The stage is entered under German culture, where the decimal separator is a comma. This
		// checks that values such as the 0.6 player scale are read the same regardless of culture.
		// The finally block restores the culture so later tests are unaffected.
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
		GameManager m;
		try {
			Host.Tap ("Button_Normal");
			Assert.True (Host.WaitFor ("InGame"));
			m = Play.Ready ();
		} finally {
			CultureInfo.CurrentCulture = culture;
		}
		Assert.Equal (0.6f, m.PlayObject.transform.localScale.x);
		Assert.Equal ("STAGE 2", Host.Texts () ["UI_Stage"]);
		Assert.Equal (": 5", Host.Texts () ["BestStageCount"]);
		Assert.Equal ("X 10", Host.Texts () ["JumpCountText"]);
		Assert.Equal ("3 Kg", Host.Texts () ["PlayObjectKg"]);
		Assert.Equal ("Player", m.PlayObject.name);
		Assert.Equal (-6f, m.PlayObject.transform.position.x);
		// Order matters: the goal and the two pipes must come out of Engine.Objects in this
		// sequence.
		Assert.Equal (new[] { "Goal", "Pipe_Lv0", "Pipe_Lv1" }, Engine.Objects.Where (o => o.GetComponent<GoalSystem> () != null || o.GetComponent<PipeSystem> () != null).Select (o => o.name));
		Assert.Equal ("WayPlan2", m.WayPlan.GetComponent<Renderer> ().material.name);
		// WayId 2 and CostumeId 1, set above, choose these attached effect and costume objects.
		Assert.Contains (Engine.Objects, o => o.name == "WayEffect2" && o.transform.parent == m.PlayObject.transform);
		Assert.Contains (Engine.Objects, o => o.name == "Costume1" && o.transform.parent == m.PigDogSystemClass.PigDog.transform);
		Assert.Contains (Engine.Objects, o => o.name.StartsWith ("Weather_"));
	}

	[Fact]
	public void PathSwingsAndAHeldChargeLaunchesAlongItByLevelAndPlaysTheWayEvent ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("WayId", 2);
		GameManager m = Play.Enter (2);
		float before = m.WayObject.transform.eulerAngles.z;
		Host.Wait (0.5f);
		Assert.NotEqual (before, m.WayObject.transform.eulerAngles.z);
		// Half a second after entry the path has moved off its starting angle and lies between 29
		// and 51 degrees.
		Assert.InRange (m.WayObject.transform.eulerAngles.z, 29, 51);

		// Pointing the mouse at InGameBack's screen position makes the press land on it; mouseDown
		// and mouseHeld together start and keep the charge.
		Input.mousePosition = Camera.main.WorldToScreenPoint (Engine.Find ("InGameBack").transform.position);
		Input.mouseDown = Input.mouseHeld = true;
		Host.Wait (0.5f);
		float angle = m.WayObject.transform.eulerAngles.z;
		// After 0.5 s of holding the speed is near 6; by 1.2 s it has reached its cap of 12 and
		// the max-speed clip has played.
		Assert.InRange (m.speed, 5.5f, 6.5f);
		Assert.True (m.WayPointPlan.transform.localScale.x > 2);
		Host.Wait (0.7f);
		Assert.Equal (12f, m.speed);
		Assert.Contains ("Way_MaxSpeed", Clips ("WayPlan").Played);
		Input.mouseHeld = false;
		// Releasing means clearing mouseHeld and raising mouseUp for the next frame.
		Input.mouseUp = true;
		Host.Frames (1);
		Vector3 v = m.PlayObject.GetComponent<Rigidbody> ().velocity;
		Assert.True (m.ShotOnOff);
		// The launch direction, taken from atan2 of the velocity, lies within 2 degrees below the
		// path angle read during the charge.
		Assert.InRange (Mathf.Atan2 (v.y, v.x) * Mathf.Rad2Deg - angle, -2, 0);
		// A full charge plays the level-3 shot clip.
		Assert.Contains ("WayShot_Lv3", Clips ("WayObject").Played);
		Assert.Equal (1, Engine.Find ("Shot").GetComponent<AudioSource> ().PlayCount);
		Assert.True (Engine.Find ("WayEffect2Part").GetComponent<Renderer> ().enabled);
		Assert.Contains ("WayEffect2Part_Play", Clips ("WayEffect2Part").Played);
	}

	[Fact]
	public void ATapInFlightSpendsAJumpAndLifts ()
	{
		GameManager m = Play.ToStage (1);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (0.2f);
		Host.Tap ("InGameBack");
		Assert.Equal ("X 9", Host.Texts () ["JumpCountText"]);
		Assert.Equal (4f, PlayerPrefs.GetFloat ("ItemJump"));
		// The lift leaves an upward speed above 12.
		Assert.True (m.PlayObject.GetComponent<Rigidbody> ().velocity.y > 12);
		Assert.Contains ("Jump_1", Clips ("JumpTextEff").Played);
	}

	[Fact]
	public void AFullChargeOnStageOneReachesTheGoalAndTheNextStage ()
	{
		// With tutorials on, the first tutorial line appears and must be closed with
		// Button_TutorialX before charging.
		Play.ToStage (1, tutorials: true);
		Host.Wait (2.5f);
		Assert.Equal ("Hold the screen to charge.", Host.Texts () ["PigDogText"]);
		Host.Tap ("Button_TutorialX");
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1.5f);
		Assert.True (GameManager.Instance.GoalOnOff);
		// The next stage is saved at the moment of the goal, well before the stage counter shows
		// "02".
		Assert.Equal (2, PlayerPrefs.GetInt ("NormalModeStage"));
		Host.Wait (2.8f);
		Assert.Equal ("02", Host.Texts () ["StageCountText"]);
		Host.Wait (1);
		Assert.Equal (2, GameManager.Instance.ModeStage);
		Play.Ready ();
		Assert.Equal ("STAGE 2", Host.Texts () ["UI_Stage"]);
	}

	[Fact]
	public void AWeakShotIntoAPipeDropsTheStageAndQueuesTheMascotLine ()
	{
		Play.ToStage (2);
		// A 0.76 s hold is short of a full charge and ends in a pipe on stage 2.
		Host.Hold ("InGameBack", 0.76f);
		Host.Wait (1.5f);
		// The pipe moves the saved stage from 2 back to 1 and counts one pipe-in.
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalModeStage"));
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalModePipeIn"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PigDogEvent"));
		Assert.Contains ("SkullEff", Engine.Find ("SkullEff").GetComponent<Animation> ().Played);
		Host.Wait (4);
		Assert.Equal (1, GameManager.Instance.ModeStage);
	}

	[Fact]
	public void OnceThePlayerRestsTheButtonsOpenAndTheFingerHintPlaysAndHitsSoundByWhatWasHit ()
	{
		GameManager m = Play.ToStage (2);
		Host.Hold ("InGameBack", 0.6f);
		Host.Wait (2.5f);
		// GameOver 2 marks the rest state; the pause test shows 0 while paused and 1 while
		// playing.
		Assert.Equal (2, m.GameOver);
		Assert.Equal ("UI_ButtonGroupOn", Clips ("Button_Group").Played.Last ());
		Assert.True (Engine.Find ("Button_ReStart").GetComponent<Collider> ().enabled);
		Assert.Equal (1, Engine.Find ("Crash_Pipe").GetComponent<AudioSource> ().PlayCount);
		// The landing sound may fire more than once, so only at least one play is required.
		Assert.True (Engine.Find ("Crash_Land").GetComponent<AudioSource> ().PlayCount >= 1);
		Host.Wait (2);
		Assert.NotEmpty (Clips ("Finger").Played);

		Host.Tap ("Button_ReStart");
		Host.Wait (1);
		Play.Ready ();
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (2);
		// After the restart a full charge ends in the trash can and plays its crash sound once.
		Assert.Equal (1, Engine.Find ("Crash_TrashCan").GetComponent<AudioSource> ().PlayCount);
	}

	[Fact]
	public void PauseShowsTimesAndCountsAndItsButtonsResumeRestartResetAndLeave ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetFloat ("Save_NormalModePlayTime", 3600);
		PlayerPrefs.SetInt ("NormalModeBoom", 3);
		GameManager m = Play.Enter (2);
		Host.Tap ("Button_Stop");
		Assert.Equal (0, m.GameOver);
		// 3600 saved seconds show as "01 : 00 : 00".
		Assert.Equal ("01 : 00 : 00", Host.Texts () ["BestClearTime"]);
		Assert.Equal ("3", Host.Texts () ["BoomCountText"]);
		NativeShare.Shared.Clear ();
		Host.Tap ("Button_Share");
		Assert.Single (NativeShare.Shared);
		Host.Tap ("Button_Play");
		// Resuming sets GameOver back to 1 and hides the best time again.
		Assert.Equal (1, m.GameOver);
		Assert.False (Host.Texts ().ContainsKey ("BestClearTime"));

		PlayerPrefs.SetInt ("MaxNormalModeStage", 9);
		Host.Tap ("Button_Stop");
		Host.Tap ("Button_ReSet");
		// Confirming the reset sends both the current and the best stage back to 1 and reloads, so
		// a new GameManager exists a second later.
		Host.Tap ("Button_ReSetOk");
		Assert.Equal (1, PlayerPrefs.GetInt ("NormalModeStage"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaxNormalModeStage"));
		Host.Wait (1);
		Assert.NotSame (m, GameManager.Instance);
		m = Play.Ready ();
		Host.Tap ("Button_ReStart");
		Host.Wait (1);
		Assert.NotSame (m, GameManager.Instance);
		Play.Ready ();
		Host.Tap ("Button_Stop");
		Host.Tap ("Button_Home");
		Assert.True (Host.WaitFor ("2.MainPage", 1));
	}
}
