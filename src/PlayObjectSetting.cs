/*
 * Lets this object react to hits and to leaving the screen, working through shared state on
 * GameManager. Start registers the component there and copies the "_EmisColor" of the first
 * ImagePlan material to the touch effect. While ShotOnOff holds, each new collision moves and
 * plays the touch effect, sets the shot lock time and plays a sound chosen by the other object's
 * tag. Staying in contact while GameOver is 1 calls ShotLockOn. Visibility callbacks flip
 * CameraOut and notify the camera-out system, and the two Boom methods grey out or stop the
 * ImagePlan pieces.
 */
using UnityEngine;

public class PlayObjectSetting : MonoBehaviour
{
    public GameManager manager;
    public GameObject[] ImagePlan;

    void Start()
    {
        manager = GameManager.Instance;
        GameManager.Instance.PlayObjectSettingClass = this;

        // ImagePlan must hold at least one element with a MeshRenderer.
        GameManager.Instance.PlayObjectColor = ImagePlan[0].GetComponent<MeshRenderer>().material.GetColor("_EmisColor");
        GameManager.Instance.TouchEffColar.GetComponent<Renderer>().material.SetColor("_EmisColor", GameManager.Instance.PlayObjectColor);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (GameManager.Instance.ShotOnOff == true)
        {
            // Only the first contact point is used.
            Vector3 collisionpoint = collision.contacts[0].point;

            GameManager.Instance.TouchEff.Play();
            // The effect keeps its own z, so only x and y follow the contact.
            GameManager.Instance.TouchEff.transform.position = new Vector3(collisionpoint.x, collisionpoint.y, GameManager.Instance.TouchEff.transform.position.z);

            // 1.5 s is the lock time for every tag except Land, which shortens it to 0.05.
            GameManager.Instance.ShotLockOnTime = 1.5f;

            if (collision.gameObject.tag == "Land")
            {
                GameManager.Instance.ShotLockOnTime = 0.05f;
                GameManager.Instance.SoundSystemClass.Crash_LandSoundEvent();
            }
            else if (collision.gameObject.tag == "NormalBox")
            {
                GameManager.Instance.SoundSystemClass.Crash_NormalBoxSoundEvent();
            }
            else if (collision.gameObject.tag == "Pipe")
            {
                GameManager.Instance.SoundSystemClass.Crash_PipeSoundEvent();
            }
            else if (collision.gameObject.tag == "Can")
            {
                GameManager.Instance.SoundSystemClass.Crash_TrashCanSoundEvent();
            }
            else if (collision.gameObject.tag == "RubberBox")
            {
                GameManager.Instance.SoundSystemClass.Crash_RubberBoxEvent();
            }
            else if (collision.gameObject.tag == "Circle")
            {
                GameManager.Instance.SoundSystemClass.Crash_CircleSoundEvent();
            }
            else if (collision.gameObject.tag == "Wall")
            {
            }
            else
            {
                // Any tag not listed above, including an untagged object, gets the generic crash
                // sound. Wall is matched above only so that it stays silent.
                GameManager.Instance.SoundSystemClass.CrashSoundEvent();
            }
        }
    }

    void OnCollisionStay(Collision collision)
    {
        // OnCollisionStay runs every physics step during contact, so ShotLockOn is called
        // repeatedly, not just once.
        if (GameManager.Instance.ShotOnOff == true && GameManager.Instance.GameOver == 1)
        {
            GameManager.Instance.ShotLockClass.ShotLockOn();
        }
    }

    void OnBecameInvisible()
    {
        // These callbacks need a Renderer on this GameObject. They fire when it stops or starts
        // being seen by any camera.
        GameManager.Instance.CameraOut = true;
        GameManager.Instance.CameraOutSystemClass.CameraOutOn();
    }

    void OnBecameVisible()
    {
        GameManager.Instance.CameraOut = false;
        GameManager.Instance.CameraOutSystemClass.CameraOutOut();
    }

    public void Boom_PlayObjectPlanChange()
    {
        for (int m = 0; m <= (ImagePlan.Length - 1); ++m)
        {
            // Every piece gets the same fixed grey emission.
            ImagePlan[m].GetComponent<Renderer>().material.SetColor("_EmisColor", new Color(0.3f, 0.3f, 0.3f, 1.0f));
        }
    }

    public void Boom_PlayObjectAniStop()
    {
        for (int m = 0; m <= (ImagePlan.Length - 1); ++m)
        {
            if (ImagePlan[m].GetComponent<Animation>() != null)
            {
                ImagePlan[m].GetComponent<Animation>().Stop();
            }
        }
    }
}
