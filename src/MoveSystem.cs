/*
 * Moves a physics object back and forth along x and y and spins it about z, with the pattern
 * picked by matching the GameObject's name. Start fetches GameManager, lets StartSetting fill
 * speeds, limits and flags for a known name, then shifts the limits by the start position so they
 * become world coordinates. Each physics step, unless GameManager's boom flag is set,
 * LeftRightPlay and UpDownPlay pick a signed speed and turn around at the limits, MoveObject
 * writes those speeds into the Rigidbody velocity, and TurnObject adds z torque. LeftRigntMove and
 * UpDownMove hand the chosen speeds from the play methods to MoveObject.
 */
using UnityEngine;

public class MoveSystem : MonoBehaviour
{
    public GameManager manager;

    /// <summary>
    /// UpDownOnOff enables the vertical pass. UpDown true means heading toward DownEnd (negative y)
    /// and false toward UpEnd. UpEnd and DownEnd start as offsets and become world y values in
    /// Start.
    /// </summary>
    public bool UpDownOnOff;
    public bool UpDown;
    public float UpEnd;
    public float DownEnd;

    /// <summary>
    /// LeftRight true means heading toward LeftEnd (negative x) and false toward RightEnd. The
    /// limits are offsets until Start adds the start x.
    /// </summary>
    public bool LeftRight;
    public float LeftEnd;
    public float RightEnd;

    public bool MoveOnOff = true;
    public float LeftRigntMove;
    public float LeftRigntMoveSpeed = 2.0f;

    public float UpDownMove;
    public float UpDownMoveSpeed = 2.0f;

    public bool LeftRightOnOff = true;

    /// <summary>
    /// SpeedCheck is the torque currently applied and SpeedStart its first value. TimeCheck is the
    /// number of seconds taken to ease from SpeedStart down to TurnSpeed.
    /// </summary>
    private float SpeedCheck;
    private float SpeedStart;
    public float TurnSpeed = 1.0f;
    public bool TurnOnOff;
    private float TimeCheck = 2.0f;

    /// <summary>
    /// LeftRignt multiplies the torque, so its sign picks the spin direction about z and its size
    /// scales it.
    /// </summary>
    public float LeftRignt = 1.0f;

