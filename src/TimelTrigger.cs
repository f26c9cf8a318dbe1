/*
 * When a ball enters, it drops the time scale to 0.01 and plays the GoalInHeart audio. A coroutine
 * ramps time back to 1 and stops the audio. OnOff is never cleared, so this fires once.
 */
using UnityEngine;
using System.Collections;

public class TimelTrigger : MonoBehaviour {
	bool OnOff;
	float TimeScaleSetting;

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "ball")
		{
			if(OnOff == false)
			{
				OnOff = true;
				
				TimeScaleSetting = 0.01f;
				Time.timeScale = TimeScaleSetting;
				StartCoroutine(TimeSetting(0.02f));
				
				GameManager.Instance.SoundSystemClass.GoalInHeart.GetComponent<AudioSource>().Play();
			}
		}
	}
	IEnumerator TimeSetting(float waitTime)
	{
		bool onoff = true;
		while( onoff )
		{
			yield return new WaitForSeconds(waitTime);
			if(TimeScaleSetting < 1)
			{
				// Time.deltaTime is scaled. At 60 fps and a scale of 0.01 it is about 0.000167, so
				// the first step adds about 0.05, and later steps grow as the scale rises.
				TimeScaleSetting = TimeScaleSetting + Time.deltaTime * 300;
				Time.timeScale = TimeScaleSetting;
			}
			else if(TimeScaleSetting >= 1)
			{
				TimeScaleSetting = 1;
				Time.timeScale = TimeScaleSetting;
				GameManager.Instance.SoundSystemClass.GoalInHeart.GetComponent<AudioSource>().Stop();
				onoff = false;
			}
		}
	}
}
