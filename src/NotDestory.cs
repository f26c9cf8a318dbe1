/*
 * Keeps the attached object alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class NotDestory : MonoBehaviour {

	void Start () 
	{
		DontDestroyOnLoad(this.gameObject);
	}
	
	
}
