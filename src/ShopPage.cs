/*
 * Runs the shop screen. At start it loads saved item counts, coins, mode and stage from
 * PlayerPrefs. Each frame it turns mouse or touch input into raycasts against named or tagged
 * scene objects and sends each hit to tab switching, horizontal scrolling of the item strip,
 * rewarded videos, coin purchases or in-app purchases. A press picks tabs or the back button or
 * starts a drag, a hold tracks the finger, and a release buys only when the drag stayed short. Ad
 * and in-app results arrive later through MovieAdOnEvent and InAppEvent, which route by the type
 * fields set at release.
 */
using UnityEngine;
using System.Collections;

public class ShopPage : MonoBehaviour {

	//----------- System -----------
	public static ShopPage ShopPageClass;
	public FaidInOut FaidInOutClass;
	public ShopSoundSystem ShopSoundSystemClass;
	public ShopPigDogSystem ShopPigDogSystemClass;
	public TextManager TextManagerClass;
	public BgmSystem BgmSystemClass;
	/// <summary>
	/// Indexed by the integer parsed from a slot object's name, so each slot id used by the buttons
	/// and by PackageList must be a valid index here.
	/// </summary>
	public Shop_WaySetting [] Shop_WaySettingClass;
	public Shop_CostumeSetting [] Shop_CostumeSettingClass;
	public Shop_PackageSetting [] Shop_PackageSettingClass;
	public ShopAdMobManager ShopAdMobManagerClass;
	//----------- Basic -----------
	public int ModeSetting;
	public int ModeStage;
	//----------- Input -----------
	public ParticleSystem FingerEff_Hit;
	public ParticleSystem FingerEff_NoHit;
	public GameObject FingerObject;
	/// <summary>
	/// Shared by Update and the three button handlers; each input phase rebuilds the ray before its
	/// handler raycasts.
	/// </summary>
	Ray ray;
	/// <summary>
	/// Filled by the last raycast; TouchEvent, ButtonHitAni and the finger effects read its object
	/// and point, so they must run only after a raycast that hit.
	/// </summary>
	RaycastHit hit;
	//----------- Item -----------
	public GameObject UI_JumpText;
	/// <summary>
	/// Float because it is the sum of the float prefs ItemJump and ItemJumpMin; purchases add to
	/// both this field and ItemJump by the same amount so they stay in step.
	/// </summary>
	public float JumpCount; 
	public GameObject UI_BoomText;
	public  int BoomCount; 
	public GameObject UI_FlyText;
	public int FlyCount; 
	//----------- ItemType -----------
	public GameObject GuideButton_Package_Image;
	public Material[] GuideButton_Package_OnOff;
	public GameObject GuideButton_Item_Image;
	public Material[] GuideButton_Item_OnOff;
	public GameObject GuideButton_Way_Image;
	public Material[] GuideButton_Way_OnOff;
	public GameObject GuideButton_Costume_Image;
	public Material[] GuideButton_Costume_OnOff;
	public GameObject GuideButton_Coin_Image;
	public Material[] GuideButton_Coin_OnOff;
	public GameObject GuideButton_Gift_Image;
	public Material[] GuideButton_Gift_OnOff;
	//----------- Item Get -----------
	public int ItemGetCheck;
	/// <summary>
	/// Chooses the effect set and reaction for a grant: 0 for a rewarded video, 1 for a coin or
	/// package purchase, 2 for a coin-pack in-app purchase.
	/// </summary>
	public int MovieBuyType;
	public ParticleSystem [] GetEff;
	public GameObject ShopGetEvent;
	//----------- Item Move -----------
	public GameObject ItemGroup;
	/// <summary>
	/// Per-tab scroll limit, indexed by ItemType - 1; when released past it, the strip springs back
	/// to it.
	/// </summary>
	public float [] ItemTypeEndPoint;
	/// <summary>
	/// Per-tab vertical row position the strip eases toward, indexed by ItemType - 1.
	/// </summary>
	public float [] ItemTypePointY;
	/// <summary>
	/// Strip x at the moment a drag starts; dragging offsets from here.
	/// </summary>
	public float StartPoint;
	/// <summary>
	/// Resting x the strip eases toward after release while it is inside the tab's range; set to
	/// the last drag position, to 0 on a tab change, or to a preset in StartItemCheck.
	/// </summary>
	public float EndPoint;
	/// <summary>
	/// Drag offset, twice the finger's x travel, so the strip moves faster than the finger.
	/// </summary>
	public float PlusPoint;
	public float TouchPoint;
	public float MovePoint;
	/// <summary>
	/// True from a press on a draggable area until release; while true ItemGroupMove follows the
	/// finger instead of springing back.
	/// </summary>
	public bool TouchOnOff;
	//----------- Way Get -----------
	public GameObject WayTarget;
	/// <summary>
	/// Currently equipped way; WayGetSetting demotes this slot to owned before storing the new id.
	/// </summary>
	public int WayId;
	public int WayGetCheck;
	//----------- Costume Get -----------
	public GameObject CostumeTarget;
	public int CostumeId;
	public int CostumeGetCheck;
	//----------- Package Get -----------
	public int PackageGetCheck;
	//----------- Coin Get -----------
	public int CoinSetting; 
	public GameObject CoinText;
	public  int CoinGetCheck; 
	//----------- Movie Check -----------
	public int MovieAdItemTypeCheck;
	/// <summary>
	/// Remembers what an in-app purchase was for (0 package, 1 coin pack) so InAppEvent can route
	/// the result.
	/// </summary>
	public int InAppItemTypeCheck;
	//----------------------------------
	public int EndingCount =50;
	//----------------------------------
	bool ButtonOnOff = true; 
	//----------------------------------
	public int ItemType = 1;
	/// <summary>
	/// False while the current drag has moved the strip by 1 or more, which blocks every purchase
	/// branch in ButtonUp so a swipe is not read as a tap.
	/// </summary>
	public bool MoveTouchOnOff = true;
	//----------------------------------