    void StartSetting()
    {
        // Names are compared exactly and in order. An object whose name matches no branch keeps
        // its inspector values for every field. Limits written here are relative to where the
        // object starts.
        if (transform.name == "LeftRight_Lv1_1")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 1;
            LeftEnd = -2;
            RightEnd = 2;
        }
        else if (transform.name == "LeftRight_Lv1_1_Left")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 1;
            LeftEnd = -2;
            RightEnd = 2;
            // Variants that set LeftRight true start out heading toward LeftEnd instead of
            // RightEnd.
            LeftRight = true;
        }
        else if (transform.name == "LeftRight_Lv1_2")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 2;
            LeftEnd = -3;
            RightEnd = 3;
        }
        else if (transform.name == "LeftRight_Lv2_1")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 2;
            LeftEnd = -2;
            RightEnd = 2;
        }
        else if (transform.name == "LeftRight_Lv2_2_Left")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 2;
            LeftEnd = -2;
            RightEnd = 2;
            LeftRight = true;
        }
        else if (transform.name == "LeftRight_Lv3_0")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -2;
            RightEnd = 2;
        }
        else if (transform.name == "LeftRight_Lv3_0_Left")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -2;
            RightEnd = 2;
            LeftRight = true;
        }
        else if (transform.name == "LeftRight_Lv3_1")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -4;
            RightEnd = 4;
        }
        else if (transform.name == "LeftRight_Lv3_2_Left")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -4;
            RightEnd = 4;
            LeftRight = true;
        }
        else if (transform.name == "LeftRight_Lv3_3")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -5;
            RightEnd = 5;
        }
        else if (transform.name == "LeftRight_Lv4_3")
        {
            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 4;
            LeftEnd = -8;
            RightEnd = 8;
        }
        else if (transform.name == "UpDown_Lv1_1")
        {
            UpDownOnOff = true;
            UpDownMoveSpeed = 1.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "UpDown_Lv1_1_DownStart")
        {
            // DownStart variants set UpDown true, so the first move is downward.
            UpDown = true;
            UpDownOnOff = true;
            UpDownMoveSpeed = 1.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "UpDown_Lv2_1")
        {
            UpDownOnOff = true;
            UpDownMoveSpeed = 2.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "UpDown_Lv2_1_DownStart")
        {
            UpDown = true;
            UpDownOnOff = true;
            UpDownMoveSpeed = 2.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "UpDown_Lv2_2")
        {
            UpDownOnOff = true;
            UpDownMoveSpeed = 2.0f;
            UpEnd = 3.0f;
            DownEnd = -3.0f;
        }
        else if (transform.name == "UpDown_Lv3_0")
        {
            UpDownOnOff = true;
            UpDownMoveSpeed = 3.0f;
            UpEnd = 1.5f;
            DownEnd = -1.5f;
        }
        else if (transform.name == "UpDown_Lv2_2_DownStart")
        {
            UpDown = true;
            UpDownOnOff = true;
            UpDownMoveSpeed = 2.0f;
            UpEnd = 3.0f;
            DownEnd = -3.0f;
        }
        else if (transform.name == "UpLeftDownRight_Lv1_1")
        {
            // Both axes run at equal speed over equal spans, so they reach their ends together.
            // From the start point the object goes left and up for 2 s to (-2, +2). Both
            // directions then flip, and it returns through the start to (+2, -2), tracing one
            // diagonal line.
            LeftRight = true;
            UpDown = false;

            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 1;
            LeftEnd = -2;
            RightEnd = 2;

            UpDownOnOff = true;
            UpDownMoveSpeed = 1.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "DownLeftUpRight_Lv1_1")
        {
            // Same as the case above but with UpDown true, so the first leg goes left and down and
            // the line runs along the other diagonal.
            LeftRight = true;
            UpDown = true;

            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 1;
            LeftEnd = -2;
            RightEnd = 2;

            UpDownOnOff = true;
            UpDownMoveSpeed = 1.0f;
            UpEnd = 2.0f;
            DownEnd = -2.0f;
        }
        else if (transform.name == "TurnLeft_Lv1")
        {
            // TurnOnOff makes FixedUpdate call TurnObject. TurnSpeed is the final torque size
            // after the ease down from 40 times its value.
            TurnOnOff = true;
            TurnSpeed = 15;
            LeftRignt = 1;
            // Freezing all position axes and x and y rotation leaves spin about z as the only
            // motion the torque can cause.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        }
        else if (transform.name == "TurnRight_Lv1")
        {
            TurnOnOff = true;
            TurnSpeed = 15;
            LeftRignt = -1;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        }
        else if (transform.name == "TurnRight_Lv2")
        {
            TurnOnOff = true;
            TurnSpeed = 25;
            LeftRignt = -1;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        }
        else if (transform.name == "TurnLeft_Lv2")
        {
            TurnOnOff = true;
            TurnSpeed = 25;
            LeftRignt = 1;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        }
        else if (transform.name == "TurnRight_Lv0")
        {
            TurnOnOff = true;
            TurnSpeed = 2;
            LeftRignt = -1;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
        }
        else if (transform.name == "TurnLeft_Lv1_LeftRight_Lv3_2")
        {
            // These combined cases set no Rigidbody constraints, so the body slides between its
            // limits at speed 3 while it spins.
            MoveOnOff = true;
            TurnOnOff = true;
            TurnSpeed = 15;
            LeftRignt = 1;

            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -4;
            RightEnd = 4;
        }
        else if (transform.name == "TurnLeft_Lv1_LeftRight_Lv1_2_Left")
        {
            MoveOnOff = true;
            TurnOnOff = true;
            TurnSpeed = 15;
            LeftRignt = 1;

            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -2;
            RightEnd = 2;
            LeftRight = true;
        }
        else if (transform.name == "TurnLeft_Lv1_LeftRight_Lv1_2")
        {
            MoveOnOff = true;
            TurnOnOff = true;
            TurnSpeed = 15;
            LeftRignt = 1;

            LeftRightOnOff = true;
            LeftRigntMoveSpeed = 3;
            LeftEnd = -2;
            RightEnd = 2;
        }
    }

    void Start()
    {
        manager = GameManager.Instance;

        // StartSetting must run before the lines below, because it writes the relative limits that
        // they turn into world values.
        this.StartSetting();

        // Example: an object starting at x = 5 with LeftEnd -2 and RightEnd 2 patrols between 3
        // and 7. The shift is applied on both axes whether or not that axis is enabled.
        LeftEnd = LeftEnd + transform.position.x;
        RightEnd = RightEnd + transform.position.x;
        UpEnd = UpEnd + transform.position.y;
        DownEnd = DownEnd + transform.position.y;

        // With TurnSpeed 15 the spin starts at 600 and eases down. A TurnSpeed of 0 gives 0 here,
        // so TurnObject clamps at once and adds no torque.
        SpeedCheck = TurnSpeed * 40;
        SpeedStart = SpeedCheck;
    }

    void FixedUpdate()
    {
        // While BoomOnOff is true, all movement stops and velocity is zeroed every step. Torque
        // is no longer added, but any existing angular velocity is left as is.
        if (GameManager.Instance.BoomSystemClass.BoomOnOff == false)
        {
            // The play methods run before MoveObject, so the velocity written in this step already
            // uses any direction change made in it.
            if (LeftRightOnOff == true)
            {
                this.LeftRightPlay();
            }
            if (UpDownOnOff == true)
            {
                this.UpDownPlay();
            }
            // MoveOnOff defaults to true, so velocity is rewritten every step from LeftRigntMove
            // and UpDownMove. Those values stay 0 unless a left-right or up-down pass has set
            // them.
            if (MoveOnOff == true)
            {
                this.MoveObject();
            }
            if (TurnOnOff == true)
            {
                this.TurnObject();
            }
        }
        else if (GameManager.Instance.BoomSystemClass.BoomOnOff == true)
        {
            // Zeroing the velocity every step holds the body in place for as long as the flag is
            // set. Directions and limits are kept, so movement resumes from the stored state when
            // the flag clears.
            GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Spin eases linearly from SpeedStart to TurnSpeed over TimeCheck seconds. With a start of 600
    /// and TurnSpeed 15, it drops by 292.5 per second and reaches 15 after 2 s. Any undershoot is
    /// clamped on the next step.
    /// </summary>
    void TurnObject()
    {
        if (TurnSpeed < SpeedCheck)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed time step, so the drop per second is
            // (SpeedStart - TurnSpeed) / TimeCheck regardless of frame rate.
            SpeedCheck = SpeedCheck - (SpeedStart - TurnSpeed) / TimeCheck * Time.deltaTime;
        }
        else if (TurnSpeed >= SpeedCheck)
        {
            // Once SpeedCheck reaches or passes TurnSpeed it is pinned there. This also covers a
            // negative TurnSpeed, whose start value lies below it.
            SpeedCheck = TurnSpeed;
        }
        // Torque is added every physics step, so it builds up angular velocity limited only by the
        // Rigidbody's drag and max angular velocity. LeftRignt of 1 or -1 sets the direction.
        this.GetComponent<Rigidbody>().AddTorque(0, 0, SpeedCheck * LeftRignt);
    }

    void MoveObject()
    {
        // Velocity is set outright, not added, so bounces or pushes from collisions are
        // overwritten each step and z motion is always zero.
        this.GetComponent<Rigidbody>().velocity = new Vector3(LeftRigntMove, UpDownMove, 0);
    }

    void LeftRightPlay()
    {
        // Direction comes only from the flag. The speed is always LeftRigntMoveSpeed, negated when
        // heading left.
        if (LeftRight == true)
        {
            if (LeftRigntMove != -LeftRigntMoveSpeed)
            {
                LeftRigntMove = -LeftRigntMoveSpeed;
            }
        }
        else if (LeftRight == false)
        {
            if (LeftRigntMove != LeftRigntMoveSpeed)
            {
                LeftRigntMove = LeftRigntMoveSpeed;
            }
        }

        // At a limit, the object is snapped onto the edge and its direction flips, so an overshoot
        // within one step never carries past the end.
        if (transform.position.x <= LeftEnd)
        {
            transform.position = new Vector3(LeftEnd, transform.position.y, transform.position.z);
            LeftRight = false;
        }
        else if (transform.position.x >= RightEnd)
        {
            transform.position = new Vector3(RightEnd, transform.position.y, transform.position.z);
            LeftRight = true;
        }
    }

    void UpDownPlay()
    {
        // UpDown true gives a negative y speed and false a positive one, both of size
        // UpDownMoveSpeed.
        if (UpDown == true)
        {
            if (UpDownMove != -UpDownMoveSpeed)
            {
                UpDownMove = -UpDownMoveSpeed;
            }
        }
        else if (UpDown == false)
        {
            if (UpDownMove != UpDownMoveSpeed)
            {
                UpDownMove = UpDownMoveSpeed;
            }
        }

        // Same clamp-and-reverse as the x axis. Here the direction is set before the check, so the
        // flip takes effect on the next step.
        if (transform.position.y <= DownEnd)
        {
            transform.position = new Vector3(transform.position.x, DownEnd, transform.position.z);
            UpDown = false;
        }
        else if (transform.position.y >= UpEnd)
        {
            transform.position = new Vector3(transform.position.x, UpEnd, transform.position.z);
            UpDown = true;
        }
    }
}
