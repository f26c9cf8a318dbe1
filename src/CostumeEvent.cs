/*
 * Registers itself on the GameManager singleton in Start so other code can call CostumeEventPlay,
 * which starts each listed object's Animation and ParticleSystem and turns on its Renderer,
 * skipping any component the object lacks.
 */
using UnityEngine;

public class CostumeEvent : MonoBehaviour {
	public GameManager manager;
	public GameObject[] Object;
	// Use this for initialization
	public void Start () {
		manager=GameManager.Instance;
		GameManager.Instance.CostumeEventClass=this;
	}
	
	public void CostumeEventPlay () {
	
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
