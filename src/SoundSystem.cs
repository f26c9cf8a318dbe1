/*
 * Plays game sound effects on audio sources held by assigned objects, with one public method per
 * sound for other systems to call. Most methods just start a source. Some first pick a random
 * clip, volume or pitch, and a few start coroutines that repeat a sound or fade and stop it later.
 */
using UnityEngine;
using System.Collections;



public class SoundSystem : MonoBehaviour {
	public GameManager manager;
	public float ChargingPoint=1;
	
	public GameObject ChargIng;
	public bool ChargIngOnOff;
	
	public GameObject Shot;
	public float ShotPoint;
	
	public GameObject jump;

	
	public GameObject Crash;
	public GameObject Crash_Land;
	public GameObject Crash_NormalBox;
	public GameObject Crash_Pipe;
	public GameObject Crash_TrashCan;
	public GameObject Crash_RubberBox;
	public GameObject Crash_Circle;
	
	public GameObject GoalIn;
	public GameObject GoalInHeart;
	
	
	public GameObject PipeIn;
	public GameObject PipeIn2;
	
	public GameObject PipeIn_Home1;
	public GameObject PipeIn_Home2;
	
	public GameObject StageUp;
	public GameObject StageDown;
	
		//Items
		public GameObject Item_Boom;
		public GameObject Item_Fly;
		public GameObject Item_FlyLuck;
		public GameObject Item_FlyFail;
		public GameObject Item_FlyFStart;
		
		public GameObject Button_Touch;
		public GameObject GameStart;
	
	
	public GameObject Gimmick_Dog;
	public GameObject Gimmick_Fish;
	public GameObject Gimmick_Cat;
	public GameObject Gimmick_Fan;
	public AudioClip[] PigDogStartSound;
	public GameObject PigDogStart;
	
	public AudioClip[] PigDogVoiceSound;
	public GameObject PigDogVoice;
	public float  PitchPoint;
	
	public GameObject Weather_Rain;
	public AudioClip[] Weather_RainSound;
	
	public GameObject Weather_Night;
	public AudioClip[] Weather_NightSound;
	float Weather_NightTime;
	public GameObject Pumpkin;
	
		
		
		public void PumpkinSoundEvent(){
				
				Pumpkin.GetComponent<AudioSource>().Play();
		}
		
