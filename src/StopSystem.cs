/*
 * Toggles the pause panel and, when a best clear time exists, fills it with the best clear time,
 * the play time and the item counts. StopEvent flips StopOnOff between 1 and -1 and calls StopOn
 * or StopOff, which move this object into view at local (0,0) or up to y 30. RecordCount turns
 * seconds into an hours, minutes and seconds string.
 */
using UnityEngine;

public class StopSystem : MonoBehaviour {
	public GameManager manager;
	
	public GameObject StopObject;
		
		public GameObject BestClearTime;
		public GameObject PlayTime;
		
		public GameObject Button_ReSet;
		public GameObject Button_ReSetOk;
		
		public GameObject BoomCountIcon;
		public GameObject BoomCountText;
		public GameObject FlyCountText;
		public GameObject FlyCountIcon;
		
		
		
		 public float TimeCheck3600;
		 public float TimeCheck60;
		 public float TimeCheck1;
		public string TimeSetting;
		public string TimeCheck3600Text="00";
		public string TimeCheck60Text="00";	
		public string TimeCheck1Text="00";
		
		 /// <summary>
		 /// Any value other than 1 or -1 makes StopEvent do nothing.
		 /// </summary>
		 public float StopOnOff=1;
		 bool OnOff=true;
	// Use this for initialization
	void Start () {
		manager=GameManager.Instance;
	}
		
		
		public void RecordTimeOn(){
			BestClearTime.GetComponent<Renderer>().enabled=true;
			PlayTime.GetComponent<Renderer>().enabled=true;
			
			Button_ReSet.GetComponent<Renderer>().enabled=true;
			Button_ReSet.GetComponent<Collider>().enabled=true;
			
			
			Button_ReSetOk.GetComponent<Renderer>().enabled=true;
			Button_ReSetOk.GetComponent<Collider>().enabled=true;
			
			BoomCountIcon.GetComponent<Renderer>().enabled=true;
			BoomCountText.GetComponent<Renderer>().enabled=true;
			FlyCountText.GetComponent<Renderer>().enabled=true;
			FlyCountIcon.GetComponent<Renderer>().enabled=true;
			
			
			
			// Caps the display at three digits: a count of 1000 or more shows as 999.
			if(manager.Endding_BoomItem < 1000){
				BoomCountText.GetComponent<TextMesh>().text = manager.Endding_BoomItem.ToString();
			}else{
				BoomCountText.GetComponent<TextMesh>().text = "999";
			}
			if(manager.Endding_FlyItem < 1000){
				FlyCountText.GetComponent<TextMesh>().text = manager.Endding_FlyItem.ToString();
			}else{
				FlyCountText.GetComponent<TextMesh>().text = "999";
			}
			for(var a = 0 ; a <= 2 ; ++a){
				if(a==0){
					OnOff=true;
					// OnOff is set before each RecordCount because its loop clears it. TimeReset
					// follows because the counters add up across calls, so the second time starts
					// from zero.
					RecordCount(manager.BestClearTimeSet);
					BestClearTime.GetComponent<TextMesh>().text = TimeSetting;	
					TimeReset();
				}else if(a==1){
					OnOff=true;
					RecordCount(manager.Endding_PlayTime);
					PlayTime.GetComponent<TextMesh>().text = TimeSetting;	
					TimeReset();
				}
			}
		}
		
		
		public void RecordTimeOff(){
			BestClearTime.GetComponent<Renderer>().enabled=false;
			PlayTime.GetComponent<Renderer>().enabled=false;
			
			Button_ReSet.GetComponent<Renderer>().enabled=false;
			Button_ReSet.GetComponent<Collider>().enabled=false;
			
			
			Button_ReSetOk.GetComponent<Renderer>().enabled=false;
			Button_ReSetOk.GetComponent<Collider>().enabled=false;
		}
		
		public void RecordCount(float Endding_PlayTime){
			// Example: 3725.4 rounds to 3725. One pass takes 3600 for 1 hour, the next takes 60
			// twice for 2 minutes, and the 5 left become seconds, giving "01 : 02 : 05". Exactly
			// 60 goes to minutes, leaving 00 seconds.
			Endding_PlayTime = Mathf.RoundToInt(Endding_PlayTime);
			while(OnOff == true){
						if(Endding_PlayTime >= 3600){
						TimeCheck3600++;
						Endding_PlayTime-=3600f;
							// Values under 10 get a leading zero; hours of 100 or more print all
							// their digits.
							if(TimeCheck3600 < 10) {TimeCheck3600Text = "0"+TimeCheck3600.ToString("N0");
						}else {TimeCheck3600Text = TimeCheck3600.ToString("N0");}
					}else if(Endding_PlayTime >= 60){
						TimeCheck60++;
						Endding_PlayTime-=60f;
							if(TimeCheck60 < 10) {TimeCheck60Text = "0"+TimeCheck60.ToString("N0");
						}else {TimeCheck60Text = TimeCheck60.ToString("N0");}
					}else if(Endding_PlayTime <= 60){
						TimeCheck1 = Endding_PlayTime;
							if(TimeCheck1 < 10) {TimeCheck1Text = "0"+TimeCheck1.ToString("N0");
						}else {TimeCheck1Text = TimeCheck1.ToString("N0");}
						OnOff=false;
							}
			}
			TimeSetting=TimeCheck3600Text+" : "+TimeCheck60Text+" : "+TimeCheck1Text;
		}
		
		public void TimeReset(){
			TimeCheck3600=0;
			TimeCheck60=0;
			TimeCheck1=0;
				TimeCheck3600Text="00";
				TimeCheck60Text="00";
				TimeCheck1Text="00";
		}
		
		
		
		
		
		public void StopEvent(){
			if(StopOnOff==1){
				StopOn();
				StopOnOff *= -1;
			}else if(StopOnOff==-1){
				StopOff();
				StopOnOff *= -1;
			}
		}
		
		
		public void StopOn(){
			if(manager.BestClearTimeSet > 0){
			RecordTimeOn();
			}
			StopObject.GetComponent<Animation>().Play("StopObject");
			transform.localPosition = new Vector3(0,0,transform.localPosition.z);
			manager.FlyItemSystemClass.FlyItemImageOn();
		}
		
		public void StopOff(){
			if(manager.BestClearTimeSet > 0){
			RecordTimeOff();
			}
			transform.localPosition = new Vector3(0,30,transform.localPosition.z);
			manager.FlyItemSystemClass.FlyItemImageOff();
		}
		

}
