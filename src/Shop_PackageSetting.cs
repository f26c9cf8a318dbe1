using UnityEngine;

/// <summary>
/// Shows one shop package in one of two states read from PlayerPrefs key "PackageGet" +
/// PackageIdSetting: 0 leaves it buyable, 1 dims it and locks the buy button. Any other stored
/// value changes nothing here.
/// </summary>
public class Shop_PackageSetting : MonoBehaviour {

	// ShopPage 변수와 연결 설정
	public ShopPage ShopPageClass;
	
	// 패키지 아이디 무삭 설정
	public int PackageIdSetting;
	
	// 패키지 구입 타입 설정
	public int BuyType;
	
	// 패키지 습득 확인 타입 설정
	public int PackageGetCheck = 0;
	
	// 이미지 오브젝트 배열
	public GameObject[] ObjectImage;
	
	// 구입 버튼 오브젝트 배열
	public GameObject[] BuyButton;
	
	// 강화 버튼 소재 배열
	public Material[] ButtonType;
	
	void Start () {
	
		// 패키지 습득 타입 설정
		PackageGetTypeSetting();
	}
	

	// 패키지 습득 타입 설정
	public void PackageGetTypeSetting() {
	
		// 패키지 습득 확인 정보 습득
		PackageGetCheck = PlayerPrefs.GetInt("PackageGet" + PackageIdSetting.ToString());
		
		// A package never saved reads back as 0, so it starts in the buyable state.
		if (PackageGetCheck == 0) {
		
			// 강화 버튼 배치 설정
			BuyButtonSetting();
		}else if (PackageGetCheck == 1) {
		
			// 이미지 오브젝트 갯수만큼 반복 실행
			for (int ObjectImageI = 0; ObjectImageI <= ObjectImage.Length - 1; ObjectImageI += 1) {
			
				// 오브젝트에 메테리얼 변경
				
				// 랜더러 연결 설정
				if (ObjectImage[ObjectImageI].GetComponent<Renderer>() != null) {
					// 45/255 on each channel, about 0.18, dims the emission of an owned package's
					// image.
					ObjectImage[ObjectImageI].GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (45.0f / 255.0f, 45.0f / 255.0f, 45.0f / 255.0f, 1.0f));
				}
				
				// 애니메이션 연결 설정
				if (ObjectImage[ObjectImageI].GetComponent<Animation>() != null) {
					ObjectImage[ObjectImageI].GetComponent<Animation>().Stop();
				}
				
				// 파티클 연결 설정
				if (ObjectImage[ObjectImageI].GetComponent<ParticleSystem>() != null) {
					ObjectImage[ObjectImageI].GetComponent<ParticleSystem>().Stop();
				}				
			}
		
			// 구입 버튼 비활성화 설정
			BuyButtonOff();
		}
	}
	
	// 구입 버튼 비활성화 설정
	public void BuyButtonOff() {
 
		// 강화하기 이미지 연결 및 비활성화
		BuyButton[0].GetComponent<Collider>().enabled = false;
		// BuyButton needs at least four entries and ButtonType at least two; index 1 of ButtonType
		// is the owned look and index 0 the buyable look.
		BuyButton[1].GetComponent<Renderer>().enabled = true;
		BuyButton[1].GetComponent<Renderer>().material = ButtonType[1];

		BuyButton[2].GetComponent<Renderer>().enabled = false;
		BuyButton[3].GetComponent<Renderer>().enabled = true;
	}
	// 구입 버튼 배치 설정
	public void BuyButtonSetting() {
 
		// Only BuyType 0 wires the button; any other type leaves the buttons as the scene set
		// them.
		if (BuyType == 0) {
			// 강화 버튼 설정
			BuyButton[0].GetComponent<Collider>().enabled = true;
			// The collider is enabled and tagged "PackageBuy" together, so the tag only matters
			// while the button can be touched.
			BuyButton[0].transform.gameObject.tag = "PackageBuy";

			BuyButton[1].GetComponent<Renderer>().enabled = true;
			BuyButton[1].GetComponent<Renderer>().material = ButtonType[0];

			BuyButton[2].GetComponent<Renderer>().enabled = true;
			BuyButton[3].GetComponent<Renderer>().enabled = false;
		}
	}
}
