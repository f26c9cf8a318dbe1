using UnityEngine;

public class Text_LogoPage : MonoBehaviour {
    public TextManager TextManagerClass;

    public Font MainFont;
	public Material MainMaterial;

	public GameObject GoodText;

	void Start () {
		if (TextManager.TextManagerClass) {
			TextManagerClass = TextManager.TextManagerClass;
			MainFont = TextManagerClass.MainFont;
			MainMaterial = TextManagerClass.MainMaterial;
			GoodTextUi ();
		}
	}
	
	public void GoodTextUi(){
		if (TextManagerClass.LanguageSetting == 1) {
			TextStartSetting(48,GoodText,0.065f,0.065f,0.12f,0.94f);
		}
		else{
			TextStartSetting(48,GoodText,0.065f,0.065f,0.12f,0.94f);
		}
	}
	
	public void TextStartSetting(int TextNumber,GameObject Object, float ScaleSettingX, float ScaleSettingY, float Pointx, float Pointy){
		// Each '#' in the CSV line becomes two newlines, a blank line, unlike the ending page,
		// which uses one newline.
		Object.GetComponent<TextMesh>().text = TextManagerClass.stringlist[TextNumber].Replace("#","\n\n");
		Object.transform.localPosition = new Vector3(Pointx,Pointy,Object.transform.localPosition.z);
		Object.transform.localScale = new Vector3(ScaleSettingX,ScaleSettingY,Object.transform.localScale.z);
		Object.GetComponent<TextMesh>().font = MainFont;
		Object.GetComponent<Renderer>().material = MainMaterial;
	}
}
