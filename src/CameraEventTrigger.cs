/*
 * When a collider tagged "ball" first enters, this waits EventTime seconds and, unless
 * GameManager.GoalOnOff is set, raises GameManager.CameraEvent with MovePoint as the target x for
 * CameraSystem to glide toward.
 */
using UnityEngine;
using System.Collections;

public class CameraEventTrigger : MonoBehaviour
{
    public GameManager manager;
    public float EventTime = 1;
    public float MovePoint = 6;
    private bool TriggerCheck = false;

    void Start()
    {
        manager = GameManager.Instance;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "ball" && !TriggerCheck)
        {
            // Set first, so later contacts never schedule a second event.
            TriggerCheck = true;
            StartCoroutine(CameraEvent(EventTime));
        }
    }
    IEnumerator CameraEvent(float waitTime)
    {
        
        yield return new WaitForSeconds(waitTime);

        if (!GameManager.Instance.GoalOnOff)
        {
            GameManager.Instance.CameraEvent = true;
            GameManager.Instance.CamerEventPoint = MovePoint;
        }
    }
}
