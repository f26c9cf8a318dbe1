using UnityEngine;

// PigDog Option 스크립트
public class PigDogOption : MonoBehaviour {

	// PigDog Option 변수 연결
	public static PigDogOption PigDogOptionClass;

	// PigDogX 오브젝트 연결
	public GameObject PigDogX;
	
	/// <summary>
	/// Stored 0, or a key never saved, means on; on hides the PigDogX mark and off shows it.
	/// </summary>
	void Start () {

		// PigDog Option 변수 연결
		PigDogOptionClass = this;

		// PigDog Option 확인
		if (PlayerPrefs.GetInt("PigDogOption") == 0) {
			// PigDog On
			PigDogOptionOn();
		}else if (PlayerPrefs.GetInt("PigDogOption") == 1) {
			// PigDog Off
			PigDogOptionOff();
		}
	}
	
	// PigDog 설정 변경
	public void PigDogOptionChange () {

		// PigDog Option 확인
		if (PlayerPrefs.GetInt("PigDogOption") == 0) {
			// PigDog Off 저장
			PlayerPrefs.SetInt("PigDogOption", 1);
			
			// PigDog Off
			PigDogOptionOff();
		}else if (PlayerPrefs.GetInt("PigDogOption") == 1) {
			// PigDog On 저장
			PlayerPrefs.SetInt("PigDogOption", 0);		

			// PigDog On
			PigDogOptionOn();
		}
	}
	
	// PigDog On
	public void PigDogOptionOn () {

		// PigDog 연결 확인
		if (PigDogX) {
		
			// PigDog 사용
			PigDogX.GetComponent<MeshRenderer>().enabled = false;
		}
	}
	
	// PigDog Off
	public void PigDogOptionOff () {

		// PigDog 연결 확인
		if (PigDogX) {
		
			// PigDog 사용 안함
			PigDogX.GetComponent<MeshRenderer>().enabled = true;
		}
	}
}
