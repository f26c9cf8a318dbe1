/*
 * Relays sound requests to audio sources on assigned objects; each method plays one source, and
 * only Main1SoundEvent also sets a pitch.
 */
using UnityEngine;

public class MainSoundSystem : MonoBehaviour {
public MainPage MainPageClass;
	
	
	public GameObject GoalInSound;
	public GameObject CanSound;
	public GameObject ButtonSound;
	public GameObject TouchSound;
	
	public GameObject Main1SoundEvent1;
		public GameObject Main1SoundEvent2;
			public GameObject MainCreat;
	
			public GameObject ItemGet;
	
		//Item
		public void ItemGetSoundEvent(){
		ItemGet.GetComponent<AudioSource>().Play();
	}
	
		
		public void GoalInSoundEvent(){
		GoalInSound.GetComponent<AudioSource>().Play();
	}
		
		public void CanSoundEvent(){
		CanSound.GetComponent<AudioSource>().Play();
	}
	
		public void ButtonSoundEvent(){
		ButtonSound.GetComponent<AudioSource>().Play();
	}
	
		public void TouchSoundEvent(){
		TouchSound.GetComponent<AudioSource>().Play();
	}
	
		public void Main1SoundEvent(float Point){
			Main1SoundEvent1.GetComponent<AudioSource>().Play();
			// The pitch is set after Play, but it still applies to the sound just started, since
			// an AudioSource's pitch takes effect while playing.
			Main1SoundEvent1.GetComponent<AudioSource>().pitch=Point;
	}
	public void Main2SoundEvent(){
			Main1SoundEvent2.GetComponent<AudioSource>().Play();
	}
	
		public void MainCreatEvent(){
		MainCreat.GetComponent<AudioSource>().Play();
	}
	
}
