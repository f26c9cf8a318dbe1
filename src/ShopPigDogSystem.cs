/*
 * Drives the shop mascot's idle animation and speech lines. Start and each Event_ method pick an
 * EventNumber, which selects a row of the PigDogCsv text. That row's first field indexes
 * TextManager's string list, and the entry, split on '#', becomes the lines to show.
 * ShopEventStart loads those lines and resets the timers, and Update then reveals them one at a
 * time with a voice and a text-box animation until the list runs out.
 */
using UnityEngine;
using System.Collections;

public class ShopPigDogSystem : MonoBehaviour {

	public ShopPage ShopPageClass;
	public TextAsset PigDogCsv;
	public string[] PigDogCsvlist;

	/// <summary>
	/// Fields of the current CSV row. Only the first is read, as an integer index.
	/// </summary>
	public string[] EventDate;
	public int EventNumber;

	public TextManager TextManagerClass;
	public string[] stringlist;

	public GameObject PigDogMain;
	public GameObject PigDog;
	public GameObject PigDogText;
	public GameObject[] PigDogImage;
	public GameObject PigDogObject;
	public GameObject PigDogTextBox;
	public Material PigDogEye_Number;
	public Material PigDogEye_Sad;
	public Material PigDogEye_Peace;
	public Material PigDogEye_Surprise;

	/// <summary>
	/// EventTextTimeOff is how long each line stays up. EventTextTime is the threshold the
	/// show-timer is reset to, so after a reset a line appears on the next frame.
	/// </summary>
	public float EventTextTime = 1.4f;
	public float EventTextTimeOff = 1.4f;


	int TextCount;
	int AniPlay;

	bool Eventonoff;

	float EventTextTimeCheck;	
	float EventTextTimeOffCheck;
	/// <summary>
	/// 0 until the current line has been shown, then 1, so the voice and animation start once per
	/// line.
	/// </summary>
	int EventTextMode;

	// Use this for initialization
	void Start ()
	{
		// The first shop visit stores 1 and uses row 71, and later visits pick 72 to 76. Any other
		// stored value keeps the inspector EventNumber.
		if (PlayerPrefs.GetInt ("ShopInCheck") == 0) {
			PlayerPrefs.SetInt ("ShopInCheck", 1);
			EventNumber = 71;
		} else if (PlayerPrefs.GetInt ("ShopInCheck") == 1) {
			EventNumber = Random.RandomRange (72, 77);

		}

		// The CSV is split into rows only when an event number is set, and every later
		// PigDogEventSetting call reads these rows.
		if(EventNumber > 0){
		string csviewtext = PigDogCsv.text;
		PigDogCsvlist = csviewtext.Split ('\n');
		PigDogEventSetting ();
	}


		if (TextManager.TextManagerClass != null && EventNumber > 0) {
			// Lines start after a one-second coroutine wait, and only when the TextManager
			// singleton exists.
			StartCoroutine(EventStart (1.0f));
		}

		// Picks one of the 15 idle animations, numbered 1 to 15.
		AniPlay = Random.Range (1, 16); 
		PigDogAni (AniPlay);
	}

