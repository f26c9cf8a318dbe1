using UnityEngine;

// 목표 지점 발견 시스템
public class GoalOutSystem : MonoBehaviour {

	// 게임 메니저 스크립트 연결
	public GameManager manager;
	
	// 목표 지점 이미지 배열
	public GameObject[] Image;
	
	// 목표 지점 표기
	public TextMesh OutPoint;
	
	// 목표 지점 연출 설정
	public Vector3 relative;
	
	// 각도 설정
	public float angle;

	// 목표 지점 확인
	public int GoalPoint;
	
	// 목표 모드 설정
	public int GoalMode;

	/// <summary>
	/// Places and rotates the off screen pointer that shows which way the goal lies and how far it
	/// is.
	/// </summary>
	void Start () {
		
		// 게임 메니저 스크립트 연결
		manager = GameManager.Instance;
	}

	// 목표 지점 확인
	public void GoalPointCheck () {

		// 오른쪽 확인
		if (GameManager.Instance.GoalObject.transform.position.x - GameManager.Instance.CameraObject.transform.position.x > 10) {
		
			// 목표 지점 확인
			if (GoalPoint != 1) {
				
				// 목표 지점 설정
				GoalPoint = 1;
				
				// 목표 지점 출력 위치 설정
				Image[0].transform.localPosition = new Vector3(0f, 0f, Image[0].transform.localPosition.z);
				
				// 오브젝트 이동
				transform.localPosition = new Vector3(5f, transform.localPosition.y, transform.localPosition.z);
			}
		// 왼쪽 확인
		}else if (GameManager.Instance.GoalObject.transform.position.x - GameManager.Instance.CameraObject.transform.position.x < -10) {
		
			// 목표 지점 확인
			if (GoalPoint != 2) {
				
				// 목표 지점 설정
				GoalPoint = 2;
				
				// 목표 지점 출력 위치 설정
				Image[0].transform.localPosition = new Vector3(3f, 0f, Image[0].transform.localPosition.z);
				
				// 오브젝트 이동
				transform.localPosition = new Vector3(-8f, transform.localPosition.y, transform.localPosition.z);
			}
		// 아래쪽 확인
		}else if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y < -6.5) {
		
			// 목표 지점 확인
			if (GoalPoint != 3) {
				
				// 목표 지점 설정
				GoalPoint = 3;
				
				// 목표 지점 출력 위치 설정
				Image[0].transform.localPosition = new Vector3(1.4f, -1f, Image[0].transform.localPosition.z);
				
				// 오브젝트 이동
				transform.localPosition = new Vector3(transform.localPosition.x, 3f, transform.localPosition.z);
			}
		// 위쪽 확인
		}else if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y > 3.5) {

			// 목표 지점 확인
			if (GoalPoint != 4) {
				
				// 목표 지점 설정
				GoalPoint = 4;
				
				// 목표 지점 출력 위치 설정
				Image[0].transform.localPosition = new Vector3(1.4f, 1f, Image[0].transform.localPosition.z);
				
				// 오브젝트 이동
				transform.localPosition = new Vector3(transform.localPosition.x, -4f, transform.localPosition.z);
			}
		}
	}
	
	// 목표 지점 발견
	public void GoalOutEvent () {

		// 목표 지점 표시
		relative = Image[1].transform.InverseTransformPoint(GameManager.Instance.GoalObject.transform.position);
		// Atan2 gives the goal's angle in the arrow's own frame; Rotate adds it on top of the
		// current turn, so the arrow keeps turning toward the goal on each call.
		angle = Mathf.Atan2(relative.y, relative.x) * Mathf.Rad2Deg;
		Image[1].transform.Rotate(0, 0, angle);

		// 오브젝트 이동
		// 위쪽
		if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y < -2) {
			// Goal more than 2 above the camera: pointer is pinned 3 above the camera centre.
			transform.position = new Vector3(transform.position.x, GameManager.Instance.CameraObject.transform.position.y + 3, transform.position.z);
			
		// 가운데
		}else if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y >= -2 & GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y <= 5) {
			transform.position = new Vector3(transform.position.x, GameManager.Instance.GoalObject.transform.position.y + 1, transform.position.z);
			
		// 아래쪽
		}else if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y > 5) {
			transform.position = new Vector3(transform.position.x, GameManager.Instance.CameraObject.transform.position.y - 4, transform.position.z);
		}

		// 왼쪽
		if (GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x > 6) {
			transform.position = new Vector3(GameManager.Instance.CameraObject.transform.position.x - 7.5f, transform.position.y, transform.position.z);
			
		// 가운데
		}else if (GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x <= 6 & GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x >= -6) {
			transform.position = new Vector3(GameManager.Instance.GoalObject.transform.position.x - 1.5f, transform.position.y, transform.position.z);
			
		// 오른쪽
		}else if (GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x < -6) {
			transform.position = new Vector3(GameManager.Instance.CameraObject.transform.position.x + 5f, transform.position.y, transform.position.z);
		}

		// 목표 지점 표기
		OutPoint.text = Vector3.Distance(GameManager.Instance.GoalObject.transform.position, transform.position).ToString("N0") + "M";
	}
	
	// 화면의 이미지 활성화
	public void CameraOutOn () {
	
		// 이미지 배열 갯수만큼 반복
		for (int i = 0; i <= Image.Length - 1; i += 1) { 

			// 랜더러 컴포넌트 연결
			Image[i].GetComponent<Renderer>().enabled = true;
		}
	}
	
	// 화면의 이미지 비활성화
	public void CameraOutOut () {
	
		// 이미지 배열 갯수만큼 반복
		for (int i = 0; i <= Image.Length - 1; i += 1) { 

			// 랜더러 컴포넌트 연결
			Image[i].GetComponent<Renderer>().enabled = false;
		}
	}
	
	// 목표 화면 활성화 확인
	public void GoalCameraOnOff () {
 
		// 목표 위치
		if (GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y < -7 || GameManager.Instance.CameraObject.transform.position.y - GameManager.Instance.GoalObject.transform.position.y > 6 || GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x > 8 || GameManager.Instance.CameraObject.transform.position.x - GameManager.Instance.GoalObject.transform.position.x < -8) {
			
			// 목표 모드 확인
			if (GoalMode != 2) {
				
				// 목표 모드 설정
				GoalMode = 2;
				
				// 목표 화면 활성화
				CameraOutOn();
				
				// 골대의 화면 활성화 설정
				GameManager.Instance.GoalCameraOut = true;
			}
		}else{
		
			// 목표 모드 확인
			if (GoalMode != 1) {
				
				// 목표 모드 설정
				GoalMode = 1;
				
				// 목표 화면 비활성화
				CameraOutOut();
				
				// 골대의 화면 활성화 설정
				GameManager.Instance.GoalCameraOut = false;
			}
		}
	}
}
