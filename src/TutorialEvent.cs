using UnityEngine;

// 튜토리얼 이벤트
public class TutorialEvent : MonoBehaviour {

	// 게임메니저 스크립트 연결
	public GameManager manager;
	
	// 자식 오브젝트 배열
	public GameObject[] SubObject;
	
	// 자식 오브젝트 실행 확인
	public bool PlayCheck = true;

	/// <summary>
	/// Registers itself on GameManager and turns controls on, so this object must exist after
	/// GameManager.Instance is set.
	/// </summary>
	void Start () {
		
		// 게임메니저 스크립트 연결
		manager = GameManager.Instance;

		// 튜토리얼 이벤트 오브젝트 연결
		GameManager.Instance.TutorialEventClass = this;
		
		// 게임 시작 설정
		manager.ContorlOnOff = true;
	}
	
	// 튜토리얼 이벤트 오븍젝트 설정
	public void TutorialEventBack () {
		
		// 튜토리얼 1 오브젝트 이동
		GetComponent<Animation>().Play("Tutorial_Back");
	}
	
	void Update () {
		
		// 자식 오브젝트 실행 확인
		if (PlayCheck == false) {
			// Sub animations start once, the first frame TalkExit is true after PlayCheck was set
			// false elsewhere; PlayCheck true stops them repeating.
			if (manager.PigDogSystemClass.TalkExit == true) {
				
				// 자식 오브젝트 실행 확인
				PlayCheck = true;
				
				// 자식 오브젝트 배열 갯수만큼 반복
				for (int SubObjectI = 0; SubObjectI <= SubObject.Length - 1; SubObjectI += 1) {
					
					// 애니메이션 컴포넌트 연결 확인
					if (SubObject[SubObjectI].GetComponent<Animation>() != null) {
						SubObject[SubObjectI].GetComponent<Animation>().Play();
					}
				}
			}
		}
	}
}
