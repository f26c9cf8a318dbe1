/*
 * Waits for ShotOnOff like the other animal gimmick, but drops the four animals instead: it
 * disables Box's collider once and pushes each body downward.
 */
using UnityEngine;

public class Gimmick_Animal2 : MonoBehaviour {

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
	
		if (!onoff && manager.ShotOnOff) {
			onoff = true;
			// The collider is switched off before the forces are applied, and the forces shrink
			// from 400 on Bird to 100 on Dog.
			Box.GetComponent<Collider> ().enabled = false;
			Bird.GetComponent<Rigidbody> ().AddForce (0, -400, 0);
			Fish.GetComponent<Rigidbody> ().AddForce (0, -300, 0);
			Cat.GetComponent<Rigidbody> ().AddForce (0, -200, 0);
			Dog.GetComponent<Rigidbody> ().AddForce (0, -100, 0);

			manager.SoundSystemClass.Gimmick_DogEvent ();
			manager.SoundSystemClass.Gimmick_FishEvent ();
			manager.SoundSystemClass.Gimmick_CatEvent ();
			
		}

	}
}
