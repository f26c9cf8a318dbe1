/*
 * Chooses the font and material for the device language and splits the CSV text asset into the
 * line list that the text scripts index by number. It publishes itself through the static
 * TextManagerClass for those scripts.
 */
using UnityEngine;

public class TextManager : MonoBehaviour {

	public static TextManager TextManagerClass;

	public int LanguageSetting;

	public TextAsset TextCsv;
	public string[] stringlist;


	public Font MainFont;
	public Material MainMaterial;
	public Font Korea;
	public Material KoreaMaterial;
	public Font English;
	public Material EnglishMaterial;
    
    void Start () {
		TextManagerClass = this;

        string StrText;
        // Both languages read the same TextCsv; only the font, material and LanguageSetting (1 for
        // Korean, 0 otherwise) differ.
        if (Application.systemLanguage.ToString() == "Korean") {
			StrText = TextCsv.text;
			MainFont = Korea;
			MainMaterial = KoreaMaterial;
			LanguageSetting = 1;
		} else {
			StrText = TextCsv.text;
			MainFont = English;
			MainMaterial = EnglishMaterial;
			LanguageSetting = 0;
		}
		// Windows line endings are dropped before the split, so no entry keeps a trailing '\r'.
		stringlist = StrText.Replace ("\r", "").Split ('\n');
	}
}
