/*
 * Sets up one goal pipe when it starts and handles the ball entering it. AdPipeSetting decides
 * whether this pipe becomes an ad pipe or a normal one. A normal pipe's look and StagePoint depend
 * on its GameObject name. GoalIn runs once per goal: it may show an interstitial, moves the stage
 * by -StagePoint, plays effects and sound, and saves. ADPipeCheck, ADPipeMax, GoalOnOff and the
 * stage values live on the shared GameManager, so every pipe reads and changes the same counters.
 */
using UnityEngine;

public class PipeSystem : MonoBehaviour {

	public GameManager manager;

	public int Level;
	/// <summary>
	/// Stage count used on goal. The inspector value stays when the name matches no branch in
	/// PipeSetting, and an ad pipe sets it to 0.
	/// </summary>
	public int StagePoint = 1;

	public GameObject SkullEff;
	/// <summary>
	/// Set by the first GoalIn call, so later trigger calls on this pipe do nothing.
	/// </summary>
	public bool PipeCheckonoff;

	public GameObject StagePointText;
	public GameObject HomeIcon;
	public GameObject[] PipeImage;
	public GameObject[] PipeSide;
	public GameObject PipePattern;
	public GameObject PipeUp;

	public GameObject SkullEffPlan;

	public Material[] PipeMaterial;

	/// <summary>
	/// True only for Pipe_Home, and it selects the home effect and sound in GoalIn.
	/// </summary>
	public bool HomeCheck;

	public bool AdCheck;

	// Use this for initialization
	void Start ()
	{

		manager = GameManager.Instance;
		// AdPipeSetting must run first because it fixes the StagePoint that the next line prints.
		// An ad pipe prints -0 into a hidden text.
		AdPipeSetting ();

		StagePointText.GetComponent<TextMesh> ().text = "-" + StagePoint.ToString ();
	}

	public void AdPipeSetting(){

		// The ad-pipe cap is 1 to 3 when either camera mode is nonzero, because int RandomRange
		// excludes its maximum; otherwise the cap is 1.
		if (manager.CameraMode > 0 || manager.CameraUpDownMode > 0) {	
			manager.ADPipeMax = Random.RandomRange (1, 4);
		} else {	
			manager.ADPipeMax = 1;
		}

		// The roll gives values 0 to 10, and 0 to 7 give a normal pipe. So at most 3 rolls in 11
		// make an ad pipe, and only while ADPipeCheck is below the cap and the network is
		// reachable.
		int RandomSetting = Random.RandomRange (0, 11);

		if (RandomSetting < 8 || manager.ADPipeCheck >= manager.ADPipeMax || Application.internetReachability == NetworkReachability.NotReachable) {
			PipeSetting ();
		} else {
			ADPipeSetting ();
			// Counts ad pipes on the shared manager, so the cap covers every pipe that runs this
			// setup.
			manager.ADPipeCheck ++;
		}

	}


