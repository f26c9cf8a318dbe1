using UnityEngine;

public class Gimmick_GoalCut : MonoBehaviour {

	public GameManager manager;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;
		// Clears the manager's GoalCutCheck flag whenever this prop is spawned into a stage.
		manager.GoalCutCheck = false;
	}	
}
