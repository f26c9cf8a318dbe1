/*
 * Applies the saved Way choice once in Start by writing to the GameManager singleton. The id read
 * from "WayId" (0 when never saved) indexes four material arrays directly and swaps the materials
 * on the shot, charging, way-point and plan renderers. The switch then sets TurnType and SpeedPlus
 * for that id. For ids 1 to 14 it also spawns the matching event prefab and parents it to the
 * camera or the play object. Id 0 sets both values to 0 and spawns nothing.
 */
using UnityEngine;

public class WaySetting : MonoBehaviour {
	public	GameManager manager;

	public int WayId=0;

	/// <summary>
	/// These material arrays are indexed by the id itself, with element 0 serving id 0, so each
	/// needs an entry for every id in use: 15 entries for ids up to 14.
	/// </summary>
	public Material[] ShotEffMaterial;
	public Material[] WayChargingEffMaterial;

	/// <summary>
	/// Indexed by id minus one because id 0 has no event object: id 1 uses element 0.
	/// </summary>
	public GameObject[] WayEventObject;
	private GameObject Effsetting;

	public Material[] WayPoint;
	public Material[] WayPlan;
	// Use this for initialization
	void Start () {
		manager=GameManager.Instance;
		WayId=PlayerPrefs.GetInt("WayId");
		GameManager.Instance.ShotEff.GetComponent<Renderer>().material=ShotEffMaterial[WayId];
		GameManager.Instance.WayChargingEff.GetComponent<Renderer>().material=WayChargingEffMaterial[WayId];
		GameManager.Instance.WayPointPlan.GetComponent<Renderer>().material=WayPoint[WayId];
		GameManager.Instance.WayPlan.GetComponent<Renderer>().material=WayPlan[WayId];


		// Id 0 also writes TurnType and SpeedPlus, so it replaces any values already on the
		// singleton.
		switch (WayId) {

		case 0:
			GameManager.Instance.TurnType=0;
			GameManager.Instance.SpeedPlus=0;
			break;
		case 1:
			GameManager.Instance.TurnType=1;
			GameManager.Instance.SpeedPlus=10f;
			// The copy starts at this object's position with the prefab rotation. After
			// reparenting, the local position set next places it relative to the new parent.
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			// Ids 1 and 14 use the same offset, 4.7 up and 4.8 along the camera's viewing
			// direction.
			Effsetting.transform.localPosition=new Vector3 (0,4.7f,4.8f);
			break;
		case 2:
			GameManager.Instance.TurnType=4;		
			GameManager.Instance.SpeedPlus=-3f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			// Ids 2, 6, 9 and 13 follow the play object; every other id from 1 to 14 follows the
			// camera.
			Effsetting.transform.parent=GameManager.Instance.PlayObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0f,0);
			break;
		case 3:
			GameManager.Instance.TurnType=2;		
			GameManager.Instance.SpeedPlus=5f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			// With the integer overload the upper bound is excluded, giving a world z rotation of
			// -51 to 50 whole degrees. Setting localPosition afterwards does not change it.
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(-51,51));
			Effsetting.transform.localPosition=new Vector3 (0,0,0);

			break;
		case 4:
			GameManager.Instance.TurnType=4;		
			GameManager.Instance.SpeedPlus=2f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;
		case 5:
			GameManager.Instance.TurnType=2;		
			GameManager.Instance.SpeedPlus=-1f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			// x is a whole number from -9 to 8 because both bounds are integers; y uses the float
			// overload, so it can be any value from -1 to 0.5.
			Effsetting.transform.localPosition=new Vector3 (Random.RandomRange(-9,9),Random.RandomRange(-1f,0.5f),0);
			break;
		case 6:
			GameManager.Instance.TurnType=4;		
			GameManager.Instance.SpeedPlus=4f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PlayObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;
		case 7:
			GameManager.Instance.TurnType=0;	
			GameManager.Instance.SpeedPlus=-2;
				Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
				Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(-51,51));
				Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;
		case 8:
			GameManager.Instance.TurnType=4;		
			GameManager.Instance.SpeedPlus=5f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			// A narrower tilt than ids 3 and 7: -30 to 29 degrees.
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(-30,30));
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;
		case 9:
			GameManager.Instance.TurnType=2;		
			GameManager.Instance.SpeedPlus=3f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PlayObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;	

		case 10:
			GameManager.Instance.TurnType=1;		
			GameManager.Instance.SpeedPlus=7f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;	
		case 11:
			GameManager.Instance.TurnType=0;		
			GameManager.Instance.SpeedPlus=-4f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			break;
		case 12:
			GameManager.Instance.TurnType=3;		
			GameManager.Instance.SpeedPlus=4f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);			break;
			
		case 13:
			GameManager.Instance.TurnType=0;		
			GameManager.Instance.SpeedPlus=5f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PlayObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);			break;
			
		case 14:
			GameManager.Instance.TurnType=4;		
			GameManager.Instance.SpeedPlus=11f;
			Effsetting=Instantiate (WayEventObject[WayId-1],transform.position,WayEventObject[WayId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.CameraObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,4.7f,4.8f);
			break;


		}

	
	}
	

}
