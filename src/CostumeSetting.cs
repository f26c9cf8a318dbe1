/*
 * Spawns the costume effect chosen in saved preferences once, in Start, and attaches it to a
 * character object or the camera held by the GameManager singleton. The saved id picks a prefab
 * from CostumeIdObject at index id minus one. Each case then picks the parent and sets a local
 * position and scale, and for some ids a random roll about z. An id of 0, which PlayerPrefs
 * returns when the key was never saved, or any id outside 1 to 14 matches no case, so no effect is
 * created.
 */
using UnityEngine;

public class CostumeSetting : MonoBehaviour {
	public GameManager manager;

	/// <summary>
	/// Overwritten in Start by the saved value, so the inspector value has no effect at runtime.
	/// </summary>
	public int CostumeId=0;
	/// <summary>
	/// Indexed by costume id minus one: id 1 uses element 0 and id 14 uses element 13.
	/// </summary>
	public GameObject[] CostumeIdObject;
	/// <summary>
	/// Holds only the effect spawned in Start; nothing here reads it afterwards.
	/// </summary>
	private GameObject Effsetting;
	
	// Use this for initialization
	void Start () {
		manager=GameManager.Instance;
		CostumeId=PlayerPrefs.GetInt("CostumeId");
		switch (CostumeId) {
		case 1:
			// The copy is created at this object's position with the prefab's rotation. Assigning
			// transform.parent keeps the world pose, so localPosition must be set after it to
			// place the effect relative to the new parent.
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0.03f,0.36f,0.4f);
			Effsetting.transform.localScale=new Vector3 (0.7f,0.7f,0.4f);

			break;
		case 2:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			// Id 2 follows the main camera instead of a character, placed 21 units along the
			// camera's local z, which is its viewing direction.
			Effsetting.transform.parent=GameManager.Instance.MainCamera.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,21);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			// The integer overload excludes the upper bound, so the roll is a whole number of
			// degrees from 0 to 360. eulerAngles is world space, so this also replaces the
			// prefab's x and y angles with 0.
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(0,361));
			
			break;
		case 3:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			// Ids 3, 5, 6, 7, 12 and 13 attach to PigDogObject; ids 1, 4, 8, 9, 10, 11 and 14
			// attach to PigDog.
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (-0.86f,0.34f,0.4f);
			Effsetting.transform.localScale=new Vector3 (1f,1f,1f);
			
			break;
		case 4:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			// Id 4 is enlarged by 1.2 on x and y only, and gets the same random world roll as ids
			// 2 and 10.
			Effsetting.transform.localScale=new Vector3 (1.2f,1.2f,1f);
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(0,361));
			
			break;
		case 5:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0f,0,0);
			Effsetting.transform.localScale=new Vector3 (1f,1f,1f);
			
			break;
		case 6:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,-0.18f);
			Effsetting.transform.localScale=new Vector3 (1,1,1);

			break;
		case 7:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			break;
		case 8:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			break;
		case 9:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,-0.04f,0);
			Effsetting.transform.localScale=new Vector3 (1.2f,1.2f,1);
			
			break;
		case 10:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0.5f);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			Effsetting.transform.eulerAngles=new Vector3(0,0,Random.RandomRange(0,361));
			
			break;
			
			
		case 11:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			break;
			
		case 12:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			
			break;
		case 13:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDogObject.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			
			break;
			
			
			
			
			
		case 14:
			Effsetting=Instantiate (CostumeIdObject[CostumeId-1],transform.position,CostumeIdObject[CostumeId-1].transform.rotation);
			Effsetting.transform.parent=GameManager.Instance.PigDogSystemClass.PigDog.transform;
			Effsetting.transform.localPosition=new Vector3 (0,0,0);
			Effsetting.transform.localScale=new Vector3 (1,1,1);
			
			
			break;
		}

	
	}
	
}
