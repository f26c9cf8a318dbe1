/*
 * Handles the Android back key by alternating between showing an exit panel (y 1, with its
 * animation) and hiding it (y 15). Check steps 0, 1, 2, 3, 0 across presses and releases, so each
 * press toggles once.
 */
using UnityEngine;

public class ExitSystem : MonoBehaviour {
	#region Setting
	public MainPage MainPageClass;
	public int Check;
	#endregion

	#region BackButton
	public void BackButton() {
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				if(Check == 0){
					Check = 1;
					ExitOn();
				}
				if(Check == 2){
					Check = 3;
					ExitOff();
				}
			}
			
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				if(Check == 1){
					Check = 2;
				}
				else if(Check == 3){
					Check = 0;
				}
				
			}
		}
	}
	
	public void ExitOn(){
		transform.position = new Vector3(0,1,2.4f);
		GetComponent<Animation>().Play();
	}
	
	public void ExitOff(){
		transform.position = new Vector3(0,15,2.4f);
	}
	#endregion
}
