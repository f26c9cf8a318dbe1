/*
 * Shows the end-of-run results screen. Start first runs EnddingDate, which reads the mode from the
 * EnddingType pref, loads and archives that mode's run totals, resets the live keys, grants unlock
 * flags and achievements, and reports the ranking. Start then fills the text meshes. Update
 * scrolls EndObject up, plays the ending text animation and then shows the share button. Clicks
 * are raycast: the home button fades out and loads the main page, the share button shares, and any
 * other collider runs time at 6x until the button is released.
 */
using UnityEngine;
using System.Collections;

public class EnddingPage : MonoBehaviour {
	
	#region SNSClass
	public SnsEndding SnsEnddingClass;
	#endregion

	#region FaidOut
	public GameObject FaidInOutImage;
	#endregion

	#region EnddingScore
	public GameObject PlayTime;
	public GameObject PipeIn;
	public GameObject HomeIn;
	public GameObject BoomItem;
	public GameObject FlyItem;

	public float Endding_PlayTime;
	public string TimeCheck3600Text = "00";
	public float TimeCheck3600 = 0;
	public string TimeCheck60Text = "00";
	public float TimeCheck60 = 0;
	public string TimeCheck1Text = "00";
	public float TimeCheck1 = 0;
	public int Endding_PipeIn;
	public int Endding_HomeIn;
	public int Endding_BoomItem;
	public int Endding_FlyItem;
	#endregion

	#region EnddingMove
	public GameObject EndObject;
	public float EnddingTime= 60;
	public float EnddingTime2 = 0.5f;
	#endregion

	#region ButtinTouch
	public GameObject TouchSound;
	public string ModeText;
	private Ray ray;
	private RaycastHit hit;
	#endregion

	#region ButtonClass
	public GameObject Share;
	public GameObject ItemBoom;
	public GameObject ItemFly;
	#endregion

	#region EndingTextUi
	public GameObject EndingTextUi;
	#endregion

	#region Start/Update
	private void Start()
	{
		#region ModeCheck
		EnddingDate();
		#endregion

		#region Time Set
		bool TimeCheck = true;
		// Rounding happens first so the loop leaves a whole number of seconds. The loop consumes
		// Endding_PlayTime, which ends holding only the leftover seconds.
		Endding_PlayTime = Mathf.RoundToInt(Endding_PlayTime);
		// For example, 3725 s takes the hours branch once (1, leaving 125), the minutes branch
		// twice (2, leaving 5), then the seconds branch, and shows "01 : 02 : 05".
		while (TimeCheck) {
			if (Endding_PlayTime >= 3600) {
				TimeCheck3600 ++;
				Endding_PlayTime -= 3600;
				
				if(TimeCheck3600 < 10){
					TimeCheck3600Text = "0" + TimeCheck3600.ToString("N0");	
				}
				else{
					TimeCheck3600Text = TimeCheck3600.ToString("N0");
				}
			}
			else if(Endding_PlayTime >= 60){
				TimeCheck60 ++;
				Endding_PlayTime -= 60;

				if(TimeCheck60 < 10){
					TimeCheck60Text = "0" + TimeCheck60.ToString("N0");	
				}
				else{
					TimeCheck60Text = TimeCheck60.ToString("N0");
				}
			}
			else if (Endding_PlayTime <= 60) {
				TimeCheck1 = Endding_PlayTime;

				if(TimeCheck1 < 10){
					TimeCheck1Text = "0" + Endding_PlayTime.ToString("N0");	
				}
				else{
					TimeCheck1Text = Endding_PlayTime.ToString("N0");
				}
				TimeCheck = false;
			}
		}
		PlayTime.GetComponent<TextMesh>().text = TimeCheck3600Text + " : " + TimeCheck60Text + " : " + TimeCheck1Text;
		PipeIn.GetComponent<TextMesh>().text = Endding_PipeIn.ToString("N0");
		HomeIn.GetComponent<TextMesh>().text = Endding_HomeIn.ToString("N0");
		BoomItem.GetComponent<TextMesh>().text = Endding_BoomItem.ToString("N0");
		FlyItem.GetComponent<TextMesh>().text = Endding_FlyItem.ToString("N0");
		#endregion

		#region Position&Scale
		// EnddingTime starts at EndObject's y. Update raises it at one unit per second while it is
		// negative, so an object already at or above 0 skips the scroll.
		EnddingTime = EndObject.transform.position.y;
		// Zero scale hides both objects. Update keeps playing the Share animation while its x
		// scale is under 0.2, so starting at 0 is what triggers that animation.
		EndingTextUi.transform.localScale = new Vector3 (0, 0, 1);
		Share.transform.localScale = new Vector3 (0, 0, 1);
		#endregion
	}
	
