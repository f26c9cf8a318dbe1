/*
 * Spends one stored fly item to move the player forward a random number of stages. The count and a
 * lockout stage are kept in PlayerPrefs. FlyItemStart takes an item, shows the item images and
 * rolls the distance with FlyItemStageSetting. It then records the landing stage and starts the
 * FlyItemEvent coroutine, which reveals the result after four seconds and moves the stage one
 * second later. FlyOnOff gates use: only 1 allows a start, and 0 is set on use. FlyItemImageOn
 * sets 2 on the recorded landing stage or 3 on the best stage, and both show the X mark.
 */
using UnityEngine;
using System.Collections;

public class FlyItemSystem : MonoBehaviour {

	public GameManager manager;
	/// <summary>
	/// Holds the "ItemFly" PlayerPrefs value, which is written back on each use.
	/// </summary>
	public int FlyItemCount;
	public GameObject[] FlyitemImage;
	public GameObject ItemFlyGameObject;
	public GameObject ItemFlyCountText;
	public GameObject FlyIcon;
	public GameObject ItemFlyMoveCountText;
	/// <summary>
	/// Number of stages the current flight moves; 0 means the roll failed.
	/// </summary>
	public int ItemFlyMoveCount;
	public GameObject Ui_X;
	public GameObject MaxStage;
	public bool ItemFlySoundOnOff;
	public int FlyOnOff = 1;
	/// <summary>
	/// Pitch of the fly sound; it restarts at 0.6 for each flight.
	/// </summary>
	float ItemFlySound = 0.6f;

	void Start(){
		manager = GameManager.Instance;
		FlyItemImageOff ();
		FlyItemCount = PlayerPrefs.GetInt ("ItemFly");
		FlyItemTextSetting ();
	}

	public void FlyItemCheck(){
		// Clears the recorded landing stage once the player is on any other stage, so the lockout
		// covers that one stage only.
		if(manager.ModeStage != PlayerPrefs.GetInt("ItemFlyPlayStage")){
			PlayerPrefs.SetInt("ItemFlyPlayStage",0);
		}
	}

	public void FlyItemImageOn(){
		// The landing-stage check comes first. A landing stage that is also the best stage
		// therefore gets 2 rather than 3, and MaxStage stays hidden.
		if (manager.ModeStage == PlayerPrefs.GetInt ("ItemFlyPlayStage")) {
			FlyOnOff = 2;
			Ui_X.GetComponent<Renderer>().enabled = true;
		}
		else if(manager.ModeStage == manager.BestStage){
			FlyOnOff = 3;
			Ui_X.GetComponent<Renderer>().enabled = true;
			MaxStage.GetComponent<Renderer>().enabled = true;
		}
	}

	public void FlyItemImageOff(){
		Ui_X.GetComponent<Renderer>().enabled = false;
		MaxStage.GetComponent<Renderer>().enabled = false;
	}

	/// <summary>
	/// Uses the same scale steps as the boom counter (0.07, 0.06, 0.05, with the text capped at "X
	/// 999" above 999), but leaves the position unchanged.
	/// </summary>
	public void FlyItemTextSetting(){
		if (FlyItemCount <= 9) {
            ItemFlyCountText.GetComponent<TextMesh>().text = "X " + FlyItemCount.ToString();
			ItemFlyCountText.transform.localScale = new Vector3 (0.07f,0.07f,1);
		}
		else if(FlyItemCount > 9 && FlyItemCount <= 99){
			ItemFlyCountText.GetComponent<TextMesh>().text = "X " + FlyItemCount.ToString();
			ItemFlyCountText.transform.localScale = new Vector3 (0.06f,0.06f,1);
		}
		else if(FlyItemCount > 99 && FlyItemCount <= 999){
			ItemFlyCountText.GetComponent<TextMesh>().text = "X " + FlyItemCount.ToString();
			ItemFlyCountText.transform.localScale = new Vector3 (0.05f,0.05f,1);
		}
		else if(FlyItemCount > 999){
			ItemFlyCountText.GetComponent<TextMesh>().text = "X 999";
			ItemFlyCountText.transform.localScale = new Vector3 (0.05f,0.05f,1);
		}
	}

	public void ItemFlySoundEvent(){
		// Each call raises the pitch by a tenth of the frame time. Called every frame, that adds
		// about 0.1 per second, taking 0.6 to roughly 1.0 over four seconds.
		ItemFlySound += Time.deltaTime * 0.1f;
		manager.SoundSystemClass.Item_Fly.GetComponent<AudioSource>().pitch = ItemFlySound;
	}

