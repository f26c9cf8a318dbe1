/*
 * Each frame moves the touch object toward where the mouse ray hits, and plays the TouchOn or
 * TouchOff animation on press and release.
 */
using UnityEngine;

public class contorlfinger : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;
	
	
	public GameObject Plan;
	public GameObject touch;
	public Vector3 touchPoint;

// Update is called once per frame
	void Update () {
  
       
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        
		if( Physics.Raycast( ray, out hit ) ) {

				// The Lerp factor deltaTime*13 is about 0.22 at 60 frames per second, closing
				// roughly a fifth of the gap each frame; Lerp clamps it at 1.
				touchPoint.x=Mathf.Lerp(touch.transform.position.x,hit.point.x,Time.deltaTime*13);
				touchPoint.y=Mathf.Lerp(touch.transform.position.y,hit.point.y,Time.deltaTime*13);
				touchPoint.z=touch.transform.position.z;
				
				touch.transform.position = touchPoint;
       
        }
		
		if(Input.GetMouseButtonDown(0)){
			Plan.GetComponent<Animation>().Play("TouchOn");
		}
		
		if(Input.GetMouseButtonUp(0)){
			Plan.GetComponent<Animation>().Play("TouchOff");
		}
		
   }
}
