/*
 * Trigger enter, stay and exit events from "ball"-tagged colliders are forwarded to the linked
 * Gimmick_Bird, which applies the push and the fan sound.
 */
using UnityEngine;

public class Gimmick_BirdTrigger : MonoBehaviour {

	public Gimmick_Bird Gimmick_FanClass;

	public void OnTriggerStay(Collider other){		
		if (other.transform.tag == "ball") {			
			Gimmick_FanClass.FanStay ();
		}
	}

	public void OnTriggerEnter(Collider other){		
		if (other.transform.tag == "ball") {
			Gimmick_FanClass.FanEnter ();
		}
	}

	public void OnTriggerExit(Collider other){		
		if (other.transform.tag == "ball") {
			Gimmick_FanClass.FanExit ();
		}
	}
}