	public void FlyItemStart(){
		if (FlyItemCount > 0 && FlyOnOff == 1) {
			manager.SaveEvent(5);
			FlyOnOff = 0;
			FlyItemCount -= 1;
			PlayerPrefs.SetInt ("ItemFly", FlyItemCount);
			ItemFlySound = 0.6f;
			ItemFlyGameObject.GetComponent<Animation>().Play ("ItemFlyStart");
			// An image that lacks a Renderer or Collider is skipped for that component rather than
			// causing an error.
			for (int a = 0; a <= FlyitemImage.Length - 1; a++) {
				if(FlyitemImage[a].GetComponent<Renderer>() != null){
					FlyitemImage[a].GetComponent<Renderer>().enabled = true;
				}
				if(FlyitemImage[a].GetComponent<Collider>() != null){
					FlyitemImage[a].GetComponent<Collider>().enabled = true;
				}
			}
			ItemFlyMoveCountText.GetComponent<Animation> ().Play ("ItemFlyTextEvent");
			FlyItemStageSetting ();
			// The landing stage is stored before the coroutine moves there. With a roll of 0 it
			// equals the current stage, so the item locks the stage the player stays on.
			PlayerPrefs.SetInt ("ItemFlyPlayStage", manager.ModeStage + ItemFlyMoveCount);
			StartCoroutine (FlyItemEvent(4f));
			if(PlayerPrefs.GetInt("TutorialFly") == 0){
				PlayerPrefs.SetInt("TutorialFly",1);
            }
		}
	}
	
	public void FlyItemStageSetting(){
		int a = Random.RandomRange (1, 51);
		int BestStageCount = 0;
		// The success path runs when a is 1..49, on stage 1, or when fewer than two flights have
		// succeeded since the last failure. A failure needs a roll of 50, a stage other than 1 and
		// a FlyTurnCheck of 2 or more.
		if (a <= 49 || manager.ModeStage == 1 || PlayerPrefs.GetInt ("FlyTurnCheck") <= 1) {
			PlayerPrefs.SetInt("FlyTurnCheck",PlayerPrefs.GetInt("FlyTurnCheck") + 1);
			PlayerPrefs.SetInt("StagePoint",1);
			// BestStageCount is the gap to BestStage, capped at 15. For example, ModeStage 10
			// gives 10 with BestStage 20, and 15 with BestStage 40.
			if (manager.ModeStage + 15 >= manager.BestStage) {
				BestStageCount = manager.BestStage - manager.ModeStage;
			} else if (manager.ModeStage + 15 < manager.BestStage) {
				BestStageCount = 15;
			}
			if(BestStageCount < 3){
				// The exclusive upper bound gives 1 or 2. This also covers a gap of zero or less,
				// so a flight from the best stage still moves 1 or 2 stages.
				ItemFlyMoveCount = Random.RandomRange(1,3);
			}
			else if(BestStageCount >= 3){
				// Gives 3 up to BestStageCount inclusive, for example 3..10 for a gap of 10.
				ItemFlyMoveCount = Random.RandomRange(3,BestStageCount + 1);
			}
		}
		else if (a > 49 && manager.ModeStage != 1 && PlayerPrefs.GetInt ("FlyTurnCheck") > 1) {
			// Resetting the counter to 0 means the next two flights take the success path whatever
			// the roll.
			PlayerPrefs.SetInt("FlyTurnCheck",0);
			ItemFlyMoveCount = 0;
		}
	}
	


	IEnumerator FlyItemEvent(float waitTime){
		manager.SoundSystemClass.Item_Fly.GetComponent<AudioSource>().Play ();
		ItemFlySoundOnOff = true;
		yield return new WaitForSeconds(waitTime);
		manager.SoundSystemClass.Item_Fly.GetComponent<AudioSource>().Stop ();
		ItemFlySoundOnOff = false;
		// A positive result shows "+N" in yellow; a failure shows "0" in red and plays the fail
		// sound.
		if (ItemFlyMoveCount > 0) {
			ItemFlyMoveCountText.GetComponent<TextMesh> ().color = Color.yellow;
			ItemFlyMoveCountText.GetComponent<TextMesh> ().text = "+" + ItemFlyMoveCount.ToString ();
			manager.SoundSystemClass.Item_FlyLuck.GetComponent<AudioSource>().Play ();
		} else {
			ItemFlyMoveCountText.GetComponent<TextMesh> ().color = Color.red;
			ItemFlyMoveCountText.GetComponent<TextMesh> ().text = ItemFlyMoveCount.ToString ();
			manager.SoundSystemClass.Item_FlyFail.GetComponent<AudioSource>().Play ();
		}
		yield return new WaitForSeconds (1f);
		if (ItemFlyMoveCount > 0) {
			FlyIcon.GetComponent<Animation>().Play ("ItemFlyUp");
			manager.SoundSystemClass.Item_FlyStartEvent (1f);
		} else {
			FlyIcon.GetComponent<Animation>().Play ("ItemFlyDown");
			manager.SoundSystemClass.Item_FlyStartEvent (0.7f);
			manager.PigDogSystemClass.PigDogEvent_Fly ();
		}
		// A result of 0 still calls GoalStageUp and StageMoveEvent, passing 0 stages.
		manager.StageMoveSystemClass.GoalStageUp (ItemFlyMoveCount);
		manager.StageMoveSystemClass.StageMoveEvent (1);
	}
}
