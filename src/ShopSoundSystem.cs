/*
 * Plays shop sounds on assigned audio sources, with a pitch argument for item pickups and a random
 * clip and pitch for the voice.
 */
using UnityEngine;

public class ShopSoundSystem : MonoBehaviour {
	public ShopPage ShopPageClass;
	public GameObject ButtonSound;
	public GameObject TouchSound;
	
	public AudioClip[] PigDogVoiceSound;
	public GameObject PigDogVoice;
	
	
	public GameObject ItemGet;
	public GameObject ItemGet_Coin;
	
	public float PitchPoint;
	
		public void CoinGetEvent(){
		ItemGet_Coin.GetComponent<AudioSource>().Play();
	}
		
		
	public void ItemGetEvent(float Setting){
		ItemGet.GetComponent<AudioSource>().pitch = Setting;
		ItemGet.GetComponent<AudioSource>().Play();
	}
	
		
		public void ButtonSoundEvent(){
		ButtonSound.GetComponent<AudioSource>().Play();
	}
	
		public void TouchSoundEvent(){
		TouchSound.GetComponent<AudioSource>().Play();
	}
	
	
	public void PigDogVoiceEvent(){
		// Rounding a float from 0 to 13 gives 0 to 13 inclusive, with 0 and 13 half as likely as
		// the rest, so PigDogVoiceSound needs 14 clips. Indexes 0 to 7 get pitch 1.5 to 1.75,
		// index 8 gets 1.7 to 2, and 9 to 13 get 1.7 to 1.8.
		var RandomSetting = Mathf.RoundToInt(UnityEngine.Random.RandomRange(0f,13f));
		if(RandomSetting <= 7){
		PitchPoint = UnityEngine.Random.RandomRange(1.5f,1.75f);
		}else if(RandomSetting == 8){
		PitchPoint = UnityEngine.Random.RandomRange(1.7f,2f);
		}else if(RandomSetting > 8){
		PitchPoint = UnityEngine.Random.RandomRange(1.7f,1.8f);
		}
		
		PigDogVoice.GetComponent<AudioSource>().pitch = PitchPoint;
		PigDogVoice.GetComponent<AudioSource>().clip = PigDogVoiceSound[RandomSetting];
		PigDogVoice.GetComponent<AudioSource>().Play();
	}
	
	
}
