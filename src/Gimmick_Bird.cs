/*
 * The first time a shot is fired, a plane animation and fan particles start. Gimmick_BirdTrigger
 * calls this component to push the player object along FanTrigger's right axis. Enter and exit
 * each add Power*0.5 = 20, while each stay step adds only Power*0.001 = 0.04.
 */
using UnityEngine;

public class Gimmick_Bird : MonoBehaviour {

	public GameManager manager;
	private float Power = 40;	
	private bool onoff;
	public GameObject Plan;
	public GameObject FanTrigger;
	public GameObject FanEff;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;
		FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (1.0f, 0.5568627f, 0.0f, 0.0f));
	}
	
	// Update is called once per frame
	void Update () {
		// onoff latches, so the animation and particles start only once.
		if (onoff == false && GameManager.Instance.ShotOnOff == true) {
			onoff = true;
			if (Plan.GetComponent<Animation> () != null) {
				Plan.GetComponent<Animation> ().Play ();
			}
			FanEff.GetComponent<ParticleSystem> ().Play ();
		}
	}

	public void FanStay(){		
		manager.PlayObject.GetComponent<Rigidbody>().AddForce(FanTrigger.transform.right * (Power * 0.001f));		
	}

	public void FanEnter(){		
		manager.PlayObject.GetComponent<Rigidbody>().AddForce(FanTrigger.transform.right * Power * 0.5f);
		manager.SoundSystemClass.FanEvent (true);
	}

	public void FanExit(){		
		manager.PlayObject.GetComponent<Rigidbody>().AddForce(FanTrigger.transform.right * Power * 0.5f);
		manager.SoundSystemClass.FanEvent (false);	
	}
}
