/*
 * Sets the in-game labels from the shared CSV lines, placing and scaling each one and applying the
 * language's font and material. Start runs every setup method only if TextManager.TextManagerClass
 * is already assigned. That field is assigned in TextManager's own Start, so in a scene where this
 * Start runs first, the labels keep their authored look.
 */
using UnityEngine;

public class Text_InGame : MonoBehaviour {
    public TextManager TextManagerClass;

    public Font MainFont;
	public Material MainMaterial;

	public GameObject UI_Stage;
	public GameObject UI_BestStage;
	public GameObject BestStage;
	public GameObject JumpEff;
	public GameObject PopUp;
	public GameObject PigDogText;
	public GameObject BoomEff_DefectsText;

	public string Text_UiStage = "STAGE ";

	void Start () {
		if (TextManager.TextManagerClass) {
			TextManagerClass = TextManager.TextManagerClass;
			MainFont = TextManagerClass.MainFont;
			MainMaterial = TextManagerClass.MainMaterial;
			UiStage ();
			UiBestStage();
			JumpEffText();
			PopUpText();
			PigDogTextText();
			BoomEff_Defects();
        }
	}

	public void BoomEff_Defects(){
		if (TextManagerClass.LanguageSetting == 1) {
			// Zero scale at the origin leaves this text collapsed to no visible size.
			TextStartSetting(153, BoomEff_DefectsText,0,0,0,0);
		}
		else{
			TextStartSetting(153, BoomEff_DefectsText,0,0,0,0);
		}
	}

	public void PigDogTextText(){
		if (TextManagerClass.LanguageSetting == 1) {
			// Passing the object's own position keeps it in place. Only scale, font and material
			// change, and the existing text is kept.
			TextSetting(PigDogText, 0.06f, 0.06f, PigDogText.transform.localPosition.x, PigDogText.transform.localPosition.y);
		}
		else{
			TextSetting(PigDogText, 0.06f, 0.06f, PigDogText.transform.localPosition.x, PigDogText.transform.localPosition.y);
		}
	}

	public void PopUpText(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(6, PopUp,0.03f,0.03f,0,0);
		}
		else{
			TextStartSetting(6, PopUp,0.03f,0.03f,0,0);
		}
	}

	public void JumpEffText(){
		if (TextManagerClass.LanguageSetting == 1) {
			// Also passes zero scale, so the text sits at (0, -0.5) with no visible size.
			TextStartSetting(5,JumpEff,0,0,0,-0.5f);
		}
		else{
			TextStartSetting(5,JumpEff,0,0,0,-0.5f);
		}
	}

	public void UiStage(){
		Text_UiStage = TextManagerClass.stringlist[2];
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(2, UI_Stage, 0.07f, 0.07f, -0.15f, 5.35f);
		}
		else{
			TextStartSetting(2, UI_Stage, 0.07f, 0.07f, -0.15f, 5.35f);
		}
	}

	public void UiBestStage(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(4, UI_BestStage, 0.04f, 0.04f, 5.01f, -0.63f);
			TextStartSetting(4, BestStage, 0.06f, 0.06f, 1.7f, 4.45f);
		}
		else{
			TextStartSetting(4, UI_BestStage, 0.04f, 0.04f, 5.01f, -0.63f);
			TextStartSetting(4, BestStage, 0.06f, 0.06f, 1.7f, 4.45f);
		}
	}
	
	/// <summary>
	/// Overwrites the text, the x/y position and the x/y scale, keeping z for both. A TextNumber
	/// outside stringlist throws before anything is changed.
	/// </summary>
	public void TextStartSetting(int TextNumber,GameObject Object, float ScaleSettingX, float ScaleSettingY, float Pointx, float Pointy){
		Object.GetComponent<TextMesh>().text = TextManagerClass.stringlist[TextNumber];
		Object.transform.localPosition = new Vector3(Pointx,Pointy,Object.transform.localPosition.z);
		Object.transform.localScale = new Vector3(ScaleSettingX,ScaleSettingY,Object.transform.localScale.z);
		Object.GetComponent<TextMesh>().font = MainFont;
		Object.GetComponent<Renderer>().material = MainMaterial;
	}

	/// <summary>
	/// Like TextStartSetting but keeps the existing text.
	/// </summary>
	public void TextSetting(GameObject Object, float ScaleSettingX, float ScaleSettingY, float Pointx, float Pointy){
		Object.transform.localPosition = new Vector3(Pointx,Pointy,Object.transform.localPosition.z);
		Object.transform.localScale = new Vector3(ScaleSettingX,ScaleSettingY,Object.transform.localScale.z);
		Object.GetComponent<TextMesh>().font = MainFont;
		Object.GetComponent<Renderer>().material = MainMaterial;
	}
}
