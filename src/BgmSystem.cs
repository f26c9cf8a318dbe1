/*
 * Plays a background track chosen from saved settings, fading the old one out when the choice
 * changes and fading out again after a per-track play time. BgmCheckSetting loads BgmNumber and
 * PlayTime. Update sees BgmNumber differ from BgmCheck, fades out at 0.4 per second unless the
 * saved BgmOnOff flag is 0, and then calls BgmPlay. PlayTimeCheck counts down, fades, stops and
 * saves the flag as 0.
 */
using UnityEngine;

public class BgmSystem : MonoBehaviour {
	public static BgmSystem BgmSystemClass;
	public GameManager manager;
		public AudioClip[] BgmList;
		public int BgmNumber;
		int BgmCheck;
		public float BgmVolume;
		public int BgmOnOff;
	public float BgmVolumeSetting=0.5f;
	
	public float PlayTime;
	public bool PlayTimeOnOff;
	
	
		void Start () {
			BgmSystemClass = this;
		}
	
	public void BgmCheckSetting(){
		BgmOnOff = PlayerPrefs.GetInt ("BgmOnOff");
		
		if(PlayerPrefs.GetInt("BgmSetting") == 1){
			BgmNumber = 1;
			
			// This is compared after BgmNumber is set, so PlayTime resets only when the chosen
			// track changes; settings outside 1 to 7 change nothing.
			if(BgmCheck != BgmNumber){
			PlayTime=19.5f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 2){
			BgmNumber = 2;
			if(BgmCheck != BgmNumber){
			PlayTime=29f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 3){
			BgmNumber = 3;
			if(BgmCheck != BgmNumber){
			PlayTime=14.5f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 4){
			BgmNumber = 4;
			if(BgmCheck != BgmNumber){
			PlayTime=9.5f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 5){
			BgmNumber = 5;
			if(BgmCheck != BgmNumber){
			PlayTime=11f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 6){
			BgmNumber = 6;
			if(BgmCheck != BgmNumber){
			PlayTime=27.5f;
			}
		}else if(PlayerPrefs.GetInt("BgmSetting") == 7){
			BgmNumber = 7;
			if(BgmCheck != BgmNumber){
			PlayTime=25.5f;
			}
		}
	}
	
	void Update () {
		
		if(BgmNumber != BgmCheck){
			if(BgmOnOff==0){
						BgmCheck=BgmNumber;
						BgmVolume = BgmVolumeSetting;
						BgmPlay();
					PlayerPrefs.SetInt("BgmOnOff",1);
					}else if(BgmOnOff==1){
						if(BgmVolume>0){
							// From the default 0.5 volume, silence comes after 1.25 seconds.
							BgmVolume-=Time.deltaTime*0.4f;
							GetComponent<AudioSource>().volume=BgmVolume;
						}
						else{
							BgmCheck=BgmNumber;
							BgmVolume = BgmVolumeSetting;
							BgmPlay();
							PlayerPrefs.SetInt("BgmOnOff",1);
						}
					}
		}
		if(PlayTimeOnOff){
		PlayTimeCheck();
		}
	}
	
		public void PlayTimeCheck(){
			if(PlayTime>0){
				PlayTime-=Time.deltaTime;
			}else if(PlayTime<=0){
				PlayTime=0;
				if(BgmVolume>0){
							BgmVolume-=Time.deltaTime*0.4f;
							GetComponent<AudioSource>().volume=BgmVolume;
						}
						else{
							BgmVolume = BgmVolumeSetting;
							PlayerPrefs.SetInt("BgmOnOff",0);
							GetComponent<AudioSource>().Stop();
							PlayTimeOnOff=false;
						}
			}
		}
		
		public void BgmPlay(){
			PlayTimeOnOff=true;
			GetComponent<AudioSource>().volume=BgmVolume;
			// BgmNumber is 1-based, so setting 7 uses BgmList[6].
			GetComponent<AudioSource>().clip=BgmList[BgmNumber-1];
			GetComponent<AudioSource>().Play();
		}
}
