/*
 * Waits for the GameManager singleton to report ShotOnOff, then throws the Bird, Fish, Cat and Dog
 * bodies left and upward with spin, once, and plays three gimmick sounds.
 */
using UnityEngine;

public class Gimmick_Animal : MonoBehaviour {

	public GameManager manager;
	bool onoff;

	public GameObject Bird;
	public GameObject Dog;
	public GameObject Cat;
	public GameObject Fish;
	public GameObject Box;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;

	}
	
	// Update is called once per frame
	void Update () {
	
		// The onoff latch is never cleared here, so the burst fires on the first frame ShotOnOff
		// is true and never again.
		if (!onoff && manager.ShotOnOff) {
			onoff = true;
			Bird.GetComponent<Rigidbody> ().AddForce (-500, 400, 0);
			Bird.GetComponent<Rigidbody> ().AddTorque (0, 0, 100);
			Fish.GetComponent<Rigidbody> ().AddForce (-500, 300, 0);
			Fish.GetComponent<Rigidbody> ().AddTorque (0, 0, -100);
			Cat.GetComponent<Rigidbody> ().AddForce (-600, 200, 0);
			Cat.GetComponent<Rigidbody> ().AddTorque (0, 0, 100);
			Dog.GetComponent<Rigidbody> ().AddForce (-600, 100, 0);
			Dog.GetComponent<Rigidbody> ().AddTorque (0, 0, -100);

			manager.SoundSystemClass.Gimmick_DogEvent ();
			manager.SoundSystemClass.Gimmick_FishEvent ();
			manager.SoundSystemClass.Gimmick_CatEvent ();

		}
	}

}
