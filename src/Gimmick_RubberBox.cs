/*
 * The Plan animation plays on every collision with any object, not only the ball.
 */
using UnityEngine;

public class Gimmick_RubberBox : MonoBehaviour {

	public GameObject Plan;

	void OnCollisionEnter(Collision collision) {
		Plan.GetComponent<Animation> ().Play ();
	}
}