	public void ADPipeSetting(){

		// An ad pipe hides the number, shows the home icon with the second material and uses its
		// own emissive colors.
		StagePointText.GetComponent<Renderer> ().enabled = false;
		HomeIcon.GetComponent<Renderer> ().enabled = true;

		HomeIcon.GetComponent<Renderer> ().material = PipeMaterial [1];

		PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 77f / 255f, 58f / 255f, 0f));
		PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 77f / 255f, 58f / 255f, 0f));
		PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 206f / 255f, 95f / 255f, 1f));
		PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (13f / 255f, 13f / 255f, 13f / 255f, 1f));
		HomeIcon.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 144f / 255f, 182f / 255f, 0f));

		SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0, 206f / 255f, 95f / 255f, 1f));

		// Zero, so GoalStageUp later receives 0 for an ad pipe.
		StagePoint = 0;

		AdCheck = true;

	}


	public void PipeSetting(){
	
		// The GameObject name selects the level, and each branch sets the emissive colors, the
		// text color and StagePoint. A name outside the five listed leaves all of them unchanged.
		if (transform.name == "Pipe_Lv0") {

			StagePointText.GetComponent<Renderer> ().enabled = true;
			HomeIcon.GetComponent<Renderer> ().enabled = false;

			PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 1f, 23f / 255f, 0f));
			PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 1f, 23f / 255f, 0f));
			PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (178f / 255f, 1f, 0, 1f));
			PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (53f / 255f, 0, 62f / 255f, 1f));
			SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0, 1f, 23f / 255f, 1f));

			StagePointText.GetComponent<TextMesh> ().color = new Color (0f, 1f, 0f, 1f);

			// Random.Range excludes its max. With PipeCheckPoint 3 and ModeStage 10 this gives 1
			// to 3; otherwise it gives 1 to ModeStage - 1, so the point stays at most ModeStage -
			// 1.
			if(manager.ModeStage > 1 + manager.PipeCheckPoint){
				StagePoint = Random.Range (1, 1+manager.PipeCheckPoint);
			} else if(manager.ModeStage <= 1 + manager.PipeCheckPoint){
				StagePoint = Random.Range (1, manager.ModeStage);
			}

		} else if (transform.name == "Pipe_Lv1") {

			StagePointText.GetComponent<Renderer> ().enabled = true;
			HomeIcon.GetComponent<Renderer> ().enabled = false;

			PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 86f / 255f, 1f, 1f));
			PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 86f / 255f, 1f, 1f));
			PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 1f, 244f / 255f, 1f));
			PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 51f / 255f, 2f / 255f, 1f));
			SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0, 86f / 255f, 1f, 1f));
			StagePointText.GetComponent<TextMesh> ().color = new Color (0f, 118f/255f, 1f, 1f);

			// Lv1 draws from 2 to 2 + PipeCheckPoint: with PipeCheckPoint 2 and ModeStage 10,
			// Range(2, 5) gives 2 to 4. Near the start the top becomes ModeStage - 1, and the
			// floor drops to 1 when ModeStage is 3 or less.
			if (manager.ModeStage > 3 + manager.PipeCheckPoint) {
				StagePoint = Random.Range (2, 3+manager.PipeCheckPoint);
			} else if(manager.ModeStage <= 3 + manager.PipeCheckPoint){
				if (manager.ModeStage > 3) {
					StagePoint = Random.Range (2, manager.ModeStage);
				} else {
					StagePoint = Random.Range (1, manager.ModeStage);
				}
			}
		} else if (transform.name == "Pipe_Lv2") {

			StagePointText.GetComponent<Renderer> ().enabled = true;
			HomeIcon.GetComponent<Renderer> ().enabled = false;

			PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (231f / 255f, 0, 0, 0f));
			PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (231f / 255f, 0, 0, 0f));
			PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (1f, 121f / 255f, 0, 0f));
			PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (50f / 255f, 0, 0, 0f));
			SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (231f / 255f, 0, 0, 0f));
			StagePointText.GetComponent<TextMesh> ().color = new Color (1f, 69/255f, 0, 1f);

			// Same scheme as Lv1, with floor 3 and threshold 4.
			if (manager.ModeStage > 4 + manager.PipeCheckPoint) {
				StagePoint = Random.Range (3, 4+manager.PipeCheckPoint);
			} else if(manager.ModeStage <= 4 + manager.PipeCheckPoint){
				if (manager.ModeStage > 4) {
					StagePoint = Random.Range (3, manager.ModeStage);
				} else {
					StagePoint = Random.Range (1, manager.ModeStage);
				}
			}
		} else if (transform.name == "Pipe_Lv3") {

			StagePointText.GetComponent<Renderer> ().enabled = true;
			HomeIcon.GetComponent<Renderer> ().enabled = false;

			PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (193f / 255f, 0, 52f / 255f, 0f));
			PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (193f / 255f, 0, 52f / 255f, 0f));
			PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (1f, 0, 100f / 255f, 0f));
			PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (0, 0, 45f/255f, 0f));
			SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (193f / 255f, 0, 52f / 255f, 0f));
			StagePointText.GetComponent<TextMesh> ().color = new Color (1f, 0, 164/255f, 1f);

			// Same scheme, with floor 4 and threshold 5, so higher levels draw from higher ranges.
			if (manager.ModeStage > 5 + manager.PipeCheckPoint) {
				StagePoint = Random.Range (4, 5+manager.PipeCheckPoint);
			} else if(manager.ModeStage <= 5 + manager.PipeCheckPoint){
				if (manager.ModeStage > 5) {
					StagePoint = Random.Range (4, manager.ModeStage);
				} else {
					StagePoint = Random.Range (1, manager.ModeStage);
				}
			}
		} else if (transform.name == "Pipe_Home") {

			// Home pipe: its StagePoint equals ModeStage - 1, the top of every capped range above.
			HomeCheck = true;

			StagePointText.GetComponent<Renderer> ().enabled = false;
			HomeIcon.GetComponent<Renderer> ().enabled = true;

			HomeIcon.GetComponent<Renderer> ().material = PipeMaterial [0];

			PipeSide [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (140f / 255f, 0, 171f / 255f, 0f));
			PipeSide [1].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (140f / 255f, 0, 171f / 255f, 0f));
			PipeUp.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (125f / 255f, 0, 1f, 0f));
			PipePattern.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (74f / 255f, 75f / 255f, 0, 0f));
			SkullEffPlan.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (140f / 255f, 0, 171f / 255f, 0f));
			HomeIcon.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (158f / 255f, 134f / 255f, 0, 0f));

			StagePoint = manager.ModeStage - 1;

		}

	}

	public void GoalIn(){

		// OnTriggerStay calls this on each physics step the ball stays inside. The per-pipe flag
		// and the shared GoalOnOff let only the first call through, across all pipes.
		if (!PipeCheckonoff && !manager.GoalOnOff) {

			if (AdCheck) {
				manager.AdMobManagerClass.ShowInterstitialAd_ReSet ();
			}
			manager.GoalOnOff = true;
			manager.FaidInOutClass.FaidCheckSetting (1);

			PipeCheckonoff = true;
			// An ad pipe passes 0 here, and a home pipe passes -(ModeStage - 1).
			manager.StageMoveSystemClass.GoalStageUp (-StagePoint);	
			manager.StageMoveSystemClass.StageMoveEvent(1.5f);

			if (!HomeCheck) {
				SkullEff.GetComponent<Animation> ().Play ("SkullEff");
				manager.SoundSystemClass.PipeInSoundEvent ();
			} else if(HomeCheck){
				
				SkullEff.GetComponent<Animation> ().Play ("SkullEff_Home");
				manager.SoundSystemClass.PipeInHomeSoundEvent ();
			}

			manager.GameOver = 2;

			// This call receives the positive StagePoint, while GoalStageUp above got it negated.
			manager.PigDogSystemClass.PigDogEvent_Back (StagePoint);

			manager.SaveEvent (1);
			manager.SaveEvent (2);

			manager.StagePointSetting (0);

			// The static analytics instance may be null, and then the call is skipped.
			if (AnalyticsSystem.AnalyticsSystemClass != null) {
				AnalyticsSystem.AnalyticsSystemClass.StageCheck ();
			}

		}
	}	
}
