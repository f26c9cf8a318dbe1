/*
 * Shows how far the player object has risen above the camera view: CameraOutOn turns on the
 * indicator renderers while the player is higher than the camera, CameraOutEvent updates the
 * distance label and keeps the indicator at the player's x just above the camera, and CameraOutOut
 * hides the renderers again.
 */
using UnityEngine;

public class CameraOutSystem : MonoBehaviour {

	public GameManager manager; 
	public GameObject[] Image; 
	public TextMesh OutPoint;


	#region CameraOut.

	public void CameraOutEvent() { 
		if(GameManager.Instance.PlayObject.transform.position.y - GameManager.Instance.CameraObject.transform.position.y > 6){
			// Only distance beyond a 6-unit margin counts. For example, player y 20 and camera y
			// 10 give 20 - (10 + 6) = 4, shown as "4M"; the N0 format rounds to a whole number.
			OutPoint.text = (GameManager.Instance.PlayObject.transform.position.y - (GameManager.Instance.CameraObject.transform.position.y + 6)).ToString("N0") + "M";
		}
		else if(GameManager.Instance.PlayObject.transform.position.y - GameManager.Instance.CameraObject.transform.position.y <=6){
			OutPoint.text = "0M"; 
		}
		transform.position = new Vector3(GameManager.Instance.PlayObject.transform.position.x, GameManager.Instance.CameraObject.transform.position.y +3.35f, transform.position.z); 
	} 

	public void CameraOutOn(){ 
		for(int i = 0; i <= Image.Length -1; i++){
			if(Image[i] && GameManager.Instance.PlayObject && GameManager.Instance.CameraObject){
				if(GameManager.Instance.PlayObject.transform.position.y > GameManager.Instance.CameraObject.transform.position.y){
					Image[i].GetComponent<Renderer>().enabled = true;
				}
			}
		}
	}

	public void CameraOutOut(){				
		for(int i = 0; i <= Image.Length -1; i++){
			Image[i].GetComponent<Renderer>().enabled = false;
		}
	}
	
		#endregion
}