	private IEnumerator EventStart(float waitTime){
		yield return new WaitForSeconds (waitTime);
		ShopEventStart ();
	}
	// Update is called once per frame
	void Update ()
	{
	
		if (Eventonoff) {
			// Phase one: count up until the show threshold is passed.
			if (EventTextTimeCheck <= EventTextTime) {
				EventTextTimeCheck += Time.deltaTime;
			} else if (EventTextTimeCheck > EventTextTime) {

				// Phase two: the line stays for EventTextTimeOff seconds, and the first frame of
				// this phase shows it.
				if (EventTextTimeOffCheck <= EventTextTimeOff) {
					EventTextTimeOffCheck += Time.deltaTime;

					if (EventTextMode == 0) {
						EventTextMode = 1;

						ShopPageClass.ShopSoundSystemClass.PigDogVoiceEvent ();
						PigDogTextBox.GetComponent<Animation>().Play("TextEventOn");
						PigDogText.GetComponent<TextMesh>().text = stringlist [TextCount];
					}


				} else if (EventTextTimeOffCheck > EventTextTimeOff) {
					// Advances to the next line and sets the show-timer to its threshold, so that
					// line appears one frame later. With three lines and the default 1.4 s, the
					// event runs about 4.2 s.
					TextCount ++;
					EventTextTimeOffCheck = 0;
					EventTextTimeCheck = EventTextTime;
					EventTextMode = 0;	

					// After the last line the index wraps to 0 and the loop stops.
					if(TextCount > stringlist.Length -1){
						TextCount = 0;
						Eventonoff = false;

					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the loop to its start. The show-timer is set to its threshold rather than 0, so no
	/// initial delay remains.
	/// </summary>
	public void ReSetSetting(){

		EventTextTimeOffCheck = 0;
		EventTextTimeCheck = EventTextTime;
		EventTextMode = 0;

		TextCount = 0;
		Eventonoff = false;
	}

	public void PigDogEventSetting(){

		// EventNumber is 1-based, so event 71 reads row index 70.
		EventDate = PigDogCsvlist [EventNumber-1].Split (',');  	
	}


	public void ShopEventStart(){
		// Reloads the row first, because the Event_ callers change EventNumber just before this
		// call.
		PigDogEventSetting ();
		if (TextManager.TextManagerClass != null && EventNumber > 0) {
		TextManagerClass = TextManager.TextManagerClass;
		EventList ();
			ReSetSetting ();
		Eventonoff = true;
	}
	}

	void TextEvent(int Point){
		// Each '#'-separated part of the TextManager entry is one spoken line.
		stringlist = TextManagerClass.stringlist[Point].Split('#');
	} 
		
	void EventList(){
		EventPigDog(int.Parse(EventDate[0]));
	}

	public void EventPigDog(int Text){	
		TextEvent (Text);
	}


	public void Event_GuideButton_Package(){

		// Each guide or reward event uses one fixed row the first time, recorded under its own
		// PlayerPrefs key, then one of the next three rows at random. For example, this event uses
		// 97 first, then 98 to 100.
		if (PlayerPrefs.GetInt ("Event_GuideButton_Package") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Package", 1);
			EventNumber = 97;
		} else {
			EventNumber = Random.RandomRange (98, 101);
		}
		ShopEventStart ();
	}

	public void Event_GuideButton_Item(){
		
		if (PlayerPrefs.GetInt ("Event_GuideButton_Item") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Item", 1);
			EventNumber = 77;
		} else {
			EventNumber = Random.RandomRange (78, 81);
		}
		ShopEventStart ();
	}

	public void Event_GuideButton_Way(){

		if (PlayerPrefs.GetInt ("Event_GuideButton_Way") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Way", 1);
			EventNumber = 81;
		} else {
			EventNumber = Random.RandomRange (82, 85);
		}
		ShopEventStart ();
	}

	public void Event_GuideButton_Costume(){

		if (PlayerPrefs.GetInt ("Event_GuideButton_Costume") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Costume", 1);
			EventNumber = 85;
		} else {
			EventNumber = Random.RandomRange (86, 89);
		}
		ShopEventStart ();
	}


	public void Event_GuideButton_Coin(){

		if (PlayerPrefs.GetInt ("Event_GuideButton_Coin") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Coin", 1);
			EventNumber = 101;
		} else {
			EventNumber = Random.RandomRange (102, 105);
		}
		ShopEventStart ();
	}

	public void Event_GuideButton_Gift(){

		if (PlayerPrefs.GetInt ("Event_GuideButton_Gift") == 0) {
			PlayerPrefs.SetInt ("Event_GuideButton_Gift", 1);
			EventNumber = 261;
		} else {
			EventNumber = Random.RandomRange (262, 265);
		}
		ShopEventStart ();
	}


	public void Event_Get_Movie(){

		// The key here is spelled Event_Get_movie, unlike the method name, and saved progress is
		// stored under that exact spelling.
		if (PlayerPrefs.GetInt ("Event_Get_movie") == 0) {
			PlayerPrefs.SetInt ("Event_Get_movie", 1);
			EventNumber = 93;
		} else {
			EventNumber = Random.RandomRange (94, 97);
		}
		ShopEventStart ();
	}

	public void Event_Get_Buy(){

		if (PlayerPrefs.GetInt ("Event_Get_Buy") == 0) {
			PlayerPrefs.SetInt ("Event_Get_Buy", 1);
			EventNumber = 89;
		} else {
			EventNumber = Random.RandomRange (90, 93);
		}
		ShopEventStart ();
	}

	public void Event_Get_Coin(){

		if (PlayerPrefs.GetInt ("Event_Get_Coin") == 0) {
			PlayerPrefs.SetInt ("Event_Get_Coin", 1);
			EventNumber = 105;
		} else {
			EventNumber = Random.RandomRange (106, 109);
		}
		ShopEventStart ();
	}

	public void Event_CoinLack(){

		if (PlayerPrefs.GetInt ("Event_CoinLack") == 0) {
			PlayerPrefs.SetInt ("Event_CoinLack", 1);
			EventNumber = 109;
		} else {
			EventNumber = Random.RandomRange (110, 113);
		}
		ShopEventStart ();
	}


	/// <summary>
	/// Plays the clip for Point 1 to 15 and puts the peace eye material on images 2 and 3 in every
	/// case. Any other Point changes nothing.
	/// </summary>
	public void PigDogAni(int Point){

		switch (Point) {

		case 1:
			PigDog.GetComponent<Animation>().Play("1_Number1");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 2:
			PigDog.GetComponent<Animation>().Play("2_Sad1");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 3:
			PigDog.GetComponent<Animation>().Play("3_Peace1");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 4:
			PigDog.GetComponent<Animation>().Play("4_Surprise1");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 5:
			PigDog.GetComponent<Animation>().Play("5_Number2");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 6:
			PigDog.GetComponent<Animation>().Play("6_Number3");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 7:
			PigDog.GetComponent<Animation>().Play("7_Sad2");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 8:
			PigDog.GetComponent<Animation>().Play("8_Peace2");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 9:
			PigDog.GetComponent<Animation>().Play("9_Surprise2");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 10:
			PigDog.GetComponent<Animation>().Play("10_Sleep1");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 11:
			PigDog.GetComponent<Animation>().Play("11_Number4");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 12:
			PigDog.GetComponent<Animation>().Play("12_Peace3");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;

		case 13:
			PigDog.GetComponent<Animation>().Play("13_Number5");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;	

		case 14:
			PigDog.GetComponent<Animation>().Play("14_Peace4");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;	

		case 15:
			PigDog.GetComponent<Animation>().Play("15_Number6");
			PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
			break;	



		}



	}




}
