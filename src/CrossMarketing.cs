using UnityEngine;
using System.Collections;

/// <summary>
/// Shows a downloaded banner only on every fourth start, when the saved count is above 2.
/// </summary>
public class CrossMarketing : MonoBehaviour {

	// 이미지 연결 설정
	public Texture Setting;

	// 서적광고 버튼 연결
	public GameObject CrossMarketingButton;
	
	// 서적광고 오더젝트 연결
	public GameObject ObjectSetting;
	
	// 서적광고 url 연결
	public string url = "https://crossmarketing.example/banner.png";
	
	
	/// <summary>
	/// Integer RandomRange picks clip CrossMarketingAni_1, _2 or _3.
	/// </summary>
	IEnumerator Start () {

		// 랜덤 설정
		int RandomSetting = Random.RandomRange(1, 4);
		
		// 애니메이션 설정
		ObjectSetting.GetComponent<Animation>().Play("CrossMarketingAni_" + RandomSetting.ToString());
		
		// 보기 카운트가 2를 넘으면 서적 광고 표시
		if (PlayerPrefs.GetInt("CrossMarketing") > 2) {

			// 웹사이트 연결
			using (WWW www = new WWW(url))
			{
				// The download waits across frames; on error only a log line is written and the
				// count stays, so the next start tries again.
				yield return www;

				// 이미지 연결 확인
				if (!string.IsNullOrEmpty(www.error)) {
					
					Debug.Log(www.error);
				}else{
					
					// 이미지 연결 설정
					Setting = www.texture;
		
					// The count is reset only after a texture arrives, so a failed download does
					// not restart the cycle.
					if (Setting) {
						
						// 서적 보기 카운트 저장
						PlayerPrefs.SetInt("CrossMarketing", 0);
						
						// 버튼 이미지 설정
						CrossMarketingButton.GetComponent<Renderer>().material.mainTexture = Setting;
						
						// 실행
						StartCoroutine(CrossMarketingStart(0f));
					}
				}
			}
		}else{
			
			// 서적 보기 카운트 저장
			PlayerPrefs.SetInt("CrossMarketing", PlayerPrefs.GetInt("CrossMarketing") + 1);
		}
	}
	
	// 서적 광고 실행
	IEnumerator CrossMarketingStart (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		
		// 오브젝트 활성화
		GetComponent<Animation>().Play("CrossMarketingOn");
	}
	
	// 서적 광고 뒤로가기
	public void CrossMarketingBackEvent () {

		// 오브젝트 비활성화
		GetComponent<Animation>().Play("CrossMarketingOff");
	}
}
