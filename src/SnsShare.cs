using UnityEngine;

/// <summary>
/// Shares one random preset picture from SnsShareImage.
/// </summary>
public class SnsShare : MonoBehaviour {

	// 스크린샷 이미지 배열
	public Texture2D[] SnsShareImage;

	/// <summary>
	/// Int RandomRange excludes the max, so every index from 0 to Length-1 is possible; an empty
	/// array fails on the index below.
	/// </summary>
	public void SnsShareSetting () {
 
		// 스크린샷 이미지 갯수만큼 랜덤 설정
		int RandomSetting = Random.RandomRange(0, SnsShareImage.Length);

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
 
		// 스크린샷 저장
		System.IO.File.WriteAllBytes(screenShotPath, SnsShareImage[RandomSetting].EncodeToPNG());

		// Writing to the same cache file name overwrites the last shared image.
		new NativeShare().AddFile(screenShotPath).SetText("#GarbageDay").Share();
	}

}
