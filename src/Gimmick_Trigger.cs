/*
 * Start shrinks each object in Object to zero scale and moves it to z=3. TriggerCheck then counts
 * the ball's first entry (0→1) and its exit (1→2). On the next entry (2→3), the objects move back
 * to z=0 and their animations play. This happens once, since TriggerCheck never returns to 2.
 */
using UnityEngine;

public class Gimmick_Trigger : MonoBehaviour {

	private int TriggerCheck;
	public GameObject[] Object;

	// Use this for initialization
	void Start () {
		for (int Number = 0; Number <= Object.Length - 1; Number++) {	
			Object [Number].transform.localScale = new Vector3 (0, 0, 1);
			Object [Number].transform.position = new Vector3 (Object [Number].transform.position.x, Object [Number].transform.position.y, 3);
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "ball") {

			if (TriggerCheck == 2) {
				TriggerCheck++;
				for (int Number = 0; Number <= Object.Length - 1; Number++) {					
					Object [Number].transform.position = new Vector3 (Object [Number].transform.position.x, Object [Number].transform.position.y, 0);
					Object [Number].GetComponent<Animation> ().Play ();
				}
			}

			if (TriggerCheck == 0) {
				TriggerCheck++;
			}
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.transform.tag == "ball") {
			if (TriggerCheck == 1) {
				TriggerCheck++;
			}
		}
	}
}
