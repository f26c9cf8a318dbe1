/*
 * Fills each text object in ObjectList with the CSV line at the same position in TextNumber,
 * turning each '#' into a line break. It also applies the shared font and material. It does
 * nothing unless a TextManager has already published itself when Start runs.
 */
using UnityEngine;

public class Text_EnddingPage : MonoBehaviour {
    public TextManager TextManagerClass;

	public Font MainFont;
	public Material MainMaterial;

	public GameObject[] ObjectList;
	/// <summary>
	/// Paired by index with ObjectList, so it needs at least as many entries. Each value must be a
	/// valid line index into stringlist.
	/// </summary>
	public int[] TextNumber;

	void Start () {
		if (TextManager.TextManagerClass) {
			TextManagerClass = TextManager.TextManagerClass;
			MainFont = TextManagerClass.MainFont;
			MainMaterial = TextManagerClass.MainMaterial;
			EndingTextUi ();
		}
	}

	public void EndingTextUi(){
		if (TextManagerClass.LanguageSetting == 1) {
			for(int i = 0; i <= ObjectList.Length - 1; i++){
				TextStartSetting(TextNumber[i],ObjectList[i]);
			}
		}
		else{
			for(int i = 0; i <= ObjectList.Length - 1; i++){
				TextStartSetting(TextNumber[i],ObjectList[i]);
			}
		}
    }
    
    public void TextStartSetting(int TextNumber,GameObject Object){
		Object.GetComponent<TextMesh>().text = TextManagerClass.stringlist[TextNumber].Replace("#","\n");
		Object.GetComponent<TextMesh>().font = MainFont;
		Object.GetComponent<Renderer>().material = MainMaterial;
	}
}
