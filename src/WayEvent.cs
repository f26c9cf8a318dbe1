/*
 * Registers itself on the GameManager singleton in Start so WayEventPlay can be called from
 * elsewhere. It plays the Animation and ParticleSystem on each listed object and enables its
 * Renderer, wherever those components exist.
 */
using UnityEngine;

public class WayEvent : MonoBehaviour {
	public GameManager manager;

	public GameObject[] Object;

	// Use this for initialization
	public void Start () {
		manager=GameManager.Instance;
		GameManager.Instance.WayEventClass=this;
	}
	
	public void WayEventPlay(){

		for (int i=0;i<=Object.Length-1;i++) {
			if(Object[i].GetComponent<Animation>()!=null){
				Object[i].GetComponent<Animation>().Play();
			}
			if(Object[i].GetComponent<ParticleSystem>()!=null){
				Object[i].GetComponent<ParticleSystem>().Play();
			}
			if(Object[i].GetComponent<Renderer>()!=null){
				Object[i].GetComponent<Renderer>().enabled=true;
			}
			
		}
	}
}
