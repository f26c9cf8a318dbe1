using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Takes a screenshot for the ending share button and shares it through NativeShare.
/// </summary>
public class SnsEndding : MonoBehaviour {

	public Texture2D EnddingImage;
	public Material Button_Share;
	public bool Setting;
	
	/// <summary>
	/// The capture finishes only at frame end, where the share button gets the new picture.
	/// </summary>
	public void ScreenshotSetting () {
		
		// 스크린샷 촬영 실행
		StartCoroutine(UploadPNG());
	}
	
	/// <summary>
	/// ReadPixels is valid only after rendering is complete, which is why it waits for the end of
	/// the frame.
	/// </summary>
	IEnumerator UploadPNG() {
		
		// We should only read the screen buffer after rendering is complete
		yield return new WaitForEndOfFrame();

		// Create a texture the size of the screen, RGB24 format
		int width = Screen.width; 
		int height = Screen.height; 
		// The previous capture is released before a new one replaces it.
		if (EnddingImage) Destroy(EnddingImage);
		EnddingImage  = new Texture2D( width, height, TextureFormat.RGB24, false );

		// Read screen contents into the texture
		EnddingImage.ReadPixels( new Rect(0, 0, Screen.width, Screen.height), 0, 0, false );
		EnddingImage.Apply();

		// 공유 버튼 이미지 설정
		Button_Share.mainTexture = EnddingImage;
	}

	/// <summary>
	/// The file is written and shared whatever the permission answer is; the result is only logged.
	/// </summary>
	public void SnsShareSetting () {
		
		// 해당 폴더에 접근 권한 요청
		AndroidRuntimePermissions.Permission result = AndroidRuntimePermissions.RequestPermission("android.permission.WRITE_EXTERNAL_STORAGE");

		// 접근 권한 확인
		if (result == AndroidRuntimePermissions.Permission.Granted) {
			Debug.Log("We have permission to access external storage!");
		}else{
			Debug.Log("Permission state: " + result);
		}
		
		// 스크린샷 저장 폴더
		string screenShotPath = System.IO.Path.Combine(Application.temporaryCachePath, "shared img.png");
		
		// EnddingImage must already have been captured by ScreenshotSetting.
		System.IO.File.WriteAllBytes(screenShotPath, EnddingImage.EncodeToPNG());

		new NativeShare().AddFile(screenShotPath).SetText("#GarbageDay").Share();
	}
	
}
