/*
 * Empty Start and Update; as the class is not a MonoBehaviour, Unity never calls them.
 */
using UnityEngine;

public class StartSetting {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
