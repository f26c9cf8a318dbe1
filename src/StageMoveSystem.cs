/*
 * Moves the player between stages after a goal. GoalStageUp must run first to set NextStage and
 * save the stage. StageMoveEvent then waits and fades out, and GoalInEvent steps ModeStage one at
 * a time toward NextStage with sound and a counter animation, then reloads the scene. If NextStage
 * is past EndingCount, it saves the clear flags and loads the ending scene instead.
 */
using UnityEngine;
using System.Collections;

public class StageMoveSystem : MonoBehaviour {
	public GameManager manager;
	
	// Use this for initialization
	void Start () {
		manager=GameManager.Instance;
	}
	
	public void StageMoveEvent(float MoveTime){
		StartCoroutine(GoalInFadeOut(MoveTime));
	}
		
		/// <summary>
		/// Moves the stage by StagePoint, which may be negative; a target past EndingCount marks the
		/// ending as next and saves stage 1, and a target below 1 clamps to 1.
		/// </summary>
		public void GoalStageUp(int StagePoint){
		// Example with EndingCount 10 and ModeStage 5: StagePoint 3 sets NextStage to 8 and saves
		// 8. StagePoint 7 gives 12, so NextStage becomes 11 and 1 is saved. StagePoint -6 gives
		// -1, so NextStage becomes 1.
		if(manager.ModeStage + StagePoint <= manager.EndingCount && manager.ModeStage + StagePoint >= 1 ){
			manager.NextStage=manager.ModeStage+StagePoint;
			PlayerPrefs.SetInt(manager.ModeText+"ModeStage",manager.ModeStage + StagePoint);
			
			// Only a move that lands exactly on stage 1 through this branch calls SaveEvent(3);
			// the clamp branch below does not.
			if(manager.NextStage<= 1){
			manager.SaveEvent(3);
			}
			
		}else if(manager.ModeStage + StagePoint > manager.EndingCount){
			manager.NextStage= manager.EndingCount+1;
			
			PlayerPrefs.SetInt(manager.ModeText+"ModeStage",1);
		}else if(manager.ModeStage + StagePoint < 1){ 
			manager.NextStage=1;
			PlayerPrefs.SetInt(manager.ModeText+"ModeStage",1);
		}
	}
	
		/// <summary>
		/// Waits waitTime, plays the stage fade or ending fade, then allows 0.85 seconds before
		/// counting stages.
		/// </summary>
		IEnumerator GoalInFadeOut(float waitTime){
		yield return new WaitForSeconds(waitTime);
		
			if(manager.NextStage<=manager.EndingCount){
				manager.FaidInOutClass.FaidExitProduction();
			}else if(manager.NextStage>manager.EndingCount){
				manager.FaidInOutClass.FaidInOutImage.GetComponent<Animation>().Play("FaidOut_Endding");
				manager.FaidInOutClass.NoTextImage();
			}
		yield return new WaitForSeconds(0.85f);
		StartCoroutine(GoalInEvent(0.2f));
	}
		
		IEnumerator GoalInEvent(float waitTime){
		bool onoff=true;
			if(manager.NextStage <= manager.EndingCount){
				// Each pass moves one step. GoalStageUp keeps NextStage at 1 or above, so the
				// ModeStage>1 guard never blocks the way down. With waitTime 0.2, going from 5 to
				// 8 takes three 0.34-second steps before the reload.
				while(onoff==true){
					
					if(manager.ModeStage < manager.NextStage){
					manager.SoundSystemClass.StageUpSoundEvent();
					manager.FaidInOutClass.StageCountText.GetComponent<Animation>().Play("FaidTextUp");
					manager.ModeStage++;
					
					manager.FaidInOutClass.StageCountTextStart(manager.ModeCheck,manager.ModeStage,PlayerPrefs.GetInt("EndingCount"));
					yield return new WaitForSeconds(waitTime+0.14f);
					}else if(manager.ModeStage > manager.NextStage && manager.ModeStage>1){
					manager.SoundSystemClass.StageDownSoundEvent();
					manager.FaidInOutClass.StageCountText.GetComponent<Animation>().Play("FaidTextDown");
					manager.ModeStage--;
					manager.FaidInOutClass.StageCountTextStart(manager.ModeCheck,manager.ModeStage,PlayerPrefs.GetInt("EndingCount"));
					yield return new WaitForSeconds(waitTime);
					}else if(manager.ModeStage==manager.NextStage){
						Application.LoadLevel(Application.loadedLevelName);
						onoff=false;
					yield return new WaitForSeconds(waitTime);
					}
				
				}
			}else if(manager.NextStage>manager.EndingCount){
				// ModeCheck 0 and 1 pick the ending type and clear flag; other values load
				// nothing.
				if(manager.ModeCheck==0){
					PlayerPrefs.SetInt("EnddingType",0);
					PlayerPrefs.SetInt("NormalGameClear",1);
					Application.LoadLevel("EndingPage");
				}else if(manager.ModeCheck==1){
					PlayerPrefs.SetInt("EnddingType",1);
					PlayerPrefs.SetInt("HardGameClear",1);
					Application.LoadLevel("EndingPage");
				}
			}
		}
}
