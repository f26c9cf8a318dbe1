/*
 * When the ball collides with the pumpkin, an effect and sound play. After 0.05 seconds, the
 * coroutine hides the renderer and disables the collider of each object in Object, so the pieces
 * vanish and stop blocking.
 */
using UnityEngine;
using System.Collections;

public class Gimmick_Pumpkin : MonoBehaviour {

	public GameManager manager;
	public GameObject[] Object;
	public GameObject Eff;

	void Start () {
		manager = GameManager.Instance;
	}

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.transform.tag == "ball") {
			Eff.GetComponent<ParticleSystem>().Play();
			manager.SoundSystemClass.PumpkinSoundEvent ();

			StartCoroutine(StartBoom(0.05f));
		}
	}

	private IEnumerator StartBoom(float waitTime) {		
		yield return new WaitForSeconds (waitTime);

		for (int Number = 0; Number <= Object.Length - 1; Number++) {			
			// The Renderer and Collider are checked separately, so an entry that has only one of
			// them is still handled.
			if (Object [Number].GetComponent<Renderer> () != null) {				
				Object [Number].GetComponent<Renderer> ().enabled = false;
			}
			if (Object [Number].GetComponent<Collider> () != null) {	
				Object [Number].GetComponent<Collider> ().enabled = false;
			}
		}
	}
}