	#region ButtonFunction
	public void ButtonHitAni(){
		// Reads the hit stored by the latest ButtonDown raycast, so it is only meaningful after
		// one.
		if (hit.transform.gameObject.GetComponent<Animation>()) {
			hit.transform.gameObject.GetComponent<Animation>().Play();
		}
	}

	public void ButtonTouchSound(){
		TouchSound.GetComponent<AudioSource>().Play();
	}

	public void ButtonDown(){
		if(Physics.Raycast(ray,out hit)){

			#region HomeButton
			if(hit.transform.gameObject.name == "Button_Home") {
				ButtonHitAni();
				ButtonTouchSound();
				StartCoroutine(EnddingFaidIn(3.0f));
			}
			#endregion
	
			#region SnsButton
			else if(hit.transform.gameObject.name == "Button_Share") {
				ButtonTouchSound();
				SnsEnddingClass.SnsShareSetting();
			}
			#endregion
		
			else{
				// Any other collider speeds the ending up sixfold, and Update restores scale 1 on
				// mouse release. A click that hits nothing changes nothing.
				Time.timeScale = 6;
			}
		}
	}
	#endregion

	public void ItemClearCheck(){
		ItemBoom.GetComponent<Animation>().Play();
		ItemFly.GetComponent<Animation>().Play();
	}

	private void Update()
	{
		#region InputSetting
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			ButtonDown();
		}
		else if(Input.GetMouseButtonUp(0)){
			Time.timeScale = 1;
		}
		#endregion

