using UnityEngine;

// 날씨 태양 스크립트
public class Weather_Sun : MonoBehaviour {

	// 태양 오브젝트 연결
	public GameObject ObjectSetting;
	
	// 태양 연출 오브젝트 연결
	public GameObject AniObject;

	/// <summary>
	/// Integer Random.Range makes the sun scale a whole number from 4 to 19.
	/// </summary>
	void Start () {

		// 태양 사이즈 설정
		float SphereSetting = Random.Range(4, 20);
 
		// 태양 사이즈 설정
		ObjectSetting.transform.localScale = new Vector3(SphereSetting, SphereSetting, 1);
		
		// 태양 컬러 설정
		SunSetting();
		
		// 태양 애니메이션 설정
		SunAniSetting();
	}
	
	// 태양 컬러 설정
	public void SunSetting () {
		
		// 태양 컬러 설정
		switch(Random.RandomRange(0, 3)) {
			// One of three dark emission tints; 45/255 is about 0.18.
			case 0:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (45.0f / 255.0f, 0.0f / 255.0f,0.0f / 255.0f, 1.0f));
				break;
			case 1:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (47.0f / 255.0f, 0.0f / 255.0f,22.0f / 255.0f, 1.0f));
				break;
			case 2:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (45.0f / 255.0f, 27.0f / 255.0f, 0.0f, 1.0f));
				break;
		}
	}
	
	// 태양 연출 설정
	public void SunAniSetting () {
		
		// 태양 애니메이션 설정
		switch(Random.RandomRange(0, 3)) {
			case 0:
 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Sun_1");
				
				break;
			case 1:
	 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Sun_2");
 
				break;
			case 2:
 
				// 오브젝트 애니메이션 실행
				AniObject.GetComponent<Animation>().Play("Weather_Sun_3");
				
				break;
		}
	}
}
