/*
 * Localizes the main page: it picks the logo material by language and fills the buttons, exit
 * label, record labels and gift label from fixed CSV lines. Each label also gets the shared font
 * and material. Start runs all of it only when TextManager.TextManagerClass is already set. Only
 * the logo and the two buttons vary by language. For LanguageSetting 0 the button text is smaller
 * and sits slightly higher.
 */
using UnityEngine;

public class Text_MainPage : MonoBehaviour {
    public TextManager TextManagerClass;

    public Font MainFont;
	public Material MainMaterial;
	
	public GameObject Button_NormalText;
	public GameObject Button_HardText;
	public GameObject ExitText;
	public GameObject MainLoge;
	/// <summary>
	/// Needs two entries: index 0 for Korean and index 1 for every other language.
	/// </summary>
	public Material[] LogoImaage;
	public GameObject PlayTimeUi;
	public GameObject PipinUi;
	public GameObject HomeInUi;
	public GameObject BoomItemUi;
	public GameObject FlyItemUi;
	public GameObject DayGiftText;
	
	void Start () {
		if (TextManager.TextManagerClass) {
			TextManagerClass = TextManager.TextManagerClass;
			MainFont = TextManagerClass.MainFont;
			MainMaterial = TextManagerClass.MainMaterial;
			MainLogoSetting ();
			ButtonNormal ();
			ButtonInfinite ();
			ExitTextUi ();
			RecordUi ();
			DayGiftTextUi ();
		}
	}

	public void DayGiftTextUi(){
		if (TextManagerClass.LanguageSetting == 1) {
			// Feeding the object's own scale and position back in changes only the text, font and
			// material.
			TextStartSetting(168, DayGiftText ,DayGiftText.transform.localScale.x,DayGiftText.transform.localScale.y,DayGiftText.transform.localPosition.x,DayGiftText.transform.localPosition.y);
		}
		else{
			TextStartSetting(168, DayGiftText ,DayGiftText.transform.localScale.x,DayGiftText.transform.localScale.y,DayGiftText.transform.localPosition.x,DayGiftText.transform.localPosition.y);
		}
	}

	public void RecordUi(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(154, PlayTimeUi ,PlayTimeUi.transform.localScale.x,PlayTimeUi.transform.localScale.y,PlayTimeUi.transform.localPosition.x,PlayTimeUi.transform.localPosition.y);
			TextStartSetting(155, PipinUi ,PipinUi.transform.localScale.x,PipinUi.transform.localScale.y,PipinUi.transform.localPosition.x,PipinUi.transform.localPosition.y);
			TextStartSetting(156, HomeInUi ,HomeInUi.transform.localScale.x,HomeInUi.transform.localScale.y,HomeInUi.transform.localPosition.x,HomeInUi.transform.localPosition.y);
			TextStartSetting(157, BoomItemUi ,BoomItemUi.transform.localScale.x,BoomItemUi.transform.localScale.y,BoomItemUi.transform.localPosition.x,BoomItemUi.transform.localPosition.y);
			TextStartSetting(158, FlyItemUi ,FlyItemUi.transform.localScale.x,FlyItemUi.transform.localScale.y,FlyItemUi.transform.localPosition.x,FlyItemUi.transform.localPosition.y);
		}
		else{
			TextStartSetting(154, PlayTimeUi ,PlayTimeUi.transform.localScale.x,PlayTimeUi.transform.localScale.y,PlayTimeUi.transform.localPosition.x,PlayTimeUi.transform.localPosition.y);
			TextStartSetting(155, PipinUi ,PipinUi.transform.localScale.x,PipinUi.transform.localScale.y,PipinUi.transform.localPosition.x,PipinUi.transform.localPosition.y);
			TextStartSetting(156, HomeInUi ,HomeInUi.transform.localScale.x,HomeInUi.transform.localScale.y,HomeInUi.transform.localPosition.x,HomeInUi.transform.localPosition.y);
			TextStartSetting(157, BoomItemUi ,BoomItemUi.transform.localScale.x,BoomItemUi.transform.localScale.y,BoomItemUi.transform.localPosition.x,BoomItemUi.transform.localPosition.y);
			TextStartSetting(158, FlyItemUi ,FlyItemUi.transform.localScale.x,FlyItemUi.transform.localScale.y,FlyItemUi.transform.localPosition.x,FlyItemUi.transform.localPosition.y);
		}
	}

	public void MainLogoSetting(){
		if (TextManagerClass.LanguageSetting == 1) {
			MainLoge.GetComponent<MeshRenderer> ().material = LogoImaage [0];
			// Both languages place the logo at the local origin at scale 7; only the material
			// differs.
			MainLoge.transform.localPosition = new Vector3(0,0,0);
			MainLoge.transform.localScale = new Vector3(7,7,1);
		}
		else{
			MainLoge.GetComponent<MeshRenderer> ().material = LogoImaage [1];
			MainLoge.transform.localPosition = new Vector3(0,0,0);
			MainLoge.transform.localScale = new Vector3(7,7,1);
		}
	}

	public void ExitTextUi(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(80, ExitText ,0.04f,0.04f,0.03f,0.56f);
		}
		else{
			TextStartSetting(80, ExitText ,0.04f,0.04f,0.03f,0.56f);
		}
	}

	public void ButtonNormal(){
		if (TextManagerClass.LanguageSetting == 1) {
			// Korean text gets scale 0.08 at y 0.05; other languages get 0.07 at y 0.08.
			TextStartSetting(0,Button_NormalText,0.08f,0.08f,0f,0.05f);
		}
		else{
			TextStartSetting(0,Button_NormalText,0.07f,0.07f,0f,0.08f);
		}
	}

	public void ButtonInfinite(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(1,Button_HardText,0.08f,0.08f,0f,0.05f);
		}
		else{
			TextStartSetting(1,Button_HardText,0.06f,0.06f,0f,0.07f);
		}
	}

	/// <summary>
	/// Sets the text, then the x/y position and x/y scale keeping z, then the font and material. An
	/// index past the end of stringlist throws on the first line, so the object is left unchanged.
	/// </summary>
	public void TextStartSetting(int TextNumber,GameObject Object, float ScaleSettingX, float ScaleSettingY, float Pointx, float Pointy){
		Object.GetComponent<TextMesh>().text = TextManagerClass.stringlist[TextNumber];
		Object.transform.localPosition = new Vector3(Pointx,Pointy,Object.transform.localPosition.z);
		Object.transform.localScale = new Vector3(ScaleSettingX,ScaleSettingY,Object.transform.localScale.z);
		Object.GetComponent<TextMesh>().font = MainFont;
		Object.GetComponent<Renderer>().material = MainMaterial;
	}
}