	void Start () 
	{
		ShopPageClass = this;

		// Resets time scale in case the previous scene left the game paused or slowed.
		Time.timeScale = 1;
		//---------------------------------
		if(TextManager.TextManagerClass)
		{
			TextManagerClass = TextManager.TextManagerClass;
		}
		//---------------------------------
		if(BgmSystem.BgmSystemClass)
		{
			BgmSystemClass = BgmSystem.BgmSystemClass;

			// Random.RandomRange with int arguments excludes the upper bound, so the track is 1 to
			// 7; it is saved before BgmCheckSetting, which runs right after.
			int BGMSetting = Random.RandomRange(1, 8);

			PlayerPrefs.SetInt("BgmSetting",BGMSetting);

			BgmSystemClass.BgmCheckSetting();
		}
		//--------------------------------
		JumpCount = PlayerPrefs.GetFloat ("ItemJump") + PlayerPrefs.GetFloat ("ItemJumpMin");
		JumpItemCountText ();
		//--------------------------------
		BoomCount = PlayerPrefs.GetInt ("ItemBoom"); 
		BoomItemCountText ();
		//--------------------------------
		FlyCount = PlayerPrefs.GetInt ("ItemFly"); 
		FlyItemCountText ();
		//--------------------------------
		CoinSetting = PlayerPrefs.GetInt("CoinSetting");
		CoinCountText ();
		//--------------------------------
		ShopPageClass = this;
		// The coroutine only waits and then ends, so nothing after it is delayed.
		StartCoroutine (GameStartEvent (0.5f));
		//--------------------------------
		ModeSetting = PlayerPrefs.GetInt ("ModeSetting");
		EndingCount = PlayerPrefs.GetInt ("EndingCount");
		switch (ModeSetting) 
		{
		case 0:
			ModeStage = PlayerPrefs.GetInt ("NormalModeStage");
			break;
		case 1:
			ModeStage = PlayerPrefs.GetInt ("HardModeStage");
			break;
		case 2:
			ModeStage = PlayerPrefs.GetInt ("HalloweenModeStage");
			break;
		}
		// Highlights the default tab before StartItemCheck may switch to the item tab.
		ItemTypeSettingEvent ();
		//-------------------------------
		StartItemCheck ();
		//-------------------------------
	}
	/// <summary>
	/// Opens the item tab on arrival when PopUpCheck is 1 or 2, scrolled to -16 or -34
	/// respectively. The flag is reset to 0 so the jump happens once. Because no drag is active,
	/// ItemGroupMove then eases the strip toward EndPoint as long as that lies within the tab's
	/// limit.
	/// </summary>
	public void StartItemCheck()
	{
		if (PlayerPrefs.GetInt ("PopUpCheck") == 1)
		{
			ItemType = 2;
			ItemTypeSettingEvent ();

			EndPoint = -16;

			PlayerPrefs.SetInt ("PopUpCheck",0);
		}
		else
		if (PlayerPrefs.GetInt ("PopUpCheck") == 2)
		{
			ItemType = 2;
			ItemTypeSettingEvent ();

			EndPoint = -34;

			PlayerPrefs.SetInt ("PopUpCheck",0);
		}

	}
	/// <summary>
	/// Shows the jump count as "X n", capped at 9999; counts of 9999 or more all show "X 9999".
	/// </summary>
	public void JumpItemCountText()
	{
		if (JumpCount < 9999) 
		{
			UI_JumpText.GetComponent<TextMesh> ().text = "X " + JumpCount.ToString (); 
		} 
		else 
		{
			UI_JumpText.GetComponent<TextMesh> ().text = "X 9999";
		}
	}
	/// <summary>
	/// Same display rule as the jump text with a cap of 999; for example 1200 shows "X 999".
	/// </summary>
	public void BoomItemCountText()
	{
		if (BoomCount < 999) 
		{
			UI_BoomText.GetComponent<TextMesh> ().text = "X " + BoomCount.ToString ();
		}
		else
		{
			UI_BoomText.GetComponent<TextMesh> ().text = "X 999";
		}
	}
	public void FlyItemCountText()
	{
		if (FlyCount < 999) 
		{
			UI_FlyText.GetComponent<TextMesh> ().text = "X " + FlyCount.ToString ();
		}
		else
		{
			UI_FlyText.GetComponent<TextMesh> ().text = "X 999";
		}
	}
	//---------------------------------------------
	public void CoinCountText()
	{
		// Values of 99999 or more show the fixed "999.99"; below that 1599 becomes 15.99 and is
		// formatted with two decimals in the current culture.
		if (CoinSetting < 99999) 
		{
			CoinText.GetComponent<TextMesh> ().text = (CoinSetting * 0.01f).ToString ("N2");
		} 
		else
		{
			CoinText.GetComponent<TextMesh> ().text = "999.99";
		}
		// Also persists the balance, so any code path that changes CoinSetting and then refreshes
		// the text saves it too.
		PlayerPrefs.SetInt("CoinSetting", CoinSetting);
	}
	//---------------------------------------------
	IEnumerator GameStartEvent(float waitTime){
		yield return new WaitForSeconds(waitTime);
	}
	//----------------------------------------
	void Update () 
	{
		//----------------------------------------
		if (Application.platform == RuntimePlatform.Android) 
		{
			// The hardware back key is only checked on Android. It starts the same fade-out as the
			// on-screen back button, once, under the same ButtonOnOff guard.
			if (Input.GetKeyDown(KeyCode.Escape) && ButtonOnOff == true) 
			{
				ButtonOnOff = false;
				StartCoroutine (FaidInEvent(0.5f));

				ShopSoundSystemClass.ButtonSoundEvent ();
			}
		}
		//----------------------------------------	
		if (Input.GetMouseButtonDown (0)) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			ButtonDown ();

		}
		if (Input.GetMouseButton (0)) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			ButtonStay ();
		}
		if (Input.GetMouseButtonUp (0)) 
		{
			// Cleared before ButtonUp runs, so from this frame on ItemGroupMove springs the strip
			// instead of following the finger.
			TouchOnOff = false;

			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			ButtonUp ();

		}
		// Runs every frame, even with no input, so the strip keeps easing toward its target.
		ItemGroupMove ();
	}

	/// <summary>
	/// Plays the default clip on the hit object's Animation, if it has one; objects without one
	/// give no press animation.
	/// </summary>
	public void ButtonHitAni()
	{
		if (hit.transform.gameObject.GetComponent<Animation> ()) 
		{
			hit.transform.gameObject.GetComponent<Animation> ().Play ();
		}
	}
	//--------------------------------------------
	public void ButtonDown()
	{
		// A press is matched by object name. Tab buttons act only when they are not already the
		// active tab. Reward objects hand a fixed event number to the character system. Back_Up is
		// treated as empty background, and any other hit starts a drag.
		if (Physics.Raycast (ray, out hit)) 
		{
			//----------------------------------------
			if (hit.transform.gameObject.name == "Button_Back")
			{
				if (ButtonOnOff == true) 
				{
					ButtonOnOff = false;

					TouchEvent ();

					// The fade coroutine loads the previous scene about a second later, while the
					// interstitial is requested at once.
					StartCoroutine (FaidInEvent(0.5f));

					ShopAdMobManagerClass.ShowInterstitialAd ();
				}
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Package" && ItemType != 1) 
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Package ();
				ItemType = 1;
				ItemTypeSettingEvent ();

				// Switching tabs resets the scroll to the left edge so the new tab does not open
				// at the old tab's offset.
				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Item" && ItemType != 2)
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Item ();
				ItemType = 2;
				ItemTypeSettingEvent ();

				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Way" && ItemType != 3)
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Way ();
				ItemType = 3;
				ItemTypeSettingEvent ();

				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Costume" && ItemType != 4)
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Costume ();
				ItemType = 4;
				ItemTypeSettingEvent ();

				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Coin" && ItemType != 5)
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Coin ();
				ItemType = 5;
				ItemTypeSettingEvent ();

				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "GuideButton_Gift" && ItemType != 6)
			{
				TouchEvent ();

				ShopPigDogSystemClass.Event_GuideButton_Gift ();
				ItemType = 6;
				ItemTypeSettingEvent ();

				EndPoint = 0;
				ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "Reward_GameClearNoItem")
			{
				TouchEvent ();

				ShopPigDogSystemClass.EventNumber = 265;
				ShopPigDogSystemClass.ShopEventStart ();
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "Reward_HardModeClearNoItem")
			{
				TouchEvent ();

				ShopPigDogSystemClass.EventNumber = 266;
				ShopPigDogSystemClass.ShopEventStart ();
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "Reward_GameClear")
			{
				TouchEvent ();

				ShopPigDogSystemClass.EventNumber = 267;
				ShopPigDogSystemClass.ShopEventStart ();
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "Reward_HardModeClear")
			{
				TouchEvent ();

				ShopPigDogSystemClass.EventNumber = 268;
				ShopPigDogSystemClass.ShopEventStart ();
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.name == "Back_Up")
			{
				FingerEffEventNoHit ();

				ShopSoundSystemClass.TouchSoundEvent ();
			}
			else
			if (hit.transform.gameObject.name != "Back_Up")
			{
				TouchOnOff = true;
				// Drag origin in world x; with StartPoint it lets ItemGroupMove rebuild the strip
				// position from finger travel.
				TouchPoint = hit.point.x;
				StartPoint = ItemGroup.transform.localPosition.x;
			}
		}
	}

	public void ButtonStay()
	{
		if (Physics.Raycast (ray, out hit)) 
		{
			//----------------------------------------
			//----------------------------------------
			if (hit.transform.gameObject.name != "Back_Up")
			{
				MovePoint = hit.point.x;
			}
		}
	}

	/// <summary>
	/// A release is matched by tag, and the object's name must parse as an integer id, since
	/// int.Parse throws FormatException otherwise. All purchase branches need MoveTouchOnOff, so
	/// only short taps buy. Coin-priced goods are paid here. Videos and in-app purchases only
	/// record what was asked for and finish later in MovieAdOnEvent or InAppEvent.
	/// </summary>
	public void ButtonUp()
	{
		if (Physics.Raycast (ray, out hit)) 
		{
			if (hit.transform.gameObject.name == "Back_Down")
			{
				// Releasing on Back_Down zeroes the drag values and stops, so nothing there can
				// trigger a purchase.
				ItemGroupMoveReSet ();
				return;
			}

			if (hit.transform.gameObject.tag == "CoinBuy" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 2;
				TouchEvent ();

				CoinGetCheck = int.Parse (hit.transform.gameObject.name);
				// Pack ids 1 to 6 map to in-app product ids 5 to 10 (id + 4); any other id
				// requests nothing, yet InAppItemTypeCheck is still set.
				switch (CoinGetCheck) 
				{
				case 1:
					InAppSystem.InAppSystemClass.InAppSetting (5);
					break;
				case 2:
					InAppSystem.InAppSystemClass.InAppSetting (6);
					break;
				case 3:
					InAppSystem.InAppSystemClass.InAppSetting (7);
					break;
				case 4:
					InAppSystem.InAppSystemClass.InAppSetting (8);
					break;
				case 5:
					InAppSystem.InAppSystemClass.InAppSetting (9);
					break;
				case 6:
					InAppSystem.InAppSystemClass.InAppSetting (10);
					break;
				}
				InAppItemTypeCheck = 1;
			}
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "Movie" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 0;
				TouchEvent ();

				// The slot id is kept in ItemGetCheck so ItemList can grant the item once the
				// video reward arrives.
				ItemGetCheck = int.Parse (hit.transform.gameObject.name);

				ShopAdMobManagerClass.ShowRewardBasedVideo();

				MovieAdItemTypeCheck = 1;
			}
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "Buy" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 1;
				TouchEvent ();
				ItemGetCheck = int.Parse (hit.transform.gameObject.name);
				ItemList ();
			}
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "WayButton" && MoveTouchOnOff == true) 
			{
				FingerEffEventHit ();
				ShopSoundSystemClass.ButtonSoundEvent ();
				// Selecting the way already equipped does nothing, which keeps WayGetSetting from
				// demoting the slot it just equipped.
				if (WayId != int.Parse (hit.transform.gameObject.name)) 
				{
					WayGetSetting (int.Parse (hit.transform.gameObject.name));
				}
			}
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "WayMovie" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 0;
				TouchEvent ();
				WayGetCheck = int.Parse (hit.transform.gameObject.name);
				ShopAdMobManagerClass.ShowRewardBasedVideo();

				MovieAdItemTypeCheck = 2;
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "WayBuy" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 1;
				TouchEvent ();
				WayGetCheck = int.Parse (hit.transform.gameObject.name);
				// Price is read from the slot's own component; with 500 coins and a price of 299
				// the balance drops to 201 and is saved before the way is granted.
				if (CoinSetting >= Shop_WaySettingClass [WayGetCheck].WayCoin) 
				{
					CoinSetting -= Shop_WaySettingClass [WayGetCheck].WayCoin;
					CoinCountText ();
					WayGetEvent ();
				} 
				else 
				{
					CoinLackEvent ();
				}
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "CostumeButton" && MoveTouchOnOff == true) 
			{
				FingerEffEventHit ();
				ShopSoundSystemClass.ButtonSoundEvent ();
				if (CostumeId != int.Parse (hit.transform.gameObject.name)) 
				{
					CostumeGetSetting (int.Parse (hit.transform.gameObject.name));
				}
			}
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "CostumeMovie" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 0;
				TouchEvent ();
				CostumeGetCheck = int.Parse (hit.transform.gameObject.name);
				ShopAdMobManagerClass.ShowRewardBasedVideo();

				MovieAdItemTypeCheck = 3;
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "CostumeBuy" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 1;
				TouchEvent ();
				CostumeGetCheck = int.Parse (hit.transform.gameObject.name);
				if (CoinSetting >= Shop_CostumeSettingClass [CostumeGetCheck].CostumeCoin) 
				{
					CoinSetting -= Shop_CostumeSettingClass [CostumeGetCheck].CostumeCoin;
					CoinCountText ();
					CostumeGetEvent ();
				} 
				else 
				{
					CoinLackEvent ();
				}
			} 
			//----------------------------------------
			else
			if (hit.transform.gameObject.tag == "PackageBuy" && MoveTouchOnOff == true) 
			{
				MovieBuyType = 1;
				TouchEvent ();
				PackageGetCheck = int.Parse (hit.transform.gameObject.name);
				// Package ids 0 to 2 map to in-app product ids 2 to 4 (id + 2).
				switch (PackageGetCheck) 
				{
				case 0:
					InAppSystem.InAppSystemClass.InAppSetting (2);
					break;
				case 1:
					InAppSystem.InAppSystemClass.InAppSetting (3);
					break;
				case 2:
					InAppSystem.InAppSystemClass.InAppSetting (4);
					break;
				}

				InAppItemTypeCheck = 0;
			}
		}
	}

	/// <summary>
	/// Plays the reward effects for the current MovieBuyType: video uses effects 0 and 1, coin
	/// purchase uses 2 to 4, and coin packs use all five with their own clip and sound. Clear
	/// before Play restarts an effect still running from an earlier grant, and GetEff needs at
	/// least five entries.
	/// </summary>
	public void ItemGetSuccessEvent()
	{
		if (MovieBuyType == 0) 
		{
			GetEff [0].Clear ();
			GetEff [1].Clear ();
			GetEff [0].Play ();
			GetEff [1].Play ();
			ShopGetEvent.GetComponent<Animation> ().Play ("ShopGetEvent_Movie");
			ShopSoundSystemClass.ItemGetEvent (0.9f);
		} 
		else
		if (MovieBuyType == 1) 
		{
			GetEff [2].Clear ();
			GetEff [3].Clear ();
			GetEff [4].Clear ();
			GetEff [2].Play ();
			GetEff [3].Play ();
			GetEff [4].Play ();
			ShopGetEvent.GetComponent<Animation> ().Play ("ShopGetEvent_Movie");
			ShopSoundSystemClass.ItemGetEvent (1);
		} 
		else
		if (MovieBuyType == 2) 
		{
			GetEff [0].Clear ();
			GetEff [1].Clear ();
			GetEff [2].Clear ();
			GetEff [3].Clear ();
			GetEff [4].Clear ();
			GetEff [0].Play ();
			GetEff [1].Play ();
			GetEff [2].Play ();
			GetEff [3].Play ();
			GetEff [4].Play ();
			ShopGetEvent.GetComponent<Animation> ().Play ("ShopGetEvent_Buy");
			ShopSoundSystemClass.CoinGetEvent ();
		}
	}

	/// <summary>
	/// Completes an in-app package: reaction and effects first, then the package is marked owned
	/// and its contents are granted.
	/// </summary>
	public void PackageGetEvent()
	{
		MovieBuyEvent ();
		ItemGetSuccessEvent ();

		PackageGetSetting (PackageGetCheck);
		PackageList ();
	}
	//-------------
	public void CostumeGetEvent()
	{
		MovieBuyEvent ();
		ItemGetSuccessEvent ();

		CostumeGetSetting (CostumeGetCheck);
		CostumeGetPigDogEvent ();
	}
	//-------------
	public void WayGetEvent()
	{
		MovieBuyEvent ();
		ItemGetSuccessEvent ();

		WayGetSetting (WayGetCheck);
		WayGetPigDogEvent ();
	}
	//-------------
	public void ItemGetEvent()
	{
		ItemGetSuccessEvent ();
		MovieBuyEvent ();
	}
	//-------------
	public void MovieBuyEvent()
	{
		// Only a video grant gets the video reaction; both purchase types (1 and 2) share the buy
		// reaction.
		if (MovieBuyType == 0) 
		{
			ShopPigDogSystemClass.Event_Get_Movie ();
		} 
		else 
		{	
			ShopPigDogSystemClass.Event_Get_Buy ();
		}
	}

	//----------------------------------------
	public void PackageGetSetting (int Id)
	{
		// Marks the package owned in PlayerPrefs, then lets its slot refresh from that saved
		// state, so the write must come first.
		PlayerPrefs.SetInt ("PackageGet" + Id.ToString (), 1);
		Shop_PackageSettingClass [Id].PackageGetTypeSetting ();
	}

	/// <summary>
	/// Saves a follow-up character event for costumes 1 to 12 as 124 + id, so costume 3 stores 127;
	/// other ids leave PigDogEvent unchanged.
	/// </summary>
	public void CostumeGetPigDogEvent()
	{
		switch (CostumeGetCheck) 
		{
		case 1:
			PlayerPrefs.SetInt ("PigDogEvent",125);
			break;
		case 2:
			PlayerPrefs.SetInt ("PigDogEvent",126);
			break;
		case 3:
			PlayerPrefs.SetInt ("PigDogEvent",127);
			break;
		case 4:
			PlayerPrefs.SetInt ("PigDogEvent",128);
			break;
		case 5:
			PlayerPrefs.SetInt ("PigDogEvent",129);
			break;
		case 6:
			PlayerPrefs.SetInt ("PigDogEvent",130);
			break;
		case 7:
			PlayerPrefs.SetInt ("PigDogEvent",131);
			break;
		case 8:
			PlayerPrefs.SetInt ("PigDogEvent",132);
			break;
		case 9:
			PlayerPrefs.SetInt ("PigDogEvent",133);
			break;
		case 10:
			PlayerPrefs.SetInt ("PigDogEvent",134);
			break;
		case 11:
			PlayerPrefs.SetInt ("PigDogEvent",135);
			break;
		case 12:
			PlayerPrefs.SetInt ("PigDogEvent",136);
			break;
		}
	}
	//---- Costume Get -----
	public void CostumeGetSetting (int Id)
	{
		PlayerPrefs.SetInt ("CostumeGet" + Id.ToString (), 2);
		PlayerPrefs.SetInt ("CostumeGet" + CostumeId.ToString (), 1);

		Shop_CostumeSettingClass [Id].CostumeGetTypeSetting ();
		Shop_CostumeSettingClass [CostumeId].CostumeGetTypeSetting ();

		// Saved before CostumeId changes, so it holds the new selection.
		PlayerPrefs.SetInt ("CostumeId", Id);

		CostumeId = Id;

		CostumeTarget.GetComponent<Animation> ().Play ();


		//-------Analytics-System-------
		if (AnalyticsSystem.AnalyticsSystemClass) {
			AnalyticsSystem.AnalyticsSystemClass.ItemCheck (2);
		}
		//------------------------------
	}
	//----------------------------------------

	public void WayGetPigDogEvent()
	{
		switch (WayGetCheck) 
		{
		case 1:
			PlayerPrefs.SetInt ("PigDogEvent",113);
			break;
		case 2:
			PlayerPrefs.SetInt ("PigDogEvent",114);
			break;
		case 3:
			PlayerPrefs.SetInt ("PigDogEvent",115);
			break;
		case 4:
			PlayerPrefs.SetInt ("PigDogEvent",116);
			break;
		case 5:
			PlayerPrefs.SetInt ("PigDogEvent",117);
			break;
		case 6:
			PlayerPrefs.SetInt ("PigDogEvent",118);
			break;
		case 7:
			PlayerPrefs.SetInt ("PigDogEvent",119);
			break;
		case 8:
			PlayerPrefs.SetInt ("PigDogEvent",120);
			break;
		case 9:
			PlayerPrefs.SetInt ("PigDogEvent",121);
			break;
		case 10:
			PlayerPrefs.SetInt ("PigDogEvent",122);
			break;
		case 11:
			PlayerPrefs.SetInt ("PigDogEvent",123);
			break;
		case 12:
			PlayerPrefs.SetInt ("PigDogEvent",124);
			break;
		}
	}
	//---- Way Get -------
	public void WayGetSetting (int Id)
	{
		PlayerPrefs.SetInt ("WayGet" + Id.ToString (), 2);
		PlayerPrefs.SetInt ("WayGet" + WayId.ToString (), 1);

		Shop_WaySettingClass [Id].WayGetTypeSetting ();
		Shop_WaySettingClass [WayId].WayGetTypeSetting ();

		PlayerPrefs.SetInt ("WayId", Id);

		WayId = Id;

		WayTarget.GetComponent<Animation> ().Play ();


		//-------Analytics-System-------
		if (AnalyticsSystem.AnalyticsSystemClass) {
			AnalyticsSystem.AnalyticsSystemClass.ItemCheck (1);
		}
		//------------------------------
	}
	//---- Coin Get ------
	public void CoinGetEvent()
	{
		ItemGetSuccessEvent ();
		ShopPigDogSystemClass.Event_Get_Coin ();

		CoinList ();
	}

	//--------------------------------------------
	IEnumerator FaidInEvent(float waitTime){
		yield return new WaitForSeconds(waitTime);

		if (PlayerPrefs.GetInt ("SceenSetting") == 1) 
		{
			FaidInOutClass.FadeInOutEvent (ModeSetting);
			FaidInOutClass.StageCountTextStart (ModeSetting, ModeStage, PlayerPrefs.GetInt ("EndingCount"));
		}
		FaidInOutClass.FaidInOutImage.GetComponent <Animation> ().Play ("FaidOut");

		yield return new WaitForSeconds(waitTime);

		Application.LoadLevel(PlayerPrefs.GetString ("BeforeSceen"));
	}
	//--------------------------------------------
	public void TouchEvent()
	{
		FingerEffEventHit ();
		ButtonHitAni ();
		ShopSoundSystemClass.ButtonSoundEvent ();
	}

	//--------------------------
	public void FingerEffEventHit()
	{
		FingerObject.transform.position = new Vector3(hit.point.x,hit.point.y,FingerObject.transform.position.z);
		FingerEff_Hit.Play ();
	}

	public void FingerEffEventNoHit()
	{
		FingerObject.transform.position = new Vector3(hit.point.x,hit.point.y,FingerObject.transform.position.z);
		FingerEff_NoHit.Play ();
	}
	//--------------------------
	public void BackButton()
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyDown(KeyCode.Escape) && ButtonOnOff == true) 
			{
				ButtonOnOff = false;
				StartCoroutine (FaidInEvent(0.5f));

				ShopSoundSystemClass.ButtonSoundEvent ();
			} 
		}
	}
	//--------------------------
	public void ItemTypeSettingEvent()
	{
		if (ItemType == 1) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [1];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [0];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [0];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [0];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [0];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [0];
		}

		if (ItemType == 2) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [0];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [1];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [0];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [0];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [0];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [0];
		}
		else
		if (ItemType == 3) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [0];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [0];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [1];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [0];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [0];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [0];
		}
		else
		if (ItemType == 4) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [0];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [0];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [0];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [1];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [0];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [0];
		}
		else
		if (ItemType == 5) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [0];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [0];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [0];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [0];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [1];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [0];
		}
		else
		if (ItemType == 6) 
		{
			GuideButton_Package_Image.GetComponent<Renderer> ().material = GuideButton_Package_OnOff [0];
			GuideButton_Item_Image.GetComponent<Renderer> ().material = GuideButton_Item_OnOff [0];
			GuideButton_Way_Image.GetComponent<Renderer> ().material = GuideButton_Way_OnOff [0];
			GuideButton_Costume_Image.GetComponent<Renderer> ().material = GuideButton_Costume_OnOff [0];
			GuideButton_Coin_Image.GetComponent<Renderer> ().material = GuideButton_Coin_OnOff [0];
			GuideButton_Gift_Image.GetComponent<Renderer> ().material = GuideButton_Gift_OnOff [1];
		}
	}
	//---------------------------------
	public void ItemGroupMoveReSet()
	{
		PlusPoint = 0f;
		TouchPoint = 0;
		MovePoint = 0;
		StartPoint = 0;
	}
	//---------------------------------
	public void ItemGroupMove()
	{

		if (TouchOnOff == true) 
		{
			PlusPoint = (TouchPoint - MovePoint)*2;

			ItemGroupMoveSystem (StartPoint-PlusPoint);

			EndPoint = StartPoint - PlusPoint;

			if (PlusPoint < 1f && PlusPoint > -1f) 
			{
				MoveTouchOnOff = true;
			} 
			else
			{
				MoveTouchOnOff = false;
			}
		} 
		else 
		{
			if (ItemGroup.transform.localPosition.x > 0) 
			{
				ItemGroupMoveSystem (0);
			} 
			else 
			if (ItemGroup.transform.localPosition.x <= 0 && ItemGroup.transform.localPosition.x >= ItemTypeEndPoint [ItemType - 1]) 
			{
				ItemGroupMoveSystem (EndPoint);
			} 
			else
			if(ItemGroup.transform.localPosition.x < ItemTypeEndPoint[ItemType-1])
			{
				ItemGroupMoveSystem (ItemTypeEndPoint[ItemType-1]);
			}
		}
	}
	//---------------------------------
	public void ItemGroupMoveSystem(float Point)
	{
		ItemGroup.transform.localPosition = new Vector3 (Mathf.Lerp (ItemGroup.transform.localPosition.x, Point, Time.deltaTime * 3), Mathf.Lerp (ItemGroup.transform.localPosition.y, ItemTypePointY [ItemType - 1], Time.deltaTime * 10), ItemGroup.transform.localPosition.z);
	}
	//---------------------------------
	public void ItemTypeChangeReSet()
	{
		EndPoint = 0;
		ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
	}
	//---------------------------------
	//---------------------------------
	public void PackageList()
	{
		switch (PackageGetCheck) 
		{
		case 0:
			JumpCount += 50; 
			PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 50); 
			JumpItemCountText ();

			BoomCount += 15; 
			PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
			BoomItemCountText ();

			FlyCount += 10;  
			PlayerPrefs.SetInt ("ItemFly", FlyCount);	
			FlyItemCountText ();

			CoinSetting += 399;
			PlayerPrefs.SetInt ("CoinSetting", CoinSetting);
			CoinCountText ();

			PlayerPrefs.SetInt ("WayGet2",1);
			Shop_WaySettingClass [2].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("Package_1",1);
			break;
		case 1:
			JumpCount += 100; 
			PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 100); 
			JumpItemCountText ();

			BoomCount += 30; 
			PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
			BoomItemCountText ();

			FlyCount += 20;  
			PlayerPrefs.SetInt ("ItemFly", FlyCount); 
			FlyItemCountText ();

			CoinSetting += 599;
			PlayerPrefs.SetInt ("CoinSetting", CoinSetting);
			CoinCountText ();

			PlayerPrefs.SetInt ("WayGet6",1);
			Shop_WaySettingClass [6].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("WayGet9",1);
			Shop_WaySettingClass [9].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("CostumeGet4",1);
			Shop_CostumeSettingClass [4].CostumeGetTypeSetting ();

			PlayerPrefs.SetInt ("CostumeGet8",1);
			Shop_CostumeSettingClass [8].CostumeGetTypeSetting ();

			PlayerPrefs.SetInt ("Package_2",1);
			break;
		case 2:
			JumpCount += 300; 
			PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 300); 
			JumpItemCountText ();

			BoomCount += 90; 
			PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
			BoomItemCountText ();


			FlyCount += 60;  
			PlayerPrefs.SetInt ("ItemFly", FlyCount);	
			FlyItemCountText ();

			CoinSetting += 1599;
			PlayerPrefs.SetInt ("CoinSetting", CoinSetting);
			CoinCountText ();

			PlayerPrefs.SetInt ("WayGet3",1);
			Shop_WaySettingClass [3].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("WayGet7",1);
			Shop_WaySettingClass [7].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("WayGet10",1);
			Shop_WaySettingClass [10].WayGetTypeSetting ();

			PlayerPrefs.SetInt ("CostumeGet2",1);
			Shop_CostumeSettingClass [2].CostumeGetTypeSetting ();

			PlayerPrefs.SetInt ("CostumeGet7",1);
			Shop_CostumeSettingClass [7].CostumeGetTypeSetting ();

			PlayerPrefs.SetInt ("CostumeGet9",1);
			Shop_CostumeSettingClass [9].CostumeGetTypeSetting ();

			PlayerPrefs.SetInt ("Package_3",1);
			break; 
		}
		// A grant marks its slot owned (1), so the way and costume in use are marked equipped again.
		PlayerPrefs.SetInt ("WayGet" + WayId, 2);
		Shop_WaySettingClass [WayId].WayGetTypeSetting ();
		PlayerPrefs.SetInt ("CostumeGet" + CostumeId, 2);
		Shop_CostumeSettingClass [CostumeId].CostumeGetTypeSetting ();

		//-------Analytics-System-------
		if (AnalyticsSystem.AnalyticsSystemClass) {
			AnalyticsSystem.AnalyticsSystemClass.PackageCheck (PackageGetCheck);
		}
		//------------------------------
	}
	//---------------------------------
	public void CoinLackEvent()
	{
		ShopPigDogSystemClass.Event_CoinLack ();

		//--------------------
		ItemType = 5;
		ItemTypeSettingEvent ();

		EndPoint = 0;
		ItemGroup.transform.localPosition = new Vector3 (0, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
	}
	//---------------------------------
	public void ItemList()
	{
		switch (ItemGetCheck) 
		{
		case 1:
			JumpCount += 20; 
			PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 20); 
			JumpItemCountText ();

			ItemGetEvent ();
			break;
		case 2:
			if (CoinSetting >= 99) 
			{
				CoinSetting -= 99;
				CoinCountText ();

				JumpCount += 20; 
				PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 20); 
				JumpItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 3:
			if (CoinSetting >= 299) 
			{
				CoinSetting -= 299;
				CoinCountText ();

				JumpCount += 100; 
				PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 100); 
				JumpItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 4:
			if (CoinSetting >= 999) 
			{
				CoinSetting -= 999;
				CoinCountText ();

				JumpCount += 1000; 
				PlayerPrefs.SetFloat ("ItemJump", PlayerPrefs.GetFloat ("ItemJump") + 1000); 
				JumpItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		//---
		case 5:
			BoomCount += 4; 
			PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
			BoomItemCountText ();

			ItemGetEvent ();
			break;
		case 6:
			if (CoinSetting >= 99) 
			{
				CoinSetting -= 99;
				CoinCountText ();

				BoomCount += 4; 
				PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
				BoomItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 7:
			if (CoinSetting >= 299) 
			{
				CoinSetting -= 299;
				CoinCountText ();

				BoomCount += 20; 
				PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
				BoomItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 8:
			if (CoinSetting >= 999) 
			{
				CoinSetting -= 999;
				CoinCountText ();

				BoomCount += 200; 
				PlayerPrefs.SetInt ("ItemBoom", BoomCount);	
				BoomItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		//---
		case 9:
			FlyCount += 3; 
			PlayerPrefs.SetInt ("ItemFly", FlyCount);	
			FlyItemCountText ();

			ItemGetEvent ();
			break;
		case 10:
			if (CoinSetting >= 99) 
			{
				CoinSetting -= 99;
				CoinCountText ();

				FlyCount += 3; 
				PlayerPrefs.SetInt ("ItemFly", FlyCount);	
				FlyItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 11:
			if (CoinSetting >= 299) 
			{
				CoinSetting -= 299;
				CoinCountText ();

				FlyCount += 15; 
				PlayerPrefs.SetInt ("ItemFly", FlyCount);	
				FlyItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		case 12:
			if (CoinSetting >= 999) 
			{
				CoinSetting -= 999; 
				CoinCountText ();

				FlyCount += 150; 
				PlayerPrefs.SetInt ("ItemFly", FlyCount);	
				FlyItemCountText ();

				ItemGetEvent ();
			} 
			else 
			{
				CoinLackEvent ();
			}
			break;
		}
	}
	//--------------
	public void CoinList()
	{
		switch (CoinGetCheck) 
		{
		case 1:

			CoinSetting += 99; 
			PlayerPrefs.SetInt ("CoinBuy_1", PlayerPrefs.GetInt ("CoinBuy_1") + 1);
			break;
		case 2:

			CoinSetting += 399; 
			PlayerPrefs.SetInt ("CoinBuy_2", PlayerPrefs.GetInt ("CoinBuy_2") + 1);
			break;
		case 3:

			CoinSetting += 699; 
			PlayerPrefs.SetInt ("CoinBuy_3", PlayerPrefs.GetInt ("CoinBuy_3") + 1);
			break;
		case 4:

			CoinSetting += 1599; 
			PlayerPrefs.SetInt ("CoinBuy_4", PlayerPrefs.GetInt ("CoinBuy_4") + 1);
			break;
		case 5:

			CoinSetting += 4099; 
			PlayerPrefs.SetInt ("CoinBuy_5", PlayerPrefs.GetInt ("CoinBuy_5") + 1);
			break;
		case 6:

			CoinSetting += 11099; 
			PlayerPrefs.SetInt ("CoinBuy_6", PlayerPrefs.GetInt ("CoinBuy_6") + 1);
			break;
		}
		//-------Analytics-System-------
		if (AnalyticsSystem.AnalyticsSystemClass) {
			AnalyticsSystem.AnalyticsSystemClass.CoinBuyCheck (CoinGetCheck);
		}
		//------------------------------
		PlayerPrefs.SetInt ("CoinSetting", CoinSetting);
		CoinCountText ();
	}
	//--------------
	public void MovieAdOnEvent()
	{

		switch (MovieAdItemTypeCheck) 
		{
		case 1:
			
			ItemList ();
			break;
		case 2:
			
			WayGetEvent ();
			break;
		case 3:
			
			CostumeGetEvent ();
			break;
		}
	}
	//--------------
	public void InAppEvent()
	{
		if (PlayerPrefs.GetInt ("ShowAd") == 0) {
			PlayerPrefs.SetInt ("ShowAd",1);
		}

		switch (InAppItemTypeCheck) 
		{
		case 0:
			//--------- 商品購入 ---------
			PackageGetEvent ();
			break;
		case 1:			
			//--------- コイン購入 ---------
			CoinGetEvent ();
			break;
		}
	}
}
