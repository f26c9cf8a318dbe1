/*
 * Calls GoalSystem.GoalIn whenever a collider tagged "ball" enters this trigger.
 */
using UnityEngine;

public class GoalTriggerCheck : MonoBehaviour {

	public GoalSystem GoalSystemClass;

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "ball")
		{
			GoalSystemClass.GoalIn();
		}
	}
}
