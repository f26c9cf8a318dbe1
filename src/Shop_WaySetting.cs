/*
 * Drives one Way item slot in the shop from its saved ownership state, which Start reads as
 * "WayGet"+id through WayGetTypeSetting. A value of 0 greys both preview renderers, shows the jump
 * count as "X ?" and shows purchase controls chosen by WayBuyType. A value of 1 restores white
 * emission, enables the slot's button and shows the jump count. A value of 2 also saves this slot
 * as the chosen Way, stores JumpCount under "ItemJumpMin" and moves ShopPage's marker onto the
 * slot. Any other value changes nothing.
 */
using UnityEngine;

public class Shop_WaySetting : MonoBehaviour {
	public ShopPage ShopPageClass;

	public int WayIdSetting;
	public int WayCoin;
	public int WayBuyType;
	public int WayGetCheck;

	public GameObject JumpCounText;
	public GameObject JumpCounImage;
	public GameObject[] WayObject;

	/// <summary>
	/// Shown as "X 5" with the default, and written to preferences only when this slot is the
	/// selected one.
	/// </summary>
	public float JumpCount=5;

	public GameObject[] BuyButton;
	public Material[] ButtonType;

	public GameObject WayButton;

	// Use this for initialization
	void Start () {
		WayGetTypeSetting ();

	}

	//===============================================================
	//セットするもの


	public void WayGetTypeSetting(){
		WayGetCheck=PlayerPrefs.GetInt("WayGet"+WayIdSetting);
		switch (WayGetCheck) {
		case 0:
			JumpCounText.GetComponent<TextMesh>().text ="X ?";
			WayObject[0].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(0.1764706f,0.1764706f,0.1764706f,1));
			WayObject[1].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(0.1764706f,0.1764706f,0.1764706f,1));
			BuyButtonSetting();
			break;
		case 1:
			BuyButtonOff();
			WayObject[0].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(1.0f,1.0f,1.0f,1));
			WayObject[1].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(1.0f,1.0f,1.0f,1));
			WayButton.GetComponent<Collider>().enabled=true;
			JumpCounText.GetComponent<TextMesh>().text ="X "+JumpCount;
			break;
		case 2:
			BuyButtonOff();
			WayObject[0].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(1.0f,1.0f,1.0f,1));
			WayObject[1].GetComponent<Renderer>().material.SetColor("_EmisColor",new Color(1.0f,1.0f,1.0f,1));
			WayButton.GetComponent<Collider>().enabled=true;
			JumpCounText.GetComponent<TextMesh>().text ="X "+JumpCount;
			PlayerPrefs.SetFloat("ItemJumpMin",JumpCount);
			// Puts the marker 0.45 left of and 0.6 below this slot; z comes from the marker's own
			// local position.
			ShopPageClass.WayTarget.transform.position=new Vector3 (transform.position.x-0.45f,transform.position.y-0.6f,ShopPageClass.WayTarget.transform.localPosition.z);
			PlayerPrefs.SetInt("WayId",WayIdSetting);
			ShopPageClass.WayId=WayIdSetting;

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
		if (WayBuyType==0) {
			BuyButton[0].GetComponent<Collider>().enabled=true;
			// On element 0 the tag is the only difference between type 0 and type 2, since type 2
			// leaves the existing tag in place.
			BuyButton[0].transform.gameObject.tag="WayMovie";
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[0];
			BuyButton[2].GetComponent<Renderer>().enabled=false;
		}else if(WayBuyType==1){
			BuyButton[0].GetComponent<Collider>().enabled=true;
			BuyButton[0].transform.gameObject.tag="WayBuy";
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[1];
			BuyButton[2].GetComponent<Renderer>().enabled=true;
			// WayCoin is in hundredths: 250 shows as "2.50".
			BuyButton[2].GetComponent<TextMesh>().text=(WayCoin*0.01f).ToString("N2");
		
		}else if(WayBuyType==2){
			BuyButton[0].GetComponent<Collider>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().enabled=true;
			BuyButton[1].GetComponent<Renderer>().material=ButtonType[0];
			BuyButton[2].GetComponent<Renderer>().enabled=false;		
		}
	}

	


	
}
