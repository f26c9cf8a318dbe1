/*
 * Once active, the bat is pushed toward the player object every physics step. Start picks its
 * Type, MoveType and collider from the GameObject name. MoveType 1 moves while manager.ShotOnOff
 * is true. MoveType 2 waits until a "ball"-tagged collider enters its trigger and sets OnOff. Any
 * other MoveType never moves.
 */
using UnityEngine;

public class Gimmick_Bat : MonoBehaviour {

	public GameManager manager;
	public int Type;
	public int MoveType;
	public GameObject Bat;
	private bool OnOff;
	private float PlusPoint = 0.1f;
	private float Xpoint;
	private float Ypoint;

	public Material[] BatList;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;

		if (this.transform.name == "Gimmick_Bat1") {
			Type = 0;
			MoveType = 1;			
			this.GetComponent<BoxCollider> ().enabled = false;
		} else if (this.transform.name == "Gimmick_Bat2_1") {
			Type = 1;
			MoveType = 2;			
			this.GetComponent<BoxCollider> ().enabled = true;
			this.GetComponent<BoxCollider> ().size = new Vector3 (4, 4, 0);
		} else if (this.transform.name == "Gimmick_Bat2_2") {
			Type = 1;
			MoveType = 2;			
			this.GetComponent<BoxCollider> ().enabled = true;
			this.GetComponent<BoxCollider> ().size = new Vector3 (15 , 15, 0);
		}
		// Each bat draws its own pull factor once, between 0.05 and 0.12.
		PlusPoint   = Random.RandomRange(0.05f, 0.12f);
		Bat.GetComponent<Renderer> ().material = BatList[Type];
	}

	void FixedUpdate () {
		if (MoveType == 1) {
			if (manager.ShotOnOff == true) {				
				MoveSetting ();
			} 
		} else if (MoveType == 2) {
			if (OnOff == true) {				
				MoveSetting ();
			} 			
		}
	}

	public void MoveSetting(){		
		// The force is the offset to PlayObject times -PlusPoint. For example, a bat at x=5 with
		// the player at x=2 and a factor of 0.1 gives (5-2)*-0.1 = -0.3, a push toward the player
		// that grows with distance.
		Xpoint = (this.transform.position.x - manager.PlayObject.transform.position.x) * -PlusPoint;
		Ypoint = (this.transform.position.y - manager.PlayObject.transform.position.y) * -PlusPoint;		
		this.GetComponent<Rigidbody> ().AddForce (Xpoint, Ypoint, 0);
		Bat.GetComponent<Animation> ().Play ("Gimmick_Bat_Play");		
	}

	public void OnTriggerEnter(Collider other){
		if (other.transform.tag == "ball") {			
			OnOff = true;			
		}
	}
}
