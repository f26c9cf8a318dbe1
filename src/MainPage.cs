/*
 * Drives the main menu: on start it unlocks record and hard-mode buttons from saved clear flags,
 * pops the menu in with staggered animations and sounds, and may show a review or item-marketing
 * panel. Each mouse press casts a ray from the main camera, and ButtonDown dispatches on the hit
 * object's name or tag to open panels, open web pages, call sibling systems or begin a scene
 * change. Scene changes write SceenSetting and the mode keys to PlayerPrefs first, then
 * FaidInEvent fades out and loads the game or shop scene. The shared hit field carries the latest
 * raycast into ButtonHitAni and the finger effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainPage : MonoBehaviour {

	/// <summary>
	/// Static reference set in Start so the falling menu objects can reach this instance; it holds
	/// whichever MainPage started last.
	/// </summary>
	public static MainPage MainPageClass;
	public Text_MainPage Text_MainPageClass;
	public MainSoundSystem MainSoundSystemClass;
	public ExitSystem ExitSystemClass;
	public FaidInOut FaidInOutClass;
	public CrossMarketing CrossMarketingClass;
	public SnsShare SnsShareClass;
	public DayGiftSetting DayGiftSettingCkass;

	public int ModeSetting;
	public int ModeStage;
	public int SceenSetting;
	/// <summary>
	/// Counts taps on Button_ReSet; progress is cleared on the third tap and on every tap after it.
	/// </summary>
	public int ReSetPoint;

	Ray ray;
	RaycastHit hit;
	public ParticleSystem FingerEff_Hit;
	public ParticleSystem FingerEff_NoHit;
	public GameObject FingerObject;
	
	public GameObject HardButton;
	public GameObject HardButtonText;
	public GameObject GameLogo;
	public GameObject Button_Normal;
	public GameObject Button_Hard;
	public GameObject CanObject;
	public GameObject Button_Shop;
	public GameObject Button_Option;
	public ParticleSystem[] TouchEff;
	/// <summary>
	/// Index of the falling menu object whose turn it is; MainPagePlayObject cycles it 0, 1, 2, 0.
	/// </summary>
	public int ObjectNumber;
	public string ModeText;
	
	public GameObject PlayTime;
	public GameObject PipeIn;
	public GameObject HomeIn;
	public GameObject BoomItem;
	public GameObject FlyItem;
	public float Endding_PlayTime;
	public float TimeCheck3600;
	public float TimeCheck60;
	public float TimeCheck1;
	public int Endding_PipeIn;
	public int Endding_HomeIn;
	public int Endding_BoomItem;
	public int Endding_FlyItem;
	
	public GameObject RecordUi;
	public GameObject Button_NormalRecord;
	public GameObject Button_HardRecord;
	
	public GameObject OptionUi;

	public GameObject CreaterUi;

	public GameObject ItemMarketing;
	public GameObject ItemMarketingObject;
	public Texture2D SNS_Image;
	public GameObject ReviewPopUp;

	/// <summary>
	/// Cleared by each scene-changing button so repeated taps during the fade start nothing;
	/// nothing here sets it back, so only the fresh instance after a scene load starts with it true
	/// again.
	/// </summary>
	private bool ButtonOnOff = true;
	public string TimeCheck3600Text = "00";
	public string TimeCheck60Text = "00";
	public string TimeCheck1Text = "00";
	bool RecordCountOnOff = true;

	void Start () 
	{
		MainPageClass = this;
		// Restores normal time scale, since WaitForSeconds in these coroutines uses scaled time
		// and would never elapse at 0.
		Time.timeScale = 1;
		// A fresh save reads 0 here, so the normal record button is hidden and HardButton's
		// collider is off, letting rays pass through it.
		if (PlayerPrefs.GetInt ("NormalGameClear") == 0) {
			Button_NormalRecord.GetComponent<Collider> ().enabled = false;
			Button_NormalRecord.GetComponent<MeshRenderer> ().enabled = false;
			HardButton.GetComponent<Collider> ().enabled = false;
			Button_HardRecord.GetComponent<Collider> ().enabled = false;
		} else if (PlayerPrefs.GetInt ("NormalGameClear") >= 1) {
			Button_NormalRecord.GetComponent<Collider> ().enabled = true;
			Button_NormalRecord.GetComponent<MeshRenderer> ().enabled = true;
			HardButton.GetComponent<Collider> ().enabled = true;
			HardButtonText.GetComponent<TextMesh> ().color = Color.white;
		}
		
		// Only exactly 1 shows the hard record button; other nonzero values leave it as the
		// previous block or scene set it.
		if (PlayerPrefs.GetInt ("HardGameClear") == 0) {
			Button_HardRecord.GetComponent<Collider> ().enabled = false;
			Button_HardRecord.GetComponent<MeshRenderer> ().enabled = false;
		} else if (PlayerPrefs.GetInt ("HardGameClear") == 1) {
			Button_HardRecord.GetComponent<Collider> ().enabled = true;
			Button_HardRecord.GetComponent<MeshRenderer> ().enabled = true;
		}
		StartCoroutine (GameStartEvent (0.5f));
		ReviewPopUpStart ();
	}

	public void ReviewPopUpStart()
	{
		// The review popup needs CrossMarketing 2, a normal stage above 9 and ReviewPop still 0;
		// both review buttons set ReviewPop to 1, so it stops appearing once the player opens the
		// review page.
		if (PlayerPrefs.GetInt ("CrossMarketing") == 2 && PlayerPrefs.GetInt ("NormalModeStage") > 9) {
			if (PlayerPrefs.GetInt ("ReviewPop") == 0) {
				ReviewPopUp.GetComponent<Animation> ().Play ("ReviewPopOn");
			}
		} else if (PlayerPrefs.GetInt ("CrossMarketing") == 1) {
			// The int overload excludes the upper bound, so RandomSetting is 1 to 3, matching clips
			// "ItemMarketingAni_1" to "_3".
			int RandomSetting = Random.RandomRange (1, 4);
			ItemMarketingObject.GetComponent<Animation> ().Play ("ItemMarketingAni_" + RandomSetting.ToString ());
			ItemMarketing.GetComponent<Animation> ().Play ("CrossMarketingOn");
		}
	}

	public void RecordSetting(int Mode)
	{
		// Mode 0 loads normal-mode totals and 1 hard-mode totals; any other value keeps the
		// previous fields and shows them again.
		switch(Mode)
		{
			case 0:
				Endding_PlayTime = PlayerPrefs.GetFloat("Save_NormalModePlayTime");
				Endding_PipeIn = PlayerPrefs.GetInt("Save_NormalModePipeIn");
				Endding_HomeIn = PlayerPrefs.GetInt("Save_NormalModeHomeIn");
				Endding_BoomItem = PlayerPrefs.GetInt("Save_NormalModeBoom");
				Endding_FlyItem = PlayerPrefs.GetInt("Save_NormalModeFly");
				break;
			case 1:
				Endding_PlayTime = PlayerPrefs.GetFloat("Save_HardModePlayTime");
				Endding_PipeIn = PlayerPrefs.GetInt("Save_HardModePipeIn");
				Endding_HomeIn = PlayerPrefs.GetInt("Save_HardModeHomeIn");
				Endding_BoomItem = PlayerPrefs.GetInt("Save_HardModeBoom");
				Endding_FlyItem = PlayerPrefs.GetInt("Save_HardModeFly");
				break;
		}

	
		RecordCount ();
	}

	/// <summary>
	/// Splits Endding_PlayTime seconds into hours, minutes and seconds by subtracting one unit per
	/// pass, then writes the text meshes. For 3725: one hour leaves 125, one minute leaves 65, a
	/// second minute leaves 5, and 5 ends the loop, showing "01 : 02 : 05". Endding_PlayTime holds
	/// only the leftover seconds afterwards.
	/// </summary>
	public void RecordCount()
	{
		RecordCountOnOff = true;
		TimeCheck3600 = 0;
		TimeCheck60 = 0;
		TimeCheck3600Text = "00";
		TimeCheck60Text = "00";
		// Rounded to whole seconds before splitting.
		Endding_PlayTime = Mathf.RoundToInt (Endding_PlayTime);

		while (RecordCountOnOff) {
			if (Endding_PlayTime >= 3600) {
				TimeCheck3600 ++;
				Endding_PlayTime -= 3600;

				// Pads single digits to two characters, e.g. 7 becomes "07"; the minute and second
				// branches do the same.
				if (TimeCheck3600 < 10) {
					TimeCheck3600Text = "0" + TimeCheck3600.ToString("N0");
				} else {
					TimeCheck3600Text = TimeCheck3600.ToString("N0");
				}
			} else if (Endding_PlayTime >= 60) {
				TimeCheck60 ++;
				Endding_PlayTime -= 60;

				if (TimeCheck60 < 10) {
					TimeCheck60Text = "0" + TimeCheck60.ToString("N0");
				} else {
					TimeCheck60Text = TimeCheck60.ToString("N0");
				}
			} else if (Endding_PlayTime <= 60) {
				TimeCheck1 = Endding_PlayTime;
				if (TimeCheck1 < 10) {
					TimeCheck1Text = "0" + Endding_PlayTime.ToString("N0");
				} else {
					TimeCheck1Text = Endding_PlayTime.ToString("N0");
				}

				RecordCountOnOff = false;
			}
		}

		PlayTime.GetComponent<TextMesh>().text = TimeCheck3600Text + " : " + TimeCheck60Text + " : " + TimeCheck1Text;
		PipeIn.GetComponent<TextMesh>().text = Endding_PipeIn.ToString("N0");
		HomeIn.GetComponent<TextMesh>().text = Endding_HomeIn.ToString("N0");
		BoomItem.GetComponent<TextMesh>().text = Endding_BoomItem.ToString("N0");
		FlyItem.GetComponent<TextMesh>().text = Endding_FlyItem.ToString("N0");
	}

	/// <summary>
	/// Collapses every menu element to zero scale so nothing shows during the first wait, then
	/// starts each element's default animation in stages 0.1 seconds apart, each with a menu sound
	/// whose argument rises; the logo comes last.
	/// </summary>
	IEnumerator GameStartEvent(float waitTime)
	{
		GameLogo.transform.localScale = new Vector3 (0, 0, 1);
		Button_Normal.transform.localScale = new Vector3 (0, 0, 1);
		Button_Hard.transform.localScale = new Vector3 (0, 0, 1);
		CanObject.transform.localScale = new Vector3 (0, 0, 1);
		Button_Shop.transform.localScale = new Vector3 (0, 0, 1);
		Button_Option.transform.localScale = new Vector3 (0, 0, 1);

		yield return new WaitForSeconds (waitTime);
		
		Button_Normal.GetComponent<Animation> ().Play ();
		MainSoundSystemClass.Main1SoundEvent (0.8f);
		yield return new WaitForSeconds (0.1f);
		Button_Hard.GetComponent<Animation> ().Play ();
		MainSoundSystemClass.Main1SoundEvent (1.0f);
		yield return new WaitForSeconds (0.1f);
		CanObject.GetComponent<Animation> ().Play ();
		Button_Shop.GetComponent<Animation> ().Play ();
		Button_Option.GetComponent<Animation> ().Play ();
		MainSoundSystemClass.Main1SoundEvent (1.3f);
		yield return new WaitForSeconds (0.1f);
		GameLogo.GetComponent<Animation> ().Play ();
		MainSoundSystemClass.Main2SoundEvent ();
		
	}
	
	void Update () 
	{
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			ButtonDown();
			
		}else if(Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		} 
		ExitSystemClass.BackButton ();
		
	}

	public void ButtonHitAni()
	{
		// Uses the hit from the latest raycast, so it must run after ButtonDown's raycast; objects
		// without an Animation are skipped.
		if (hit.transform.gameObject.GetComponent<Animation> ()) {
			hit.transform.gameObject.GetComponent<Animation> ().Play ();
		}
	}
	
	/// <summary>
	/// Expects ModeText, ModeSetting and EndingCount already set by ButtonDown. The stage key is
	/// built from ModeText, e.g. "NormalMode" reads "NormalModeStage", which first launch seeds to
	/// 1. SceenSetting is assigned after FaidInEvent starts, which works because the coroutine
	/// waits before reading it.
	/// </summary>
	public void ModeSettingStart()
	{
		ModeStage = PlayerPrefs.GetInt (ModeText + "Stage");
		StartCoroutine(FaidInEvent(0.5f));
		FingerEffEventHit ();
		FaidInOutClass.StageCountTextStart (ModeSetting, ModeStage, PlayerPrefs.GetInt("EndingCount"));
		ButtonHitAni ();
		MainSoundSystemClass.ButtonSoundEvent ();
		SceenSetting = 1;
		PlayerPrefs.SetInt ("SceenSetting", SceenSetting);
	}
	public void ButtonDown () 
	{		
		// Dispatch is by object name, except record buttons, which match by tag; a ray that hits
		// nothing does nothing, while an unlisted hit gets the no-hit effect and touch sound.
		if(Physics.Raycast(ray, out hit))
		{	
			if(hit.transform.gameObject.name == "Button_Normal")
			{
				if(ButtonOnOff)
				{
					ButtonOnOff = false;
					ModeText = "NormalMode";
					// The mode index goes through PlayerPrefs so the next scene can read it, and
					// ModeSetting is read back from that key.
					PlayerPrefs.SetInt("ModeSetting",0);
					ModeSetting = PlayerPrefs.GetInt("ModeSetting");
					// EndingCount is 50 for normal and hard and 20 for Halloween, and is passed to
					// the stage-count text.
					PlayerPrefs.SetInt("EndingCount", 50);
					ModeSettingStart();
				}
			}else if(hit.transform.gameObject.name == "Button_Hard")
			{
				if(ButtonOnOff)
				{
					ButtonOnOff = false;
					ModeText = "HardMode";
					PlayerPrefs.SetInt("ModeSetting",1);
					ModeSetting = PlayerPrefs.GetInt("ModeSetting");
					PlayerPrefs.SetInt("EndingCount", 50);
					ModeSettingStart();
				}
			}else if(hit.transform.gameObject.name == "Button_Halloween")
			{
				if(ButtonOnOff)
				{
					ButtonOnOff = false;
					ModeText = "HalloweenMode";
					PlayerPrefs.SetInt("ModeSetting",2);
					ModeSetting = PlayerPrefs.GetInt("ModeSetting");
					PlayerPrefs.SetInt("EndingCount", 20);
					ModeSettingStart();
				}
			}
			else if(hit.transform.gameObject.name == "Button_Shop")
			{
				if(ButtonOnOff)
				{
					ButtonOnOff = false;
					ButtonHitAni ();
					MainSoundSystemClass.ButtonSoundEvent ();
					StartCoroutine(FaidInEvent(0.5f));
					FingerEffEventHit ();
					SceenSetting = 2;
					PlayerPrefs.SetInt ("SceenSetting", SceenSetting);
					FaidInOutClass.NoTextImage();
					// Stores the current scene name before leaving for the shop.
					PlayerPrefs.SetString ("BeforeSceen", Application.loadedLevelName);
				}
			}
			else if(hit.transform.gameObject.name == "Button_ReSet")
			{
				// ReSetPoint goes 0 to 1 to 2 on the first two taps; the third clears normal-mode
				// progress and tutorial flags, and since the counter stays at 2, later taps clear
				// them again.
				if(ReSetPoint < 2)
				{
					ReSetPoint ++;
				}
				else
				{
					PlayerPrefs.SetInt("NormalModeStage", 1);
					PlayerPrefs.SetInt("Normal_LongStageCheck", 0);
					PlayerPrefs.SetInt("MaxNormalModeStage", 1);
					PlayerPrefs.SetInt("Normal_First_1Stage", 0);
					PlayerPrefs.SetInt("StagePoint", 1);
					PlayerPrefs.SetInt("First_1Stage", 0);
					PlayerPrefs.SetInt("NormalModePipeIn", 0);
					PlayerPrefs.SetInt("TutorialFly", 0);
					PlayerPrefs.SetInt("TutorialCheck", 0);
				}
			}
			else if(hit.transform.gameObject.name == "Button_O")
			{	
				ButtonHitAni();		
				Application.Quit();
			}
			else if(hit.transform.gameObject.name == "Button_X")
			{
				ButtonHitAni();
				ExitSystemClass.Check = 0;
				ExitSystemClass.ExitOff();
			}
			else if(hit.transform.gameObject.tag == "RecordButton")
			{
				ButtonHitAni();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit();
				// The button's name is parsed as the mode, so record buttons must be named "0" or
				// "1" for a mode to load; int.Parse throws on a non-numeric name.
				RecordSetting(int.Parse(hit.transform.gameObject.name));
				RecordUi.GetComponent<Animation>().Play("RecordUiOn");
			}
			else if(hit.transform.gameObject.name == "Button_RecordBack")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				RecordUi.GetComponent<Animation>().Play("RecordUiOff");
			}
			else if(hit.transform.gameObject.name == "Button_Option")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				// The option and creator panels reuse the "RecordUiOn" and "RecordUiOff" clip
				// names on their own Animation components.
				OptionUi.GetComponent<Animation>().Play("RecordUiOn");
			}
			else if(hit.transform.gameObject.name == "Button_OptionBack")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				OptionUi.GetComponent<Animation>().Play("RecordUiOff");
			}
			else if(hit.transform.gameObject.name == "Button_Creater")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				CreaterUi.GetComponent<Animation>().Play("RecordUiOn");
			}
			else if(hit.transform.gameObject.name == "Button_CreaterBack")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				CreaterUi.GetComponent<Animation>().Play("RecordUiOff");
			}
			else if(hit.transform.gameObject.name == "Button_Facebook")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				Application.OpenURL ("https://social.example/studio-page");
			}
			else if(hit.transform.gameObject.name == "Button_Twitter")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				Application.OpenURL ("https://microblog.example/studio-account");
			}
			else if(hit.transform.gameObject.name == "Button_Sound")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				SoundOption.SoundOptionClass.SoundOptionChange();
			}
			else if(hit.transform.gameObject.name == "Button_PigDog")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				PigDogOption.PigDogOptionClass.PigDogOptionChange();
			}
			else if(hit.transform.gameObject.name == "CrossMarketingButton")
			{
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				Application.OpenURL("http://links.example/cross-marketing");
			}
			else if(hit.transform.gameObject.name == "CrossMarketingBack")
			{
				ButtonHitAni();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit();
				CrossMarketingClass.CrossMarketingBackEvent();
			}
			else if(hit.transform.gameObject.name == "Button_Share")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				SnsShareClass.SnsShareSetting();
			}
			else if(hit.transform.gameObject.name == "Button_Review")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				Application.OpenURL("http://links.example/review");
				// Marks the review as done so ReviewPopUpStart stops offering the popup.
				PlayerPrefs.SetInt("ReviewPop", 1);
			}
			else if(hit.transform.gameObject.name == "Button_ReviewPopUp")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				Application.OpenURL("http://links.example/review");
				PlayerPrefs.SetInt("ReviewPop", 1);
				ReviewPopUp.GetComponent<Animation>().Play("ReviewPopOff");
			}
			else if(hit.transform.gameObject.name == "Button_ReviewBack")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				ReviewPopUp.GetComponent<Animation>().Play("ReviewPopOff");
			}
			else if (hit.transform.gameObject.name == "Button_DayGiftBack")
			{
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent();
				FingerEffEventHit ();
				DayGiftSettingCkass.DayGiftUi.GetComponent<Animation>().Play("DayGiftUiOff");
			}
			else if (hit.transform.gameObject.name == "Button_Ranking") {
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent ();
				FingerEffEventHit ();
				// Unity's object bool check skips the call when the singleton is unset or
				// destroyed.
				if (PlayServicesSystem.PlayServicesSystemClass) {
					PlayServicesSystem.PlayServicesSystemClass.RankingIn ();
				}
			}else if (hit.transform.gameObject.name == "Button_Trophy") {
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent ();
				FingerEffEventHit ();
				if (PlayServicesSystem.PlayServicesSystemClass) {
					PlayServicesSystem.PlayServicesSystemClass.AchievementsIn ();
				}
			}else if (hit.transform.gameObject.name == "Button_Noads") {
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent ();
				FingerEffEventHit ();
				if (InAppSystem.InAppSystemClass) {
					InAppSystem.InAppSystemClass.InAppSetting (1);
				}
			}else if (hit.transform.gameObject.name == "Button_Reshop") {
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent ();
				FingerEffEventHit ();
				if (InAppSystem.InAppSystemClass) {
					InAppSystem.InAppSystemClass.RestorePurchase ();
				}
			}else if (hit.transform.gameObject.name == "InItemMarketingBack") {
				ButtonHitAni ();
				MainSoundSystemClass.ButtonSoundEvent ();
				FingerEffEventHit ();
				ItemMarketing.GetComponent<Animation>().Play("CrossMarketingOff");
			}else if(hit.transform.gameObject.name == "ItemMarketingButton")
			{
				// Leaves for the shop exactly as Button_Shop does.
				if(ButtonOnOff)
				{
					ButtonOnOff = false;
					ButtonHitAni ();
					MainSoundSystemClass.ButtonSoundEvent ();
					StartCoroutine(FaidInEvent(0.5f));
					FingerEffEventHit ();
					SceenSetting = 2;
					PlayerPrefs.SetInt ("SceenSetting", SceenSetting);
					FaidInOutClass.NoTextImage();
					PlayerPrefs.SetString ("BeforeSceen", Application.loadedLevelName);
				}
			}
			else
			{
				FingerEffEventNoHit();
				MainSoundSystemClass.TouchSoundEvent();
			}
		}
	}
	/// <summary>
	/// With waitTime 0.5, the scene loads one second after the tap: 0.5 seconds before the fade
	/// clip starts and 0.5 after it. Only a mode start (SceenSetting 1) also calls FadeInOutEvent
	/// with the mode index.
	/// </summary>
	IEnumerator FaidInEvent(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		if(SceenSetting == 1)
		{
			FaidInOutClass.FadeInOutEvent(ModeSetting);
		}

		FaidInOutClass.FaidInOutImage.GetComponent<Animation> ().Play ("FaidOut");
		yield return new WaitForSeconds (waitTime);
		
		if(SceenSetting == 1)
		{
			Application.LoadLevel("InGame");
		}
		else if(SceenSetting == 2)
		{
			Application.LoadLevel("3.ShopPage");
		}
	}
	/// <summary>
	/// Moves the hit particle to the ray's hit point and keeps the effect object's own depth.
	/// </summary>
	public void FingerEffEventHit () {
		FingerObject.transform.position = new Vector3 (hit.point.x, hit.point.y, FingerObject.transform.position.z);
		FingerEff_Hit.Play();
	}
	/// <summary>
	/// Placed the same way as FingerEffEventHit, for taps on objects with no action.
	/// </summary>
	public void FingerEffEventNoHit() {
		FingerObject.transform.position = new Vector3 (hit.point.x, hit.point.y, FingerObject.transform.position.z);
		FingerEff_NoHit.Play ();
	}

}
