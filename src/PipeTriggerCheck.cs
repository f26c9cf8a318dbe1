/*
 * Forwards a ball that stays in this trigger to the pipe's GoalIn.
 */
using UnityEngine;

public class PipeTriggerCheck : MonoBehaviour {

	public PipeSystem PipeSystemClass;

	void OnTriggerStay(Collider other){
		if (other.transform.tag == "ball") {
			
			PipeSystemClass.GoalIn();
		}
	}
}
