using UnityEngine;

// 스테이지 날씨 시스템
public class WeatherSystem : MonoBehaviour {

	// 게임 메니저 스크립트 연결
	public GameManager manager;
	
	// 비 오브젝트 연결
	public GameObject RainObject;
	
	// 태양 오브젝트 연결
	public GameObject SunObject;
	
	// 달 오브젝트 연결
	public GameObject MoonObject;
	
	// 별 오브젝트 연결
	public GameObject StarObject;
	
	// 날씨 모드 설정
	public int WeatherModeSetting;
	
	// 날씨 모드 설정 오브젝트
	private GameObject Effsetting;
	
	// Use this for initialization
	void Start () {
		
		// 게임 진행중 초기화
		if (GameManager.Instance.ModeStage < GameManager.Instance.BestStage && manager.ModeCheck <= 1) {
			
			// 날씨 초기화
			WeatherSetting();
		}
	}
	
	// 날씨 초기화
	public void WeatherSetting () {
		
		// 날씨 저장 확인 정보와 현재 스테이지 정보와 같지 않음
		if (GameManager.Instance.ModeStage != PlayerPrefs.GetInt("WeatherSetting")) {
 
			// 날씨 저장 확인 정보 설정
			PlayerPrefs.SetInt("WeatherSetting", GameManager.Instance.ModeStage);
 
			// 날씨 모드 설정 
			WeatherModeSetting = Random.RandomRange(0, 3);

			// 날씨 모드 저장
			PlayerPrefs.SetInt("WeatherModeSetting", WeatherModeSetting);
		}

		// 날씨 모드 정보 습득
		WeatherModeSetting = PlayerPrefs.GetInt("WeatherModeSetting");
		
		// 날씨 모드 연결
		switch (WeatherModeSetting) {
			// 날씨 비
			case 0:
	 
				// 비 오브젝트 생성
				Effsetting = Instantiate(RainObject, transform.position, transform.rotation);
 
				// 오브젝트 부모 설정
				Effsetting.transform.parent = GameManager.Instance.CameraObject.transform;

				// 오브젝트 배치 설정
				Effsetting.transform.localPosition = new Vector3(0f , 0f, 5f);
				
				// 비 소리 실행
				GameManager.Instance.SoundSystemClass.Weather_RainEvent();

				// Rain is parented to the camera so it follows the view; its offset of 5 on z
				// keeps it in front.
				break;
			// 날씨 태양	
			case 1:

				// 태양 오브젝트 생성
				Effsetting = Instantiate(SunObject, transform.position, transform.rotation);
 
				// 오브젝트 배치 설정
				Effsetting.transform.localPosition = new Vector3(Random.RandomRange(-6, 7), Random.RandomRange(4, 6), 6f);
				
				// The sun is not parented, so it stays at a world spot. RandomRange with ints
				// excludes the max: x is -6..6, y is 4 or 5.
				break;
			// 날씨 달
			case 2:
 
				// 달 오브젝트 생성
				Effsetting = Instantiate(MoonObject, transform.position, transform.rotation);
 
				// 오브젝트 배치 설정
				Effsetting.transform.localPosition = new Vector3(Random.RandomRange(-6, 7), Random.RandomRange(2, 6), 5f);
				
				// 별 오브젝트 생성
				Effsetting = Instantiate(StarObject, transform.position, transform.rotation);

				// 오브젝트 부모 설정
				Effsetting.transform.parent = GameManager.Instance.CameraObject.transform;

				// 오브젝트 배치 설정
				Effsetting.transform.localPosition = new Vector3(0f , 0f , 10f);
				
				// 밤 소리 실행
				GameManager.Instance.SoundSystemClass.Weather_NightEvent();
 
				// Only the stars follow the camera; the moon stays in the world with y from 2 to
				// 5.
				break;
		}
	}
}