		#region EnddingMove
		if(EnddingTime < 0){
			EnddingTime += Time.deltaTime;
			EndObject.transform.position = new Vector3(EndObject.transform.position.x, EnddingTime, EndObject.transform.position.z);
		}
		else if(EnddingTime2 > 0){
			EndingTextUi.GetComponent<Animation>().Play();
			EnddingTime2 -= Time.deltaTime;
		}
		else if(Share.transform.localScale.x < 0.2f){
			SnsEnddingClass.ScreenshotSetting();
			Share.GetComponent<Animation>().Play();
		}
		#endregion
	}
	#endregion

	#region EnddingFaidIn
	IEnumerator EnddingFaidIn(float waitTime){
		// WaitForSeconds uses scaled time, so these waits stretch or shrink with Time.timeScale.
		yield return new WaitForSeconds(waitTime);
		FaidInOutImage.GetComponent<Animation>().Play("FaidOut_Endding2");
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("2.MainPage");
	}
	#endregion
	
	#region Score
	public void EnddingDate(){

		// 0 is Normal and 1 is Hard. Any other value loads nothing and leaves the totals at their
		// inspector values, but the ranking update below still runs.
		switch(PlayerPrefs.GetInt("EnddingType"))
		{
			
		#region Normal
		case 0 :
			ModeText = "Normal";
			ModeDateSave();
			if(PlayServicesSystem.PlayServicesSystemClass){
				
				// A clear that used no bomb or fly items sets both unlock flags, reports
				// achievement 1 or 3 and plays the item animations; otherwise only the costume
				// flag is set, with achievement 0 or 2. The flags are written only when
				// PlayServicesSystemClass exists.
				if( Endding_BoomItem == 0 && Endding_FlyItem == 0){
					
					if(PlayerPrefs.GetInt("WayGet13") == 0){
						PlayerPrefs.SetInt("WayGet13",1);
					}
					if(PlayerPrefs.GetInt("CostumeGet13") == 0){
						PlayerPrefs.SetInt("CostumeGet13",1);
					}
					PlayServicesSystem.PlayServicesSystemClass.AchievementsUpdate(1);
					ItemClearCheck();
					
				}
				else{
					if(PlayerPrefs.GetInt("CostumeGet13") == 0){
						PlayerPrefs.SetInt("CostumeGet13",1);
					}
					PlayServicesSystem.PlayServicesSystemClass.AchievementsUpdate(0);
				}
			}
			break;
		#endregion
			
		#region Hard
		case 1:
			ModeText = "Hard";
			ModeDateSave();
			if(PlayServicesSystem.PlayServicesSystemClass){
				
				if( Endding_BoomItem == 0 && Endding_FlyItem == 0){
					if(PlayerPrefs.GetInt("WayGet14") == 0){
						PlayerPrefs.SetInt("WayGet14",1);
					}
					if(PlayerPrefs.GetInt("CostumeGet14") == 0){
						PlayerPrefs.SetInt("CostumeGet14",1);
					}
					PlayServicesSystem.PlayServicesSystemClass.AchievementsUpdate(3);
					ItemClearCheck();
					
				}
				else{
					if(PlayerPrefs.GetInt("CostumeGet14") == 0){
						PlayerPrefs.SetInt("CostumeGet14",1);
					}
					PlayServicesSystem.PlayServicesSystemClass.AchievementsUpdate(2);
				}
			}
			
			break;
		#endregion
			
		}

		// This runs before Start splits the time, so the ranking receives the loaded play time as
		// raw seconds.
		if(PlayServicesSystem.PlayServicesSystemClass){
			PlayServicesSystem.PlayServicesSystemClass.RankingUpdate(Endding_PlayTime);
		}
	}
	
	public void ModeDateSave(){	

		if(AnalyticsSystem.AnalyticsSystemClass){
			AnalyticsSystem.AnalyticsSystemClass.EnddingCheck();
		}

		// Keys join the mode name and a suffix, for example "NormalModePlayTime". They are read
		// before the resets below zero them.
		Endding_PlayTime = PlayerPrefs.GetFloat(ModeText + "ModePlayTime");
		Endding_PipeIn = PlayerPrefs.GetInt(ModeText + "ModePipeIn");
		Endding_HomeIn = PlayerPrefs.GetInt(ModeText + "ModeHomeIn"); 
		Endding_BoomItem = PlayerPrefs.GetInt(ModeText + "ModeBoom"); 
		Endding_FlyItem = PlayerPrefs.GetInt(ModeText + "ModeFly");

		// The totals are copied to Save_-prefixed keys. The live keys are then reset so the next
		// run of this mode starts at stage 1 with zero counters.
		PlayerPrefs.SetFloat("Save_" +ModeText + "ModePlayTime",Endding_PlayTime);
		PlayerPrefs.SetInt("Save_" +ModeText +"ModePipeIn",Endding_PipeIn);
		PlayerPrefs.SetInt("Save_" +ModeText + "ModeHomeIn",Endding_HomeIn);
		PlayerPrefs.SetInt("Save_" +ModeText + "ModeBoom",Endding_BoomItem);
		PlayerPrefs.SetInt("Save_" +ModeText + "ModeFly",Endding_FlyItem);
		
		PlayerPrefs.SetInt(ModeText + "ModeStage",1);
		PlayerPrefs.SetInt(ModeText +"_LongStageCheck",0);
		PlayerPrefs.SetInt("Max" + ModeText + "ModeStage",1);
		PlayerPrefs.SetFloat(ModeText + "ModePlayTime",0);
		PlayerPrefs.SetInt(ModeText +"ModePipeIn",0);
		PlayerPrefs.SetInt(ModeText + "ModeHomeIn",0); 
		PlayerPrefs.SetInt(ModeText + "ModeBoom",0); 
		PlayerPrefs.SetInt(ModeText + "ModeFly",0);
	}
	#endregion
}
