/*
 * Spins its Rigidbody about z with torque that eases linearly from 20 times TurnSpeed down to
 * TurnSpeed over TimeCheck seconds, then holds. LeftRignt sets direction and scale. With TurnSpeed
 * 1, the torque starts at 20 and drops 9.5 per second.
 */
using UnityEngine;

public class Turnbox : MonoBehaviour
{
    private float SpeedCheck;
    private float SpeedStart;
    public float TurnSpeed = 1.0f;
    private float TimeCheck = 2.0f;
    public float LeftRignt = 1.0f;

    void Start()
    {
        SpeedCheck = TurnSpeed * 20;
        SpeedStart = SpeedCheck;
    }

    void FixedUpdate()
    {
        if (TurnSpeed < SpeedCheck)
        {
            SpeedCheck = SpeedCheck - (SpeedStart - TurnSpeed) / TimeCheck * Time.deltaTime;
        }
        else if (TurnSpeed >= SpeedCheck)
        {
            SpeedCheck = TurnSpeed;
        }
        this.GetComponent<Rigidbody>().AddTorque(0, 0, SpeedCheck * LeftRignt);
    }
}
