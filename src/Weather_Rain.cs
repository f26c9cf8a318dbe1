/*
 * Drives a rain overlay. Start tilts the rain object by a random whole angle from -5 to 4 degrees,
 * assigns one of the first three rain materials, and tints it with one of six emissive colors. It
 * also records where the camera is and picks a scroll speed. Each frame, Update scrolls the
 * texture vertically and shifts it sideways by how far the camera has moved horizontally since
 * Start.
 */
using UnityEngine;

// 날씨 비 스크립트
public class Weather_Rain : MonoBehaviour {

	// 비 오브젝트 연결
	public GameObject ObjectSetting;
	
	// 비 이미지 배열
	public Material[] RainImage;
	
	/// <summary>
	/// Camera x at Start, used as the reference point for the sideways offset in Update.
	/// </summary>
	public float PlayX;
	public float PlayY;
	float scrollSpeed = 0.3f;
	
	void Start () {

		// 회전 설정
		ObjectSetting.transform.eulerAngles = new Vector3(0.0f, 0.0f, Random.RandomRange(-5, 5));
		
		// 이미지 연결
		ObjectSetting.GetComponent<MeshRenderer>().material = RainImage[Random.Range(0, 3)];
		
		// 컬러 설정
		RainColorSetting();
		
		PlayX = GameManager.Instance.CameraObject.transform.position.x;
		PlayY = GameManager.Instance.CameraObject.transform.position.y;
		scrollSpeed = Random.RandomRange(0.2f, 1f);
	}
	
	// 컬러 설정
	public void RainColorSetting () {

		switch(Random.RandomRange(0, 6)) {
			case 0:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (24.0f / 255.0f,24.0f / 255.0f,24.0f / 255.0f, 1.0f));
				break;
			case 1:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (24.0f / 255.0f,0.0f / 255.0f,45.0f / 255.0f, 1.0f));
				break;
			case 2:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (1.0f / 255.0f,0.0f / 255.0f,34.0f / 255.0f, 1.0f));
				break;
			case 3:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0.0f / 255.0f,27.0f / 255.0f,34.0f / 255.0f, 1.0f));
				break;
			case 4:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (0.0f / 255.0f,19.0f / 255.0f,12.0f / 255.0f, 1.0f));
				break;
			case 5:
				ObjectSetting.GetComponent<Renderer>().material.SetColor ("_EmisColor", new Color (28.0f / 255.0f,21.0f / 255.0f,0.0f / 255.0f, 1.0f));
				break;
		}
	}

	void Update () {

		Vector2 offset = ObjectSetting.GetComponent<MeshRenderer>().material.mainTextureOffset;
		offset.y += scrollSpeed * Time.deltaTime;
		// Unlike y, x is recomputed from scratch each frame, so it tracks total camera travel. For
		// example, if the camera has moved 5 units right, offset.x is -0.5.
		offset.x = (PlayX - GameManager.Instance.CameraObject.transform.position.x) * 0.1f;
		ObjectSetting.GetComponent<MeshRenderer>().material.mainTextureOffset = offset;
	}
}
