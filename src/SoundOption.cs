using UnityEngine;

// Sound Option 스크립트
public class SoundOption : MonoBehaviour {
 
	// Sound Option 변수 연결
	public static SoundOption SoundOptionClass;

	// SoundX 오브젝트 연결
	public GameObject SoundX;

	/// <summary>
	/// Stored 0, or no saved value, means sound on; off both pauses and mutes every audio listener
	/// and shows the SoundX mark.
	/// </summary>
	void Start () {

		// Sound Option 변수 연결
		SoundOptionClass = this;

		// Sound Option 확인
		if (PlayerPrefs.GetInt("SoundOption") == 0) {
			// Sound On
			SoundOptionOn();
		}else if (PlayerPrefs.GetInt("SoundOption") == 1) {
			// Sound Off
			SoundOptionOff();
		}
	}
	
	// Sound 설정 변경
	public void SoundOptionChange () {

		// Sound Option 확인
		if (PlayerPrefs.GetInt("SoundOption") == 0) {
			// Sound Off 저장
			PlayerPrefs.SetInt("SoundOption", 1);
			
			// Sound Off
			SoundOptionOff();
		}else if (PlayerPrefs.GetInt("SoundOption") == 1) {
			// Sound On 저장
			PlayerPrefs.SetInt("SoundOption", 0);		

			// Sound On
			SoundOptionOn();
		}
	}
	
	// Sound On
	public void SoundOptionOn () {

		// Pause 설정
		AudioListener.pause = false;
		
		// 음량 조절
		AudioListener.volume = 1;
 
		// SoundX 연결
		if (SoundX) {
			// SoundX 비활성화
			SoundX.GetComponent<MeshRenderer>().enabled = false;
		}
	}
	
	// Sound Off
	public void SoundOptionOff () {
 
		// Pause 설정
		AudioListener.pause = true;
		
		// 음량 조절
		AudioListener.volume = 0;
 
		// SoundX 연결
		if (SoundX) {
			// SoundX 활성화
			SoundX.GetComponent<MeshRenderer>().enabled = true;
		}
	}
}
