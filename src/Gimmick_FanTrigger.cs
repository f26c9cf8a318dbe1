/*
 * Trigger events from "ball"-tagged colliders are relayed to the linked Gimmick_Fan. This lets the
 * trigger collider sit on its own object, whose position and scale Gimmick_Fan sets per fan type.
 */
using UnityEngine;

public class Gimmick_FanTrigger : MonoBehaviour {

	public Gimmick_Fan Gimmick_FanClass;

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
