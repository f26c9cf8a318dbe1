using UnityEngine;

// 튜토리얼 시스템
public class TutorialSystem : MonoBehaviour {

	// 게임메니저 스크립트 연결
	public GameManager manager;
	
	// 튜토리얼 오브젝트 배열
	public GameObject[] Object;
	
	// 손가락 오브젝트 배열
	public GameObject[] FingerObject;

	// 튜토리얼 시작
	public void TutorialStart () {
 
		// 튜토리얼 오브젝트 생성
		Instantiate(Object[0], transform.position, transform.rotation );
	}

	// 튜토리얼 점프
	public void TutorialJump () {
		
		// 튜토리얼 오브젝트 생성
		Instantiate(Object[1], transform.position, transform.rotation );
	}
	
	// 튜토리얼 폭발
	public void TutorialBoom () {
		
		// 튜토리얼 오브젝트 생성
		Instantiate(Object[2], transform.position, transform.rotation );
	}
	
	// 튜토리얼 날기
	public void TutorialFly () {
		
		// 손가락 오브젝트 배치 설정
		FingerObject[0].transform.localPosition = new Vector3(-4.44f, 4.34f, -0.1f);
		
		// 손가락 오브젝트 배열 반복
		for (int i = 0; i <= FingerObject.Length - 1; i += 1) {
			
			// 애니메이션 연결 확인
			if (FingerObject[i].GetComponent<Animation>() != null) {
			
				// 애니메이션 실행
				FingerObject[i].GetComponent<Animation>().Play();
			}
		}
	}
}
