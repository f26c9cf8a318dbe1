/*
 * Spends one stored boom item to settle the player's current stage with a random outcome. It keeps
 * the item count and a per-stage lockout in PlayerPrefs. Start loads the count and decides whether
 * the item is locked on this stage. BoomItemEvent checks the game state, takes one item and picks
 * an outcome: BoomItemNomber restarts the scene after 1.5 seconds, BoomItemUp launches the player
 * upward, and BoomItemDestory advances one stage. Each outcome writes the stage number on which
 * the lockout will apply.
 */
using UnityEngine;
using System.Collections;

public class BoomSystem : MonoBehaviour {

	public GameManager manager;
	public GameObject BoomEffObject;
	public ParticleSystem BoomEff_Object;
	public ParticleSystem BoomEff_Smog;
	public GameObject BoomEff_Destory;
	public GameObject BoomEff_Defects;
	/// <summary>
	/// Holds the "ItemBoom" PlayerPrefs value, which is written back after each use.
	/// </summary>
	public int BoomCount;
	public GameObject Ui_X;
	public GameObject BoonCountText;
	/// <summary>
	/// BoomItemEvent can fire only while this is true. It is cleared on use, and also when Start
	/// finds that the lockout stage matches the current stage.
	/// </summary>
	public bool PlayOnOff = true;
	public bool BoomOnOff;

