using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// A falling menu prop. Three copies named "0", "1" and "2" take turns dropping in from the top,
/// paced by MainPage.ObjectNumber.
/// </summary>
public class MainPagePlayObject : MonoBehaviour {

	public MainPage MainPageClass;
	public int SettingNumber;

	bool CheckOnOff = true;
	bool CheckOnOff2 = false;

	void Start () 
	{
		MainPageClass = MainPage.MainPageClass;

		// Any other name leaves SettingNumber at 0, so that object shares slot 0's turn.
		if (transform.name == "0") {
			SettingNumber = 0;
		} else if (transform.name == "1") {
			SettingNumber = 1;
		} else if (transform.name == "2") {
			SettingNumber = 2;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// Hitting "Back" parks the object below the screen in its own lane and waits 3 to 4 s
		// before passing the turn on. CheckOnOff2 stops repeat triggers during the wait.
		if (other.transform.name == "Back" && CheckOnOff2 == false) {
			CheckOnOff2 = true;

			if (SettingNumber == 0) {
				transform.position = new Vector3(-5,-15,2);
			} else if (SettingNumber == 1) {
				transform.position = new Vector3(0,-15,2);
			} else if (SettingNumber == 2) {
				transform.position = new Vector3(5,-15,2);
			}
			// The int overload returns 3 or 4, never 5.
			StartCoroutine (ObjectEvent (Random.RandomRange(3,5)));
		}
	}
	IEnumerator ObjectEvent(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		// Cycles the turn 0, 1, 2, 0.
		if (MainPageClass.ObjectNumber < 2) {
			MainPageClass.ObjectNumber ++;
		} else {
			MainPageClass.ObjectNumber = 0;
		}
		CheckOnOff = true;
		CheckOnOff2 = false;
	}
	/// <summary>
	/// Runs every physics step while it is this object's turn, but CheckOnOff lets it respawn only
	/// once per turn. It drops in at a random x with its velocity cleared and a random spin.
	/// </summary>
	public void ObjectSetting()
	{
		if (CheckOnOff) {
			transform.position = new Vector3 (Random.RandomRange (-4.0f, 5.0f), Random.RandomRange (8, 11), transform.position.z);
			GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
			GetComponent<Rigidbody>().AddTorque(0,0,Random.RandomRange(-20,20));
			CheckOnOff = false;
			MainPageClass.MainSoundSystemClass.MainCreatEvent ();
		}
	}

	void FixedUpdate () 
	{	
		if(SettingNumber == MainPageClass.ObjectNumber)
		{
			ObjectSetting();
		}
		// Extra downward pull each physics step on top of gravity.
		GetComponent<Rigidbody>().AddForce(0, -2,0);
	
	}

	void OnCollisionEnter(Collision collision) 
	{
		
		if(collision.gameObject.tag == "Can")
		{
			MainPageClass.MainSoundSystemClass.CanSoundEvent();
			ContactPoint contact = collision.contacts[0];
			// TouchEff needs an entry for each SettingNumber, 0 to 2.
			MainPageClass.TouchEff[SettingNumber].Play();
			MainPageClass.TouchEff[SettingNumber].transform.position = new Vector3(contact.point.x, contact.point.y, MainPageClass.TouchEff[SettingNumber].transform.position.z);
		}
	}
}
