using UnityEngine;

public class Gimmick_JumpCut : MonoBehaviour {

	public GameManager manager;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;
		// Turns off JumpCutOnOff on the manager for any stage that contains this prop.
		manager.JumpCutOnOff = false;
	}
}
