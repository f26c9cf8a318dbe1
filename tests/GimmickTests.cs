/*
 * Checks stage gimmicks. Each test jumps to a stage with Play.ToStage and fires a full-charge shot
 * by holding InGameBack for 1.2 s. It then advances time with Host.Wait or Host.Frames and
 * compares positions, rotations, played clips, sounds and particles against snapshots taken before
 * the shot.
 */
using UnityEngine;
using Xunit;

public class GimmickTests
{
	static GameObject Find (string name) { return Engine.Find (name); }

	/// <summary>
	/// True once any clip has been recorded in the named object's Animation.Played list.
	/// </summary>
	static bool Played (string name) { return Find (name).GetComponent<Animation> ().Played.Count > 0; }

	[Fact]
	public void ShotReactionsFanTimeTriggerMoversAndBackground ()
	{
		GameManager m = Play.ToStage (4);
		Vector3 dog = Find ("Gimmick_Dog_1").transform.position, bird = Find ("Bird").transform.position;
		float mover = Find ("LeftRight_Lv1_1").transform.position.x, turn = Find ("TurnLeft_Lv1").transform.eulerAngles.z;
		float box = Find ("Turnbox").transform.eulerAngles.z, back = Find ("WayMove").transform.position.x;
		Vector3 bat = Find ("Gimmick_Bat1").transform.position;
		// Before any shot the movers and rotators already run, while the bat and the bird hold
		// still.
		Host.Wait (0.5f);
		Assert.NotEqual (mover, Find ("LeftRight_Lv1_1").transform.position.x);
		Assert.NotEqual (turn, Find ("TurnLeft_Lv1").transform.eulerAngles.z);
		Assert.NotEqual (box, Find ("Turnbox").transform.eulerAngles.z);
		Assert.Equal (bat, Find ("Gimmick_Bat1").transform.position);
		Assert.Equal (bird, Find ("Bird").transform.position);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (0.5f);
		// Half a second into the flight the game is in slow motion, at a time scale of 0.01.
		Assert.Equal (0.01f, Time.timeScale);
		Assert.Equal (1, Find ("Gimmick_Fan").GetComponent<AudioSource> ().PlayCount);
		Assert.True (Find ("Gimmick_Dog_1").transform.position.y > dog.y);
		Assert.True (Find ("Bird").transform.position.x < bird.x);
		foreach (string name in new[] { "FishObject", "CatPlan", "DogPlan" }) Assert.True (Played (name), name);
		// Steps frame by frame until normal speed returns. The 600-frame cap keeps the loop
		// finite, so the next assert fails instead of the test hanging.
		for (int i = 0; i < 600 && Time.timeScale != 1; i++) Host.Frames (1);
		Assert.Equal (1f, Time.timeScale);
		Host.Wait (0.4f);
		Assert.NotEqual (bat, Find ("Gimmick_Bat1").transform.position);
		Assert.True (Played ("Bat"));
		// The camera and the WayMove background have both moved right of where they started.
		Assert.True (m.CameraObject.transform.position.x > 0);
		Assert.True (Find ("WayMove").transform.position.x > back);
	}

	[Fact]
	public void TriggerRevealsOnTheSecondPassAndThePumpkinBursts ()
	{
		Play.ToStage (5);
		GameObject hidden = Find ("Hidden");
		// Hidden starts with zero width and is scaled to 1 only after the shot, together with its
		// played clip.
		Assert.Equal (0f, hidden.transform.localScale.x);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (2);
		Assert.True (Played ("Hidden"));
		Assert.Equal (1f, hidden.transform.localScale.x);
		Assert.Equal (0f, hidden.transform.position.z);
		GameObject pumpkin = Find ("Gimmick_Pumpkin");
		// Once the pumpkin bursts, its renderer and collider are both switched off and its effect
		// plays.
		Assert.False (pumpkin.GetComponent<Renderer> ().enabled);
		Assert.False (pumpkin.GetComponent<Collider> ().enabled);
		Assert.True (Find ("PumpkinEff").GetComponent<ParticleSystem> ().isPlaying);
	}

	[Fact]
	public void RubberBoxWindBirdCameraEventAndTheCutsSwitchTheirRulesOff ()
	{
		GameManager m = Play.ToStage (6);
		Assert.False (m.GoalCutCheck);
		Assert.False (Find ("GoalOutArrow").GetComponent<Renderer> ().enabled);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (0.2f);
		Host.Tap ("InGameBack");
		// On this stage the jump count still reads 10 after the tap, whereas on stage 1 a tap
		// takes the counter to 9.
		Assert.Equal (10f, m.JumpCount);
		Assert.True (Played ("BirdPlan"));
		Assert.True (Find ("BirdEff").GetComponent<ParticleSystem> ().isPlaying);
		Host.Wait (1.2f);
		Assert.True (m.PlayObject.transform.position.x > 5);
		Assert.True (Played ("RubberPlan"));
		Host.Wait (1.5f);
		Assert.True (m.CameraObject.transform.position.x > 0);
	}
}
