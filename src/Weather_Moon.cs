using UnityEngine;

// 날씨 달 스크립트
public class Weather_Moon : MonoBehaviour {

	// 달 오브젝트 연결
	public GameObject ObjectSetting;
	
	// 달 연출 오브젝트 연결
	public GameObject AniObject;

	/// <summary>
	/// Integer Random.Range excludes the top, so the moon scale is 4, 5 or 6.
	/// </summary>
	void Start () {

		// 달 사이즈 설정
		float SphereSetting = Random.Range(4, 7);
 
		// 달 사이즈 설정
		ObjectSetting.transform.localScale = new Vector3(SphereSetting, SphereSetting, 1);
		
		// 달 컬러 설정
		MoonSetting();
		
		// 달 애니메이션 설정
		MoonAniSetting();
		
		// 달 회전 설정
		MoonAngleSetting();
	}
	
	// 달 회전 설정
	public void MoonAngleSetting () {

		// 달 회전 설정
		switch(Random.RandomRange(0, 4)) {
			// One of four tilts on z; 334 degrees is a tilt of 26 degrees the other way.
			case 0:
				ObjectSetting.transform.eulerAngles = new Vector3(0.0f, 0.0f, 334f);
				break;
			case 1:
				ObjectSetting.transform.eulerAngles = new Vector3(0.0f, 0.0f, 20f);
				break;
			case 2:
				ObjectSetting.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0f);
				break;
			case 3:
				ObjectSetting.transform.eulerAngles = new Vector3(0.0f, 0.0f, 10f);
				break;
		}
	}
	
	// 달 컬러 설정
	public void MoonSetting () {
		
		// 달 컬러 설정
		switch(Random.RandomRange(0, 3)) {
			// Emission colors are dark, for example 29/255 is about 0.11, so only a slight glow is
			// added.
			case 0:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (29.0f / 255.0f, 26.0f / 255.0f, 0.0f / 255.0f, 1.0f));
				break;
			case 1:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (30.0f / 255.0f, 32.0f / 255.0f, 0.0f / 255.0f, 1.0f));
				break;
			case 2:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (39.0f / 255.0f, 22.0f / 255.0f, 0.0f / 255.0f, 1.0f));
				break;
		}
	}
	
	// 달 연출 설정
	public void MoonAniSetting () {
		
		// 달 애니메이션 설정
		switch(Random.RandomRange(0, 3)) {
			// Each clip name must exist on the Animation component of AniObject, or it will not
			// play.
			case 0:
 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Moon_1");
				
				break;
			case 1:
	 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Moon_2");
 
				break;
			case 2:
 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Moon_3");
				
				break;
		}
	}
}
