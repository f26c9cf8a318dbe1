using UnityEngine;

public class Gimmick_Fish_1 : MonoBehaviour {

	public GameManager manager;
	private bool onoff;
	public GameObject FishObject;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;
	}

	// Update is called once per frame
	void Update () {
		// The onoff latch plays the fish animation and sound once, on the first frame a shot is
		// active.
		if (onoff == false) {
			if (manager.ShotOnOff == true) {
				onoff = true;
				FishObject.GetComponent<Animation> ().Play ();
				manager.SoundSystemClass.Gimmick_FishEvent ();
			}
		}
	}
}
