/*
 * Plays the goal effect, net animation and goal sound when anything enters the trigger. The OnOff
 * flag then ignores further entries for one second.
 */
using UnityEngine;
using System.Collections;

public class StartGoal : MonoBehaviour {

	public MainSoundSystem MainSoundSystemClass;
	public ParticleSystem GoalEff;
	public GameObject GoalNet;
	
	public bool OnOff;

	void OnTriggerEnter(Collider other)
	{
		if(OnOff == false)
		{
			StartCoroutine(GoalInEvent(1f));
		}
	}
	IEnumerator GoalInEvent(float waitTime)
	{
		OnOff = true;
		GoalEff.Play();
		
		GoalNet.GetComponent<Animation>().Play("Can_Goal");
		
		MainSoundSystemClass.GoalInSoundEvent();
		
		yield return new WaitForSeconds(waitTime);
		
		OnOff = false;
	}
}
