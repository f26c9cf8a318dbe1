/*
 * Spawns the ending prefab chosen by the saved EnddingType index, at this object's position and
 * rotation.
 */
using UnityEngine;

public class EnddingSystem : MonoBehaviour {

	#region Object
	public GameObject[] EnddingObject;
	#endregion

	#region Start/Update
	private void Start() {	
		Instantiate (EnddingObject[PlayerPrefs.GetInt("EnddingType")]
		                          ,transform.position,transform.rotation); 
	}
	#endregion
}