	void Start(){
		manager = GameManager.Instance;
		BoomCount = PlayerPrefs.GetInt ("ItemBoom");
		BoomEff_Object.GetComponent<Renderer>().material.SetColor ("_EmisColor",manager.PlayObjectColor);
		BoomItemTextSetting ();
		// "ItemBoomPlayStage" holds the stage on which the item stays locked. A restart after
		// BoomItemNomber reloads the same stage, so the check matches, the X stays shown and the
		// item can't be used twice there. On any other stage the key is cleared to 0.
		if(manager.ModeStage == PlayerPrefs.GetInt("ItemBoomPlayStage")){
			PlayOnOff = false;
			Ui_X.GetComponent<Renderer>().enabled = true;
		}
		else{
			PlayerPrefs.SetInt("ItemBoomPlayStage",0);
			PlayOnOff = true;
			Ui_X.GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Larger counts get a smaller text scale so that more digits fit. For example, 5 shows at
	/// 0.07, 42 at 0.06, and 500 at 0.05 with x moved to 5.47. Any count above 999 is capped to the
	/// text "X 999".
	/// </summary>
	public void BoomItemTextSetting(){
		if (BoomCount <= 9) {
			BoonCountText.GetComponent<TextMesh> ().text = "X " + BoomCount.ToString ();
			BoonCountText.transform.localPosition = new Vector3(5.45f, BoonCountText.transform.localPosition.y,BoonCountText.transform.localPosition.z);
			BoonCountText.transform.localScale = new Vector3(0.07f,0.07f,1);
		}
		else if(BoomCount > 9 && BoomCount <= 99){
			BoonCountText.GetComponent<TextMesh> ().text = "X " + BoomCount.ToString ();
			BoonCountText.transform.localPosition = new Vector3(5.45f,BoonCountText.transform.localPosition.y,BoonCountText.transform.localPosition.z);
			BoonCountText.transform.localScale = new Vector3(0.06f,0.06f,1);
		}
		else if(BoomCount > 99 && BoomCount <= 999){
			BoonCountText.GetComponent<TextMesh> ().text = "X " + BoomCount.ToString ();
			BoonCountText.transform.localPosition = new Vector3(5.47f,BoonCountText.transform.localPosition.y,BoonCountText.transform.localPosition.z);
			BoonCountText.transform.localScale = new Vector3(0.05f,0.05f,1);
		}
		else if(BoomCount > 999){
			BoonCountText.GetComponent<TextMesh> ().text = "X 999";
			BoonCountText.transform.localPosition = new Vector3(5.47f,BoonCountText.transform.localPosition.y,BoonCountText.transform.localPosition.z);
			BoonCountText.transform.localScale = new Vector3(0.05f,0.05f,1);
		}
	}

	public void BoomItemEvent(){
		// Use requires a count above zero, PlayOnOff set, a GameOver value of 1 or more and
		// GoalOnOff false. The item is spent before the outcome is rolled, so every outcome costs
		// one boom.
		if (BoomCount > 0 && PlayOnOff && manager.GameOver >= 1 && !manager.GoalOnOff) {
			manager.SaveEvent(4);
            manager.SoundSystemClass.Item_BoomSoundEvent();
            PlayOnOff = false;
			Ui_X.GetComponent<Renderer>().enabled = true;
			BoomCount -= 1;
			PlayerPrefs.SetInt ("ItemBoom", BoomCount);
			BoomItemTextSetting ();
			// With int bounds, RandomRange excludes the upper bound, so a runs from 1 to 50.
			// Values 1–39 (39 of 50) restart the stage. Values 40–49 (10 of 50) advance a stage
			// only while ModeStage is below BestStage, and otherwise restart. Only 50 (1 of 50)
			// launches the player upward.
			int a = Random.RandomRange (1, 51);
			if(a < 40){
				BoomItemNomber();
			}
			else if(a >= 40 && a <= 49){
				if(manager.ModeStage < manager.BestStage){
					BoomItemDestory();
				}
				else if(manager.ModeStage >= manager.BestStage){
					BoomItemNomber();
				}
			}
			else if(a > 49){
				BoomItemUp();
			}
		}
	}

	public void BoomItemNomber(){
		// Locking the current stage means the reloaded scene's Start sees a match and disables the
		// item.
		PlayerPrefs.SetInt ("ItemBoomPlayStage", manager.ModeStage);
		BoomEffObject.transform.position = new Vector3 (manager.PlayObject.transform.position.x, manager.PlayObject.transform.position.y,BoomEffObject.transform.position.z);
		BoomEff_Object.Play ();
		BoomEff_Smog.Play ();
		manager.PlayObjectSettingClass.Boom_PlayObjectPlanChange ();
		// A kinematic body stops physics from moving the player during the 1.5-second wait before
		// the reload.
		manager.PlayObject.GetComponent<Rigidbody> ().isKinematic = true;
		StartCoroutine (ReStart (1.5f));
	}
	/// <summary>
	/// Waits, calls the manager's fade, then reloads the scene by its loaded name, so the same
	/// stage starts over.
	/// </summary>
	IEnumerator ReStart(float waitTime){
		yield return new WaitForSeconds(waitTime);
		manager.FaidEvent ();
		manager.SceneMoveClass.SceneMoveEvent (Application.loadedLevelName);
    }

	public void BoomItemUp(){
		PlayerPrefs.SetInt ("ItemBoomPlayStage", manager.ModeStage);
		BoomEffObject.transform.position = new Vector3 (manager.PlayObject.transform.position.x, manager.PlayObject.transform.position.y,BoomEffObject.transform.position.z);
		BoomEff_Smog.Play ();
		// Only the vertical velocity is replaced, with 55; the horizontal and depth components are
		// kept.
		manager.PlayObject.GetComponent<Rigidbody> ().velocity = new Vector3 (manager.PlayObject.GetComponent<Rigidbody> ().velocity.x, 55f, manager.PlayObject.GetComponent<Rigidbody> ().velocity.z);
		BoomEff_Defects.GetComponent<Animation>().Play();
	}

	public void BoomItemDestory(){
        BoomOnOff = true;
        // Locks the next stage, because this outcome moves the player one stage forward.
        PlayerPrefs.SetInt ("ItemBoomPlayStage", manager.ModeStage + 1);
        manager.PigDogSystemClass.PigDogEvent_Boom ();		
        manager.StageMoveSystemClass.GoalStageUp (1);
        manager.StageMoveSystemClass.StageMoveEvent (2);
		BoomEffObject.transform.position = new Vector3 (manager.PlayObject.transform.position.x, manager.PlayObject.transform.position.y,BoomEffObject.transform.position.z);
		BoomEff_Object.Play ();
		BoomEff_Smog.Play ();
		BoomEff_Destory.transform.localScale = new Vector3(7f,7f,1);
		BoomEff_Destory.GetComponent<Renderer>().enabled = true;
		// Zero scale hides the player, and the kinematic body freezes it while the stage move
		// runs.
		manager.PlayObject.transform.localScale = new Vector3(0,0,0);
		manager.PlayObject.GetComponent<Rigidbody> ().isKinematic = true;
		BoomEff_Defects.GetComponent<Animation>().Play();
    }
}