		public void Weather_RainEvent(){
				// Random.Range with integers excludes the maximum, so only clips 0 and 1 are used;
				// the float ranges for volume and pitch include both ends.
				Weather_Rain.GetComponent<AudioSource>().clip = Weather_RainSound[UnityEngine.Random.Range(0,2)];
				Weather_Rain.GetComponent<AudioSource>().volume = UnityEngine.Random.Range(0.3f,0.6f);
				Weather_Rain.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f,1.2f);
				Weather_Rain.GetComponent<AudioSource>().Play();
		}
		
		public void Weather_NightEvent(){
			StartCoroutine(Weather_NightPlay());
		}
		
		/// <summary>
		/// The loop runs until the coroutine is stopped or its object is disabled, and each
		/// Weather_NightEvent call starts another loop. Weather_NightTime starts at 0, so the first
		/// sound plays almost at once; later gaps are 4 to 9 whole seconds because the integer
		/// range excludes 10.
		/// </summary>
		IEnumerator Weather_NightPlay(){
		bool onoff=true;
		while(onoff==true){
		yield return new WaitForSeconds(Weather_NightTime);
		Weather_NightTime = UnityEngine.Random.Range(4,10);
			Weather_Night.GetComponent<AudioSource>().clip = Weather_NightSound[UnityEngine.Random.Range(0,2)];
				Weather_Night.GetComponent<AudioSource>().volume = UnityEngine.Random.Range(0.3f,0.6f);
				Weather_Night.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.7f,1.2f);
				Weather_Night.GetComponent<AudioSource>().Play();
		}
		}
		
		public void PigDogSoundEvent(int Point){
			// Point indexes PigDogStartSound directly, so it must be below that array's length.
			PigDogStart.GetComponent<AudioSource>().clip = PigDogStartSound[Point];
				PigDogStart.GetComponent<AudioSource>().Play();
		}
		
		public void PigDogVoiceEvent(){
		// Rounding gives 0 to 13 with the two ends half as likely, so PigDogVoiceSound needs 14
		// clips. Indexes 0 to 7 get pitch 1.4 to 1.7, index 8 gets 1.7 to 2, and 9 to 13 get 1.7
		// to 1.8.
		var RandomSetting = Mathf.RoundToInt(UnityEngine.Random.RandomRange(0f,13f));
		if(RandomSetting <= 7){
		PitchPoint = UnityEngine.Random.RandomRange(1.4f,1.7f);
		}else if(RandomSetting == 8){
		PitchPoint = UnityEngine.Random.RandomRange(1.7f,2f);
		}else if(RandomSetting > 8){
		PitchPoint = UnityEngine.Random.RandomRange(1.7f,1.8f);
		}
		
		PigDogVoice.GetComponent<AudioSource>().pitch = PitchPoint;
		PigDogVoice.GetComponent<AudioSource>().clip = PigDogVoiceSound[RandomSetting];
		PigDogVoice.GetComponent<AudioSource>().Play();
	}
	
	
	public void GameStartEvent(){
				GameStart.GetComponent<AudioSource>().Play();
		}
		
			public void Button_TouchSoundEvent(){
				Button_Touch.GetComponent<AudioSource>().Play();
		}
		
		/// <summary>
		/// The parameter hides the ChargingPoint field. Play starts only on the first call while
		/// ChargIngOnOff is false; later calls only set the pitch to 1 plus the argument, so 0.5
		/// gives 1.5.
		/// </summary>
		public void ChargIngSoundEvent(float ChargingPoint){
			if(ChargIngOnOff == false){
				ChargIngOnOff=true;
				ChargIng.GetComponent<AudioSource>().Play();
			}
			ChargIng.GetComponent<AudioSource>().pitch = 1+ChargingPoint;
		}
		
		/// <summary>
		/// Stopping leaves ChargIngOnOff true, so ChargIngSoundEvent will not restart playback
		/// until that public flag is set back to false.
		/// </summary>
		public void ChargIngSoundEventStop(){
				ChargIng.GetComponent<AudioSource>().Stop();
		}
		
		public void ShotSoundEvent(){
				// ShotPoint is never set in this class; whatever value it holds becomes the pitch.
				Shot.GetComponent<AudioSource>().pitch = ShotPoint;
				Shot.GetComponent<AudioSource>().Play();
		}
		public void JumpSoundEvent(){
				jump.GetComponent<AudioSource>().Play();
		}
		
		//Target
		public void CrashSoundEvent(){
			Crash.GetComponent<AudioSource>().Play();
		}
		public void Crash_LandSoundEvent(){
				Crash_Land.GetComponent<AudioSource>().Play();
		}
		public void Crash_NormalBoxSoundEvent(){
				Crash_NormalBox.GetComponent<AudioSource>().Play();
		}
		public void Crash_PipeSoundEvent(){
				Crash_Pipe.GetComponent<AudioSource>().Play();
		}
		public void Crash_TrashCanSoundEvent(){
				Crash_TrashCan.GetComponent<AudioSource>().Play();
		}
		public void Crash_CircleSoundEvent(){
				Crash_Circle.GetComponent<AudioSource>().Play();
		}
		public void Crash_RubberBoxEvent(){
				Crash_RubberBox.GetComponent<AudioSource>().Play();
		}
		//Target
		
		public void GoalInSoundEvent(){
			GoalIn.GetComponent<AudioSource>().Play();
		}
		
		public void PipeInSoundEvent(){
			PipeIn.GetComponent<AudioSource>().Play();
				PipeIn2.GetComponent<AudioSource>().Play();
		}
		
		public void PipeInHomeSoundEvent(){
			PipeIn_Home1.GetComponent<AudioSource>().Play();
				PipeIn_Home2.GetComponent<AudioSource>().Play();
		}
		
	public void StageUpSoundEvent(){
		StageUp.GetComponent<AudioSource>().Play();
	}
	
	public void StageDownSoundEvent(){
		StageDown.GetComponent<AudioSource>().Play();
	}
		
		
		public void Item_BoomSoundEvent(){
		Item_Boom.GetComponent<AudioSource>().Play();
	}
	
	public void Gimmick_DogEvent(){
	Gimmick_Dog.GetComponent<AudioSource>().Play();
	// The coroutine cuts this sound about 3.2 seconds after it starts: 3 seconds of waiting plus
	// the two 0.1 second steps.
	StartCoroutine(DogSoundStop(3));
	}
		/// <summary>
		/// Cuts the dog sound after waitTime with two quick volume steps over 0.2 seconds, then
		/// restores the volume for the next play.
		/// </summary>
		IEnumerator DogSoundStop(float waitTime){
			// The volume is captured before the wait, so the stop can restore the volume this
			// source had when the sound began.
			float Volume = Gimmick_Dog.GetComponent<AudioSource>().volume;
			yield return new WaitForSeconds(waitTime);
			Gimmick_Dog.GetComponent<AudioSource>().volume=0.2f;
			yield return new WaitForSeconds(0.1f);
			Gimmick_Dog.GetComponent<AudioSource>().volume=0.1f;
			yield return new WaitForSeconds(0.1f);
			Gimmick_Dog.GetComponent<AudioSource>().Stop();
			Gimmick_Dog.GetComponent<AudioSource>().volume=Volume;
		}
	public void Gimmick_CatEvent(){
	Gimmick_Cat.GetComponent<AudioSource>().Play();
	// The coroutine waits 4 seconds and then runs the one-second fade, so the sound ends about 5
	// seconds after it starts.
	StartCoroutine(CatSoundStop(4));
	}
		/// <summary>
		/// Fades the cat sound over one second in 0.05 steps, then restores the volume for the next
		/// play.
		/// </summary>
		IEnumerator CatSoundStop(float waitTime){
			float Volume = Gimmick_Cat.GetComponent<AudioSource>().volume;
			yield return new WaitForSeconds(waitTime);
			Gimmick_Cat.GetComponent<AudioSource>().volume=0.25f;
			yield return new WaitForSeconds(0.2f);
			Gimmick_Cat.GetComponent<AudioSource>().volume=0.2f;
			yield return new WaitForSeconds(0.2f);
			Gimmick_Cat.GetComponent<AudioSource>().volume=0.15f;
			yield return new WaitForSeconds(0.2f);
			Gimmick_Cat.GetComponent<AudioSource>().volume=0.1f;
			yield return new WaitForSeconds(0.2f);
			Gimmick_Cat.GetComponent<AudioSource>().volume=0.05f;
			yield return new WaitForSeconds(0.2f);
			Gimmick_Cat.GetComponent<AudioSource>().Stop();
			Gimmick_Cat.GetComponent<AudioSource>().volume=Volume;
		}
	
		public void Gimmick_FishEvent(){
			Gimmick_Fish.GetComponent<AudioSource>().Play();
		}
		public void Item_FlyStartEvent(float FlySound){
		Item_FlyFStart.GetComponent<AudioSource>().pitch = FlySound;
		Item_FlyFStart.GetComponent<AudioSource>().Play();
	}
	
	public void FanEvent(bool OnOff){
		// True starts the fan source and false stops it; calling with true again restarts the clip
		// from the beginning.
		if(OnOff==true){
		Gimmick_Fan.GetComponent<AudioSource>().Play();
		}else{
		Gimmick_Fan.GetComponent<AudioSource>().Stop();
		}
	}
	
}
