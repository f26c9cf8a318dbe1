/*
 * Drives one costume slot in the shop from its saved ownership state. Start captures the preview's
 * emission colour, then CostumeGetTypeSetting reads "CostumeGet"+id. A value of 0 greys the
 * preview and shows purchase controls for BuyType, and 1 shows the costume as owned and clickable.
 * A value of 2 does the same as 1, and also marks the costume as selected in preferences and on
 * ShopPage.
 */
using UnityEngine;

public class Shop_CostumeSetting : MonoBehaviour {
	public ShopPage ShopPageClass;

	public int CostumeIdSetting;
	public int CostumeCoin;
	public int BuyType;
	public int GetCheck;

	public GameObject ObjectImage;
	/// <summary>
	/// Element 0 carries the collider and tag, element 1 is the button face whose material is
	/// swapped, and element 2 is the price text.
	/// </summary>
	public GameObject[] BuyButton;
	public Material[] ButtonType;

	public GameObject CostumeButton;

	public Color CostumeColor;
	// Use this for initialization
	void Start () {
		// Captured before CostumeGetTypeSetting runs, so it keeps the material's own colour even
		// after case 0 greys it, and a later call can restore it.
		CostumeColor=ObjectImage.GetComponent<MeshRenderer>().material.GetColor("_EmisColor");
		CostumeGetTypeSetting ();
	}

	//===============================================================
	//セットするもの


	public void CostumeGetTypeSetting(){
		GetCheck=PlayerPrefs.GetInt("CostumeGet"+CostumeIdSetting);
		switch (GetCheck) {
		case 0:

			ObjectImage.GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(0.1764706f,0.1764706f,0.1764706f,1));
			BuyButtonSetting();
			break;
		case 1:
			BuyButtonOff();

			ObjectImage.GetComponent<Renderer>().material.SetColor("_EmisColor",CostumeColor);
			CostumeButton.GetComponent<Collider>().enabled=true;

			break;
		case 2:
			BuyButtonOff();
			ObjectImage.GetComponent<Renderer>().material.SetColor("_EmisColor",CostumeColor);
			CostumeButton.GetComponent<Collider>().enabled=true;
			// Moves the shared selection marker to 0.45 left of and 0.6 below this slot, taking z
			// from the marker's local position.
			ShopPageClass.CostumeTarget.transform.position=new Vector3 (transform.position.x-0.45f,transform.position.y-0.6f,ShopPageClass.CostumeTarget.transform.localPosition.z);
			PlayerPrefs.SetInt("CostumeId",CostumeIdSetting);
			ShopPageClass.CostumeId=CostumeIdSetting;
			
			break;
		}
	}

	
	//ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー
	//ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー
	//ーーーーーートグルーーーーーーーーーーーーーーーーーーーーーーーーー
	//ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー
	//ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー
	
	
	
	public void BuyButtonOff(){
		BuyButton[0].GetComponent<Collider>().enabled=false;
		BuyButton[1].GetComponent<Renderer>().enabled=false;
		BuyButton[2].GetComponent<Renderer>().enabled=false;
	}
	
	public void BuyButtonSetting(){
		if (BuyType==0) {
			BuyButton[0].GetComponent<Collider>().enabled=true;
			BuyButton[0].transform.gameObject.tag="CostumeMovie";
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[0];
			BuyButton[2].GetComponent<Renderer>().enabled=false;
		}else if(BuyType==1){
			BuyButton[0].GetComponent<Collider>().enabled=true;
			BuyButton[0].transform.gameObject.tag="CostumeBuy";
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[1];
			BuyButton[2].GetComponent<Renderer>().enabled=true;
			// The price is stored in hundredths, so CostumeCoin 120 shows as "1.20"; N2 formatting
			// follows the current culture.
			BuyButton[2].GetComponent<TextMesh>().text=(CostumeCoin*0.01f).ToString("N2");
			
		}else if(BuyType==2){
			// Type 2 sets no tag, so element 0 keeps whatever tag it already had.
			BuyButton[0].GetComponent<Collider>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[0];
			BuyButton[2].GetComponent<Renderer>().enabled=false;		
		}
	}
	
	
	
}
