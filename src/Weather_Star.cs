using UnityEngine;

// 날씨 별 스크립트
public class Weather_Star : MonoBehaviour {

	// 별 오브젝트 연결
	public GameObject ObjectSetting;

	/// <summary>
	/// Float range gives particle size 0.03 to 0.09; the int range gives a lifetime of 6 to 14
	/// seconds.
	/// </summary>
	void Start () {

		// 이펙트 크기 설정
		ObjectSetting.GetComponent<ParticleSystem>().startSize = Random.Range(0.03f, 0.09f);
		
		// 생명 주기 설정
		ObjectSetting.GetComponent<ParticleSystem>().startLifetime = Random.Range(6, 15);
 
		// 별 컬러 설정
		StarSetting();
	}
	
	// 별 컬러 설정
	public void StarSetting () {		
		
		// 별 컬러 설정
		switch(Random.RandomRange(0, 3)) {
			case 0:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (30.0f / 255.0f, 29.0f / 255.0f, 0.0f / 255.0f, 1.0f));
				break;
			case 1:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0.0f / 255.0f, 35.0f / 255.0f, 43.0f / 255.0f, 1.0f));
				break;
			case 2:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (11.0f / 255.0f, 39.0f / 255.0f, 0.0f / 255.0f, 1.0f));
				break;
		}
	}
}
