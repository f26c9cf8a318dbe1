/*
 * Drives stage transitions and the stage label. The GameManager's FaidCheck value (0, 1 or 2)
 * picks the transition style: FaidStartCheck places the fade image and camera, FaidStartProduction
 * plays the entry animation and FaidExitProduction plays the exit. FaidCheckSetting stores the
 * style per mode in PlayerPrefs. Start caches GameManager.Instance into manager, so the fade
 * methods need Start to have run first.
 */
using UnityEngine;

public class FaidInOut : MonoBehaviour {

	#region GameCheck Script
	public GameManager manager; 
	#endregion

	#region Object
	public GameObject FaidInOutImage;
	public GameObject StageCountText; 
	public GameObject MaxStageCountText; 
	public GameObject ModeImage; 
	public Material[] ModeImageList; 
	#endregion

	#region Start
	private void Start (){
		manager = GameManager.Instance;
	}
	#endregion

	#region EasyMode_Game_EasyMode
	public void FadeInOutEvent(int ModeSetting){
		StageCountText.gameObject.GetComponent<Renderer>().enabled = true;
		MaxStageCountText.gameObject.GetComponent<Renderer>().enabled = true;

		if(ModeSetting == 0){
			ModeImage.gameObject.GetComponent<Renderer>().enabled = false;
		}
		else if(ModeSetting == 1){
			// Setting 1 uses material 0 and setting 2 uses material 1. Setting 0 hides the image,
			// and any other value leaves it unchanged.
			ModeImage.gameObject.GetComponent<Renderer>().material = ModeImageList[ModeSetting -1];
			ModeImage.gameObject.GetComponent<Renderer>().enabled = true;
		}
		else if(ModeSetting == 2){
			ModeImage.gameObject.GetComponent<Renderer>().material = ModeImageList[ModeSetting -1];
			ModeImage.gameObject.GetComponent<Renderer>().enabled = true;
		}
	}
	#endregion
	
	#region StageCountOff
	public void NoTextImage(){
		StageCountText.gameObject.GetComponent<Renderer>().enabled = false;
		MaxStageCountText.gameObject.GetComponent<Renderer>().enabled = false;
		ModeImage.gameObject.GetComponent<Renderer>().enabled = false;
	}
	#endregion

	#region StageCountText
	public void StageCountTextStart(int ModeSetting, int ModeStage, int EnddingCount){
		MaxStageCountText.GetComponent<TextMesh>().text = "/ " + EnddingCount.ToString();
		// Stages below 10 are zero-padded: stage 7 of 30 shows "07" and "/ 30".
		if(ModeStage < 10){
			StageCountText.GetComponent<TextMesh>().text = "0" + ModeStage.ToString();	
		}
		else{ 
			StageCountText.GetComponent<TextMesh>().text = ModeStage.ToString();
		}
	}
	#endregion

	#region FaidSp
	public void FaidStartCheck(){
		// Style 0 puts the image and camera at y -10 before FaidStartProduction plays
		// "CameaFaidDown". Style 1 uses y 12.5 and "CameaFaidUp". Style 2 is not placed here,
		// because it only uses the fade image's own animation.
		if(manager.FaidCheck == 0){
			FaidInOutImage.GetComponent<Renderer>().enabled = true;
			FaidInOutImage.transform.localPosition = new Vector3(FaidInOutImage.transform.localPosition.x ,-10 ,FaidInOutImage.transform.localPosition.z);
			manager.MainCamera.transform.localPosition = new Vector3 (0, -10, -18);
		}else if (manager.FaidCheck == 1){
			FaidInOutImage.GetComponent<Renderer>().enabled = true;
			FaidInOutImage.transform.localPosition = new Vector3(FaidInOutImage.transform.localPosition.x , 12.5f ,FaidInOutImage.transform.localPosition.z );
			manager.MainCamera.transform.localPosition = new Vector3 (0, 12.5f, -18); 
		}
	}

	public void FaidStartProduction()	{
		if(manager.FaidCheck == 0){
			manager.MainCamera.GetComponent<Animation>().Play("CameaFaidDown");
		}else if (manager.FaidCheck == 1){
			manager.MainCamera.GetComponent<Animation>().Play("CameaFaidUp");
		}else if (manager.FaidCheck == 2){
			FaidInOutImage.GetComponent<Animation>().Play("FaidIn");
		}
	}

	public void FaidExitProduction()	{
		// The exit mirrors the entry: style 0 puts the image at y 12.5, not -10, before
		// "CameaNextUp", and style 1 puts it at y -10 before "CameaNextDown".
		if(manager.FaidCheck == 0){
			FaidInOutImage.GetComponent<Renderer>().enabled = true;
			FaidInOutImage.transform.localPosition = new Vector3(FaidInOutImage.transform.localPosition.x ,12.5f ,FaidInOutImage.transform.localPosition.z);
			manager.MainCamera.GetComponent<Animation>().Play("CameaNextUp");
		}else if (manager.FaidCheck == 1){
			FaidInOutImage.GetComponent<Renderer>().enabled = true;
			FaidInOutImage.transform.localPosition = new Vector3(FaidInOutImage.transform.localPosition.x ,-10 ,FaidInOutImage.transform.localPosition.z);
			manager.MainCamera.GetComponent<Animation>().Play("CameaNextDown");
		}else if (manager.FaidCheck == 2){
			FaidInOutImage.GetComponent<Animation>().Play("FaidOut");
		}
	}
	#endregion

	#region FaidCheckSetting
	public void FaidCheckSetting(int Set)	{
		manager.FaidCheck = Set;
		// The key appends ModeCheck, so a ModeCheck of 1 saves to "FaidCheck1" and each mode keeps
		// its own style.
		PlayerPrefs.SetInt("FaidCheck" + manager.ModeCheck.ToString(),manager.FaidCheck); 
	}
	#endregion
}
