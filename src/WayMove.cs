using UnityEngine;

/// <summary>
/// Gives a parallax effect by following the camera at a fraction of its motion from where both
/// started.
/// </summary>
public class WayMove : MonoBehaviour {
	public GameManager manager;

	public float StartPointx=0; 
	public float StartCameraPointx=0;
	public float StartPointY=0;
	public float StartCameraPointY=0;
	// Use this for initialization
	void Start () {
		manager=GameManager.Instance;
		StartPointx=transform.position.x;
		StartCameraPointx=manager.CameraObject.transform.position.x;
		StartPointY=transform.position.y;
		StartCameraPointY=manager.CameraObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// Horizontal: the object moves 0.8 of the camera's x offset, e.g. a camera that moved 10
		// moves this 8.
		transform.position=new Vector3 (StartPointx+((manager.CameraObject.transform.position.x-StartCameraPointx)*0.8f),transform.position.y, transform.position.z);
		// Vertical follow only applies once the camera is above its start height, so the object
		// never moves down from its start position.
		if (StartCameraPointY<manager.CameraObject.transform.position.y) {
			// Vertical motion tracks 0.9 of the camera's y offset.
			transform.position=new Vector3 (transform.position.x, StartPointY+((manager.CameraObject.transform.position.y-StartCameraPointY)*0.9f), transform.position.z);
		
		}
	}
}
