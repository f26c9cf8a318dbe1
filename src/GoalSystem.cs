using UnityEngine;

/// <summary>
/// Registers itself as the current goal on GameManager and scores a stage when the player enters
/// it.
/// </summary>
public class GoalSystem : MonoBehaviour {

	// 게임 메니저 스크립트 연결
	public GameManager manager;
	
	// 골대 포인트 설정
	public int StagePoint = 0;
	
	// 골대 확인
	public int GoalCheck = 0;
	
	// 골대 트리거 박스 연결
	public GameObject GoalTriggerBox;
	
	// 골대 이팩트 연결
	public ParticleSystem GoalEff;
	
	
	// 골대 연출 연결
	public GameObject GoalNet;
	
	// 골대 트리거 박스 활성화 설정 확인
	public bool GoalCheckonoff;
	
	// 골대 포인트 연결
	public GameObject GoalPoint;

	// 체크포인트 확인
	public int CheckSetting;
	
	// 목표 지점 연결
	public GameObject GoalPointObject;

	/// <summary>
	/// A StagePoint that was never saved is stored and used as 1, so the points are never 0 at
	/// first play.
	/// </summary>
	void Start () {
	
		// 게임 메니저 스크립트 연결
		manager = GameManager.Instance;
 
		// 골대 스포트립 연결
		manager.GoalSystemClass = this;
 
		// 골대 오브젝트 연결
		manager.GoalObject = this.transform.gameObject;

		// 골대 포인트 확인 정보 설정
		if (PlayerPrefs.GetInt("StagePoint") == 0) {
			
			// 골대 포인트 확인 정보 설정
			PlayerPrefs.SetInt("StagePoint", 1);
			
			// 골대 포인트 설정
			StagePoint = 1;
		}else{

			// 골대 포인트 확인 정보 습득
			StagePoint = PlayerPrefs.GetInt("StagePoint");
		}
		 
		// 골대 포인트 애니메이션 설정
		GoalPoint.GetComponent<Animation>().Play("GoalPoint_" + StagePoint.ToString());
		
		// 골대 포인트 표시정보 설정
		GoalPoint.GetComponent<TextMesh>().text = "+" + StagePoint.ToString();
	}
	
	// 골대 트리거 박스 충돌
	public void GoalIn () {

		// 게임 상태 확인
		if (manager.GoalOnOff == false && GoalCheckonoff == false) {

			// 광고 출력
			manager.AdMobManagerClass.ShowInterstitialAd();

			// 골인 상태 설정
			manager.GoalOnOff = true;

			// 페이드 인/아웃 설정
			manager.FaidInOutClass.FaidCheckSetting(0);
			
			// 스테이지 이동 시스템 스포트립 연결
			manager.StageMoveSystemClass.GoalStageUp(StagePoint);
			
			// 스테이지 이동 설정
			manager.StageMoveSystemClass.StageMoveEvent(1.7f);

			// 골대 포인트 이팩트 실행
			GoalEff.Play();

			// 골대 연출 시작 설정
			GoalNet.GetComponent<Animation>().Play("Can_Goal");

			// 플레이어 오브젝트 위로 튕기기
			manager.PlayObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.up * 6);
			
			// 게임 중에는 버튼 비활성화
			manager.GameOver = 2;
			
			// 골인 사운드 실행
			manager.SoundSystemClass.GoalInSoundEvent();
				
			// 세이브 시스템
			manager.SaveEvent(1);
			
			// 스테이지 포인트 확인
			manager.StagePointSetting(StagePoint);
			
			// Analytics is optional; the call is skipped when no AnalyticsSystem instance exists.
			if (AnalyticsSystem.AnalyticsSystemClass) {
				
				// 지표분석 스테이지 진행 상황 전송
				AnalyticsSystem.AnalyticsSystemClass.StageCheck();
			}

			// 골대 도착 지점 출력 설정
			GoalPointObject.GetComponent<Animation>().Play("GoalPointObjectEvent" + StagePoint.ToString());
		}
	}
}
