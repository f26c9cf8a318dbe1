using UnityEngine;

public class Gimmick_Cat : MonoBehaviour {

	public GameManager manager;
	private bool onoff;
	public GameObject Plan;

	void Start () {
		manager = GameManager.Instance;
	}
	

	/// <summary>
	/// After a one-time torque kick of 2000 at shot start, a torque of 5 is added every physics
	/// step to keep it turning.
	/// </summary>
	void FixedUpdate () {
		if (onoff == false) {
			if (manager.ShotOnOff == true) {
				onoff = true;
				if (Plan.GetComponent<Animation> () != null) {
					Plan.GetComponent<Animation> ().Play ();
				}
				if (Plan.GetComponent<Rigidbody> () != null) {
					Plan.GetComponent<Rigidbody> ().AddTorque (0.0f, 0.0f, 2000.0f);
				}
				manager.SoundSystemClass.Gimmick_CatEvent ();
			}
		} else {
			if (Plan.GetComponent<Rigidbody> () != null) {
				Plan.GetComponent<Rigidbody> ().AddTorque (0.0f, 0.0f, 5.0f);
			}
		}
	}
}
