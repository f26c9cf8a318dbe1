/*
 * Chooses the text table by device language, seeds default save data on first launch, then after a
 * delay fades out and loads the main page. The FirstSetting key drives both branches: GetInt
 * returns 0 for a missing key, so a first launch shows GoodText, waits 4 seconds and seeds
 * defaults, then stores 1 so later launches show the logo and wait 2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LogoPage : MonoBehaviour {

	public GameObject FaidInOutImage;
	public TextManager TextManagerClass;
	public TextAsset[] TextCsv;
	public GameObject Logo;
	public GameObject GoodText;

	void Awake()
	{
		// Awake runs before any Start, so TextManager has its table early; any language other than
		// Korean uses the first entry.
		if (Application.systemLanguage.ToString () == "Korean") {
			TextManagerClass.TextCsv = TextCsv [1];
		} else {
			TextManagerClass.TextCsv = TextCsv [0];
		}
	}

	void Start () 
	{
		if (PlayerPrefs.GetInt ("FirstSetting") == 0) {
			StartCoroutine (GameStartFaidIn (4.0f));
			Logo.GetComponent<Renderer> ().enabled = false;
			GoodText.GetComponent<Renderer> ().enabled = true;

			FirstStart ();
			PlayerPrefs.SetInt ("FirstSetting", 1);
		} else if (PlayerPrefs.GetInt ("FirstSetting") == 1) {
			StartCoroutine (GameStartFaidIn (2.0f));
			Logo.GetComponent<Renderer> ().enabled = true;
			GoodText.GetComponent<Renderer> ().enabled = false;
		}
	}
	
	public void FirstStart()
	{
		PlayerPrefs.SetInt ("NormalModeStage", 1);
		PlayerPrefs.SetInt ("HardModeStage", 1);
		PlayerPrefs.SetInt ("HalloweenModeStage", 1);

		PlayerPrefs.SetInt ("ItemBoom", 5);
		PlayerPrefs.SetInt ("ItemFly", 4);
		PlayerPrefs.SetFloat ("ItemJumpMin", 5.0f);
		PlayerPrefs.SetFloat ("ItemJump", 5.0f);

		PlayerPrefs.SetInt ("WayGet0", 2);
		PlayerPrefs.SetInt ("WayId", 0);

		PlayerPrefs.SetInt ("CostumeGet0", 2);
		PlayerPrefs.SetInt ("CostumeId", 0);
		PlayerPrefs.SetInt ("CoinSetting", 199);

		PlayerPrefs.GetInt ("FlyTurnCheck", 0);
	}
	IEnumerator GameStartFaidIn(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		// Total delay is waitTime plus 0.6 seconds, e.g. 4.6 on first launch, so the fade clip
		// plays before the load.
		FaidInOutImage.GetComponent<Animation> ().Play ("FaidOut_Endding");
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel ("2.MainPage");
	}
}
