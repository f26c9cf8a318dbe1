using UnityEngine;

public class Gimmick_Dog_1 : MonoBehaviour {

	public GameManager manager;
	public float Jump  = 30.0f;
	private bool onoff;
	public GameObject Plan;
	public GameObject Object;

	// Use this for initialization
	void Start () {
		// Jump comes from Object's name. Any other name keeps the inspector value.
		if (Object.transform.name == "Gimmick_Dog_1") {
			Jump = 22.0f;
		}else if (Object.transform.name == "Gimmick_Dog_2") {
			Jump = 30.0f;
		}

		manager = GameManager.Instance;
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		if (onoff == false) {
			if (manager.ShotOnOff == true) {
				onoff = true;
				// The upward kick scales with manager.speed. Afterwards a constant -5 each step
				// pulls the dog back down.
				this.GetComponent<Rigidbody> ().AddForce (0, manager.speed * Jump, 0);
				Plan.GetComponent<Animation> ().Play ();
				manager.SoundSystemClass.Gimmick_DogEvent ();
			}
		} else {
			this.GetComponent<Rigidbody> ().AddForce (0, -5, 0);
		}
	}
}
