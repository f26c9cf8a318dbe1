/*
 * Start sets the fan's Power, trigger reach and particle look from its GameObject name.
 * Gimmick_FanTrigger then reports the ball entering, staying in or leaving the trigger, and the
 * matching method pushes the player object along this object's right axis. Enter and exit each
 * give a large kick and switch the fan sound on or off, while stay adds a small push every physics
 * step. A name that matches no branch keeps Power 30 and the trigger and particles as set in the
 * scene.
 */
using UnityEngine;

public class Gimmick_Fan : MonoBehaviour {

	public GameManager manager;
	private float Power = 30.0f;

	public GameObject FanEff;
	public GameObject FanPlan;
	public GameObject FanTrigger;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;

		// Lv1 fans are the weakest, with Power 10 and white particles. Every "_1" variant places
		// the trigger at x 1.85 with x scale 3, and every "_2" variant at x 2.4 with x scale 4,
		// giving a longer reach.
		if (this.transform.name == "GimmickFan_Lv1_1") {
			Power = 10;
			FanTrigger.transform.localPosition = new Vector3 (1.85f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (3, 1, 1);

			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (1.0f, 1.0f, 1.0f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 20;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 1.0f;
			// velocityOverLifetime is a module struct that writes through to the particle system,
			// so setting y on this local copy changes the live system.
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 8.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.03f;
		} else if (this.transform.name == "GimmickFan_Lv1_2") {
			Power = 15;
			FanTrigger.transform.localPosition = new Vector3 (2.4f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (4, 1, 1);

			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (1.0f, 1.0f, 1.0f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 20;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 1.2f;
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 8.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.03f;
		} else if (this.transform.name == "GimmickFan_Lv2_1") {
			Power = 30;
			FanTrigger.transform.localPosition = new Vector3 (1.85f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (3, 1, 1);

			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (0.0f, 0.7843137f, 0.7843137f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 15;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 0.6f;
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 12.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.06f;
		} else if (this.transform.name == "GimmickFan_Lv2_2") {
			Power = 30;
			FanTrigger.transform.localPosition = new Vector3 (2.4f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (4, 1, 1);
			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (0.0f, 0.7843137f, 0.7843137f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 20;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 0.8f;
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 12.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.06f;
		} else if (this.transform.name == "GimmickFan_Lv3_1") {
			Power = 50;
			FanTrigger.transform.localPosition = new Vector3 (1.85f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (3, 1, 1);

			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (1.0f, 0.6666667f, 0.0f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 18;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 0.6f;
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 14.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.06f;
		} else if (this.transform.name == "GimmickFan_Lv3_2") {
			Power = 50;
			FanTrigger.transform.localPosition = new Vector3 (2.4f, 0, 0);
			FanTrigger.transform.localScale = new Vector3 (4, 1, 1);

			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (1.0f, 0.6666667f, 0.0f, 0.0f));
			FanEff.GetComponent<ParticleSystem> ().maxParticles = 22;
			FanEff.GetComponent<ParticleSystem> ().startLifetime = 0.8f;
			ParticleSystem.VelocityOverLifetimeModule velocity = FanEff.GetComponent<ParticleSystem> ().velocityOverLifetime;
			velocity.y = 14.0f;
			FanEff.GetComponent<ParticleSystem> ().startSize = 0.06f;
		} else if (this.transform.name == "Gimmick_Wind") {
			Power = 80;
			FanEff.GetComponent<Renderer> ().material.SetColor("_EmisColor", new Color (0.0f, 1.0f, 0.3803922f, 0.0f));
		}
	}

	/// <summary>
	/// The per-step push is Power*0.001 for fans but Power*0.005 for wind. For example, a Lv3 fan
	/// at 50 gives 0.05 per step, while wind at 80 gives 0.4.
	/// </summary>
	public void FanStay(){
		if (this.transform.name != "Gimmick_Wind") {
			manager.PlayObject.GetComponent<Rigidbody> ().AddForce (this.transform.right * (Power * 0.001f));
		} else if (this.transform.name == "Gimmick_Wind") {
			manager.PlayObject.GetComponent<Rigidbody> ().AddForce (this.transform.right * (Power * 0.005f));
		}
	}

	/// <summary>
	/// The entry kick is Power*0.5, for example 5 for Lv1_1 and 25 for a Lv3 fan.
	/// </summary>
	public void FanEnter(){		
		manager.PlayObject.GetComponent<Rigidbody>().AddForce(this.transform.right * Power * 0.5f);
		manager.SoundSystemClass.FanEvent (true);
	}

	/// <summary>
	/// Exit pushes with the same size and direction as entry, so a ball crossing the trigger gets
	/// two equal kicks along the fan's right axis.
	/// </summary>
	public void FanExit(){		
		manager.PlayObject.GetComponent<Rigidbody>().AddForce(this.transform.right * Power * 0.5f);
		manager.SoundSystemClass.FanEvent (false);	
	}
}
