/*
 * Counts down the manager's shot lock time on each ShotLockOn call; it subtracts Time.deltaTime,
 * so it expects one call per frame. At zero it sets GameOver to 2, enables the restart and stop
 * buttons and shows the button group, and below stage 10 it starts the finger animations two
 * seconds later. OnOff tracks whether the group is shown, so ShotLockOff and ShotLockOpen only
 * animate on a change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShotLock : MonoBehaviour {
	public GameManager manager;
		public GameObject Button_ReStart;
		public GameObject Button_Stop;
	public GameObject[] Finger;

		public GameObject Button_Group;

	bool OnOff;
	bool ShotCheckOnOff = true;

	public void ShotLockOn(){
		if(ShotCheckOnOff == true){
		if(manager.ShotLockOnTime > 0){
		manager.ShotLockOnTime -= Time.deltaTime;
		}else if(manager.ShotLockOnTime <= 0){
		
		manager.GameOver = 2;
		// Nothing in this class sets this back to true, so the timeout fires once per instance.
		ShotCheckOnOff = false;
		OnOff = true;
		Button_ReStart.GetComponent<Collider>().enabled=true;
		Button_Stop.GetComponent<Collider>().enabled=true;
		Button_Group.GetComponent<Animation>().Play("UI_ButtonGroupOn");
		
		if(manager.ModeStage<10){
			StartCoroutine(FingerStart(2f));
		}
	}
	}
	}
	
	IEnumerator FingerStart(float waitTime){
	yield return new WaitForSeconds(waitTime);
					for(var a = 0 ; a <= Finger.Length-1 ; ++a){
				if(Finger[a].GetComponent<Animation>() != null){
					Finger[a].GetComponent<Animation>().Play();	
				}	
			}
	}
	
	
	
	
	public void ShotLockOff(){
			if(OnOff == true){
			OnOff = false;
			Button_Group.GetComponent<Animation>().Play("UI_ButtonGroupOff");
		}
		}
	
	public void ShotLockOpen(){
		if(OnOff == false){
			OnOff = true;
			
				Button_Group.GetComponent<Animation>().Play("UI_ButtonGroupOn");
				Button_ReStart.GetComponent<Collider>().enabled=true;
				Button_Stop.GetComponent<Collider>().enabled=true;
			}
			}
}
