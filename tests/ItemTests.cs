/*
 * Checks the boom and fly items. Tests fix the reachable stage through MaxNormalModeStage and use
 * an item in flight or from the pause menu. They then read the counters, the saved stage, the
 * popup text and the X mark shown on a locked item. Random.InitState makes the boom's roll
 * repeatable, so each seed below gives one outcome.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemTests
{
	/// <summary>
	/// Reads the popup's current text from its TextMesh.
	/// </summary>
	static string PopUp () { return Engine.Find ("PopUpText").GetComponent<TextMesh> ().text; }

	/// <summary>Stage 2 of 9 reached, shot at full charge, then the boom tapped in flight with the
	/// roll seeded.</summary>
	static GameManager BoomInFlight (int seed)
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("MaxNormalModeStage", 9);
		GameManager m = Play.Enter (2);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (0.2f);
		// Seeding just before the tap fixes which of the boom's outcomes is rolled.
		Random.InitState (seed);
		Host.Tap ("Button_ItemBoom");
		return m;
	}

	[Fact]
	public void BoomRollsRestartSkipOrLaunchAndLocksTheStage ()
	{
		// Seed 0 restarts the same stage. The count drops from 8 to 7, the player turns kinematic,
		// and a fresh GameManager on stage 2 follows.
		GameManager m = BoomInFlight (0);
		Assert.Equal ("X 7", Host.Texts () ["BoomCountUi"]);
		Assert.True (Engine.Find ("BoomX").GetComponent<Renderer> ().enabled);
		Assert.True (m.PlayObject.GetComponent<Rigidbody> ().isKinematic);
		Host.Wait (2.5f);
		Assert.NotSame (m, GameManager.Instance);
		Assert.Equal (2, Play.Ready ().ModeStage);
		Assert.True (Engine.Find ("BoomX").GetComponent<Renderer> ().enabled);
		Host.Hold ("InGameBack", 1.2f);
		Host.Wait (0.2f);
		Host.Tap ("Button_ItemBoom");
		// The expected text is written with an escaped backslash and converted, which gives the
		// same text the fly test expects. A second use on the locked stage leaves the count at 7.
		Assert.Equal ("Items are locked\\non this stage.".Replace ("\\n", "\n"), PopUp ());
		Assert.Equal (7, PlayerPrefs.GetInt ("ItemBoom"));

		// Seed 4 skips ahead from stage 2 to 3 and sets the mascot event to 54.
		BoomInFlight (4);
		Assert.Equal (3, PlayerPrefs.GetInt ("NormalModeStage"));
		Assert.Equal (54, PlayerPrefs.GetInt ("PigDogEvent"));

		// Seed 12 launches the player upward faster than 40.
		m = BoomInFlight (12);
		Assert.True (m.PlayObject.GetComponent<Rigidbody> ().velocity.y > 40);
		Assert.Contains ("BOOM!", Host.Texts () ["BoomEff_Defects"]);
	}

	[Fact]
	public void BoomRefusalsExplainThemselves ()
	{
		Play.ToStage (2);
		Host.Tap ("Button_ItemBoom");
		Assert.Equal ("Use the boom while flying!", PopUp ());
		Assert.Equal (8, PlayerPrefs.GetInt ("ItemBoom"));

		Play.ToMainPage ();
		PlayerPrefs.SetInt ("ItemBoom", 0);
		Play.Enter (2);
		// With no booms left, the out-of-items popup comes up on its own 0.6 s after entry, with a
		// coin icon. PopUpCheck is 1 while it shows and 0 again 2 s later.
		Host.Wait (0.6f);
		Assert.Equal ("Out of items!\nGet more in the shop.", PopUp ());
		Assert.True (Engine.Find ("ItemIcon").GetComponent<Renderer> ().enabled);
		Assert.Equal ("CoinIcon", Engine.Find ("ItemIcon").GetComponent<Renderer> ().material.name);
		Assert.Equal (1, PlayerPrefs.GetInt ("PopUpCheck"));
		Host.Wait (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("PopUpCheck"));
	}

	[Fact]
	public void FlySpendsOneRollsTheStagesAheadAndLocksTheLandingStage ()
	{
		Play.ToMainPage ();
		PlayerPrefs.SetInt ("MaxNormalModeStage", 20);
		Play.Enter (2);
		Assert.False (Host.Texts ().ContainsKey ("FlyCountUi"));
		Host.Tap ("Button_Stop");
		// The fly count shows only on the pause screen.
		Assert.Equal ("X 4", Host.Texts () ["FlyCountUi"]);
		Host.Tap ("Button_ItemFly");
		Assert.Equal (3, PlayerPrefs.GetInt ("ItemFly"));
		Host.Wait (4.2f);
		int ahead = int.Parse (Host.Texts () ["ItemFlyMoveCount"].TrimStart ('+'));
		// Worked: a roll of +7 would save stage 9 as both NormalModeStage and ItemFlyPlayStage.
		Assert.InRange (ahead, 3, 15);
		Host.Wait (1.2f);
		Assert.Equal (2 + ahead, PlayerPrefs.GetInt ("NormalModeStage"));
		Assert.Equal (2 + ahead, PlayerPrefs.GetInt ("ItemFlyPlayStage"));
		Host.Wait (8);
		GameManager m = Play.Ready ();
		Assert.Equal (2 + ahead, m.ModeStage);
		Host.Tap ("Button_Stop");
		// The landing stage has fly locked: a further use is refused and the count stays at 3.
		Assert.True (Engine.Find ("FlyX").GetComponent<Renderer> ().enabled);
		Host.Tap ("Button_ItemFly");
		Assert.Equal ("Items are locked\non this stage.", PopUp ());
		Assert.Equal (3, PlayerPrefs.GetInt ("ItemFly"));
	}
}
