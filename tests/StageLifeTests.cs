/*
 * Plays normal, hard and event stages and checks what surrounds a shot: the camera, off-screen
 * markers, mascot lines, tutorials, music, interstitials, pausing and the debug buttons. Save keys
 * are written before Enter or Restart so the stage reads them on load. A hold on InGameBack
 * followed by a wait fires a shot and lets it play out.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class StageLifeTests
{
	static Animation Clips (string name) { return Engine.Find (name).GetComponent<Animation> (); }

	[Fact]
	public void IntroCameraFollowingCameraHeightMarkerAndGoalPointer ()
	{
		GameManager m = Play.ToStage (3);
		// Stage 3's intro clip plays on entry, and ReCamera plays its replay clip.
		Assert.Contains ("NormalMode_Start_3", Clips ("CameraObject").Played);
		Host.Tap ("Button_ReCamera");
		Assert.Contains ("NormalMode_Re_3", Clips ("CameraObject").Played);
		Host.Hold ("InGameBack", 1.2f);
		// Six taps 0.6 seconds apart follow the shot before the camera-out state is checked.
		for (int i = 0; i < 6; i++) {
			Host.Wait (0.6f);
			Host.Tap ("InGameBack");
		}
		Assert.True (m.CameraOut);
		Assert.True (Engine.Find ("CameraOutImage").GetComponent<Renderer> ().enabled);
		Assert.EndsWith ("M", Host.Texts () ["CameraOutPoint"]);
		Assert.True (m.CameraObject.transform.position.x > 0);

		Play.ToMainPage ();
		// Setting Normal_LongStageCheck to the stage number skips that stage's intro clip.
		PlayerPrefs.SetInt ("Normal_LongStageCheck", 3);
		m = Play.Enter (3);
		Assert.DoesNotContain ("NormalMode_Start_3", Clips ("CameraObject").Played);

		m = Play.ToStage (5);
		Assert.True (Engine.Find ("GoalOutArrow").GetComponent<Renderer> ().enabled);
		Assert.Matches ("^[0-9]+M$", Host.Texts () ["GoalOutPoint"]);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (2);
		Assert.True (m.CameraObject.transform.position.x > 8);
		// After a shot the camera trails the player by one unit on x.
		Assert.Equal (m.PlayObject.transform.position.x - 1, m.CameraObject.transform.position.x, 2);

		Play.ToMainPage ();
		PlayerPrefs.SetInt ("TutorialCheck", 4);
		// This stage is entered from its own button, so Ready is called directly. Its camera
		// follows to the left.
		Host.Tap ("Button_Halloween");
		Assert.True (Host.WaitFor ("InGame"));
		m = Play.Ready ();
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1);
		Assert.True (m.CameraObject.transform.position.x < -1);

		m = Play.ToStage (20);
		// WayMove's height is taken before the shot, so the check can show it rises by more than
		// 4.
		float back = Engine.Find ("WayMove").transform.position.y;
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1);
		Assert.True (m.CameraObject.transform.position.y > 5);
		Assert.True (Engine.Find ("WayMove").transform.position.y > back + 4);
	}

	[Fact]
	public void StoredMascotEventPlaysItsBubblesUnlessTheMascotIsOff ()
	{
		Play.ToMainPage ();
		// With CostumeId 1, the costume part stays hidden until about 1.7 seconds in. Two mascot
		// lines then come 1.4 seconds apart, and PigDogEvent is cleared to 0.
		PlayerPrefs.SetInt ("PigDogEvent", 54);
		PlayerPrefs.SetInt ("CostumeId", 1);
		Play.Enter (2);
		Assert.False (Engine.Find ("Costume1Part").GetComponent<Renderer> ().enabled);
		Host.Wait (1.7f);
		Assert.True (Engine.Find ("Costume1Part").GetComponent<Renderer> ().enabled);
		Assert.Contains ("Costume1Part_Play", Clips ("Costume1Part").Played);
		Assert.Equal ("Boom! Your first blast.", Host.Texts () ["PigDogText"]);
		Host.Wait (1.4f);
		Assert.Equal ("It pushes you on.", Host.Texts () ["PigDogText"]);
		Assert.Equal (0, PlayerPrefs.GetInt ("PigDogEvent"));
		AudioSource bgm = Engine.Find ("BgmSystem").GetComponent<AudioSource> ();
		Assert.True (bgm.isPlaying);
		Assert.Equal ("Bgm" + PlayerPrefs.GetInt ("BgmSetting"), bgm.clip.name);

		Play.ToMainPage ();
		PlayerPrefs.SetInt ("PigDogEvent", 54);
		// With PigDogOption set, the event shows no mascot text at all.
		PlayerPrefs.SetInt ("PigDogOption", 1);
		Play.Enter (2);
		Host.Wait (3);
		Assert.False (Host.Texts ().ContainsKey ("PigDogText"));
	}

	[Fact]
	public void TutorialsOnTheFirstStagesTheFlyHintAndMilestoneLines ()
	{
		// Stages 1, 2 and 4 each spawn a tutorial object, and stage 3 stores a mascot event
		// instead. Restart between stages keeps the save.
		Play.ToStage (1, tutorials: true);
		Assert.Contains (Engine.Objects, o => o.name == "Tutorial_Shot");
		Assert.Equal (1, PlayerPrefs.GetInt ("TutorialCheck"));
		Play.Restart ();
		Play.Enter (2, tutorials: true);
		Assert.Contains (Engine.Objects, o => o.name == "Tutorial_Jump");
		Play.Restart ();
		Play.Enter (3, tutorials: true);
		Assert.Equal (68, PlayerPrefs.GetInt ("PigDogEvent"));
		Play.Restart ();
		Play.Enter (4, tutorials: true);
		Assert.Contains (Engine.Objects, o => o.name == "Tutorial_Boom");

		// A best stage of 9 with NormalModePipeIn set brings the fly hint on stage 2, and the fly
		// line four seconds later.
		PlayerPrefs.SetInt ("NormalModePipeIn", 1);
		PlayerPrefs.SetInt ("MaxNormalModeStage", 9);
		Play.Restart ();
		Play.Enter (2);
		Assert.Contains ("FlyHint", Clips ("FlyHintFinger").Played);
		Host.Wait (4);
		Assert.Equal ("Try the fly item!", Host.Texts () ["PigDogText"]);

		// A pending event still plays on stage 11 and leaves PigDogEvent nonzero afterwards.
		PlayerPrefs.SetInt ("PigDogEvent", 54);
		Play.Restart ();
		Play.Enter (11);
		Host.Wait (2);
		Assert.Equal ("Boom! Your first blast.", Host.Texts () ["PigDogText"]);
		Assert.Equal (157, PlayerPrefs.GetInt ("PigDogEvent"));
	}

	[Fact]
	public void TheMascotEventPicksTheTrackWhichFadesIntoTheNextAndStopsWhenItsTimeRunsOut ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("PigDogEvent", 54);
		Play.Enter (2);
		Host.Wait (1.7f);
		AudioSource source = BgmSystem.BgmSystemClass.GetComponent<AudioSource> ();
		string first = "Bgm" + PlayerPrefs.GetInt ("BgmSetting");
		Assert.Equal (first, source.clip.name);
		Assert.True (source.isPlaying);

		Host.Tap ("Button_Stop");
		Host.Tap ("Button_Home");
		Assert.True (Host.WaitFor ("2.MainPage"));
		Host.Wait (1);
		// The second event picks another track. At 1.7 seconds the old clip still plays below 0.4
		// volume, and 1.3 seconds later the new one plays at 0.5.
		PlayerPrefs.SetInt ("PigDogEvent", 54);
		Play.Enter (2);
		Host.Wait (1.7f);
		string next = "Bgm" + PlayerPrefs.GetInt ("BgmSetting");
		Assert.NotEqual (first, next);
		Assert.Equal (first, source.clip.name);
		Assert.True (source.volume < 0.4f);
		Host.Wait (1.3f);
		Assert.Equal (next, source.clip.name);
		Assert.Equal (0.5f, source.volume);

		// 31 seconds later the track's time has run out: playback stops and BgmOnOff is saved as
		// 0.
		Host.Wait (31);
		Assert.False (source.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("BgmOnOff"));
	}

	[Fact]
	public void InterstitialsWaitThirtyFiveSecondsAndNoAdsThenTheGameRunsAtHalfSpeed ()
	{
		Play.ToMainPage ();
		// An AdTime of 40 lets the shot show one interstitial. Time runs at 0.5 just after and is
		// back at 1 within 2.1 seconds.
		PlayerPrefs.SetFloat ("AdTime", 40);
		Play.Enter (1);
		int shown = InterstitialAd.ShownCount;
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1.2f);
		Assert.Equal (shown + 1, InterstitialAd.ShownCount);
		Assert.Equal (0.5f, Time.timeScale);
		Host.Wait (2.1f);
		Assert.Equal (1f, Time.timeScale);

		Play.ToMainPage ();
		PlayerPrefs.SetFloat ("AdTime", 40);
		// With ShowAd set, no interstitial shows: the count stays at the first case's value.
		PlayerPrefs.SetInt ("ShowAd", 1);
		Play.Enter (1);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1.2f);
		Assert.Equal (shown + 1, InterstitialAd.ShownCount);
	}

	[Fact]
	public void HardModeGoalsReportTheHardStageAndPausingTheAppFreezesTimeAndSaves ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("NormalGameClear", 1);
		PlayerPrefs.SetInt ("TutorialCheck", 4);
		// Restart reloads the main page on this save before Button_Hard is tapped.
		Play.Restart ();
		Host.Tap ("Button_Hard");
		Assert.True (Host.WaitFor ("InGame"));
		Play.Ready ();
		Analytics.Sent.Clear ();
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (1.2f);
		// The shot sends exactly one StageCheck_ event, the hard one, with 2 under 1~10.
		var stage = Assert.Single (Analytics.Sent, e => e.Key.StartsWith ("StageCheck_"));
		Assert.Equal ("StageCheck_Hard", stage.Key);
		Assert.Equal (2, stage.Value ["1~10"]);

		Host.Pause (true);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (PlayerPrefs.GetFloat ("HardModePlayTime") > 0);
		Host.Pause (false);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void DebugButtonsPauseCaptureAndCycleTheSpeed ()
	{
		GameManager m = Play.ToStage (2);
		Host.Hold ("InGameBack", 1.2f);
		// Fire1 toggles pause. The velocity held while paused survives, with y falling at most 2
		// in the first resumed frame.
		Host.Button ("Fire1");
		Assert.Equal (0f, Time.timeScale);
		Vector3 paused = m.PlayObject.GetComponent<Rigidbody> ().velocity;
		Host.Wait (1);
		Host.Button ("Fire1");
		Assert.Equal (1f, Time.timeScale);
		Host.Frames (1);
		Vector3 resumed = m.PlayObject.GetComponent<Rigidbody> ().velocity;
		Assert.Equal (paused.x, resumed.x, 3);
		Assert.InRange (resumed.y, paused.y - 2, paused.y);
		string[] before = Directory.GetFiles (".", "*.png");
		// Fire2 saves one new PNG named by date and time into the working folder. The test checks
		// its first four bytes and then deletes it.
		Host.Button ("Fire2");
		string shot = Directory.GetFiles (".", "*.png").Except (before).Single ();
		Assert.Matches (@"\d{4}-\d\d-\d\d-\d\d-\d\d-\d\d\.png$", shot);
		Assert.Equal (new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes (shot).Take (4));
		File.Delete (shot);
		// Fire3 steps the time scale through 1, 0.5, 0.1 and back to 1.
		Host.Button ("Fire3");
		Assert.Equal (0.5f, Time.timeScale);
		Host.Button ("Fire3");
		Assert.Equal (0.1f, Time.timeScale);
		Host.Button ("Fire3");
		Assert.Equal (1f, Time.timeScale);
	}
}
