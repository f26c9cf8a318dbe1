/*
 * Moves GameManager.CameraObject each frame to follow GameManager.PlayObject while
 * GameManager.GoalOnOff is false. A pending CameraEvent replaces horizontal following: the camera
 * x eases toward CamerEventPoint until it is within 0.05, then the flag is cleared. Otherwise
 * CameraMode 1, 2 or 3 picks a band for the player's x offset from this object, and
 * CameraUpDownMode 1 adds a vertical band. Each band is kept by snapping the camera to the band
 * edge, and these snaps are skipped while GoalPipeCheck is not 0.
 */
using UnityEngine;
using System.Collections;

public class CameraSystem : MonoBehaviour
{
    public GameManager manager;
    public int EventCheck = 0;
    /// <summary>
    /// Latches true once the player first leaves the dead zone in mode 1 or 2; no code here sets it
    /// back to false.
    /// </summary>
    public bool MoveOnOff = false;
    private float PlusPoint = 1;
    void Start()
    {
        manager = GameManager.Instance;
    }
    /// <summary>
    /// Places the camera so the player sits pointx to its right (a negative pointx puts the player
    /// to its left), keeping y and z.
    /// </summary>
    private void CameraMove(float pointx)
    {
        if (GameManager.Instance.GoalPipeCheck == 0)
        {
            GameManager.Instance.CameraObject.transform.position = new Vector3(GameManager.Instance.PlayObject.transform.position.x - pointx,
              GameManager.Instance.CameraObject.transform.position.y, GameManager.Instance.CameraObject.transform.position.z);
        }
    }
    private void CameraMoveSystem(int mode)
    {
        switch (mode)
        {
            case 1:
                if (!MoveOnOff)
                {
                    // Before the latch, the camera stays put however far left the player goes.
                    if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x > GameManager.Instance.CamerRightPoint)
                    {
                        MoveOnOff = true;
                    }

                }
                else if (MoveOnOff)
                {
                    // After latching, the offset is clamped to [CamerRightPoint - 1.5,
                    // CamerRightPoint]; for example, with CamerRightPoint 3, an offset of 3.4 is
                    // snapped to 3 and an offset of 1.2 to 1.5.
                    if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x > GameManager.Instance.CamerRightPoint)
                    {
                        CameraMove(GameManager.Instance.CamerRightPoint);
                    }
                    else if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x < GameManager.Instance.CamerRightPoint - 1.5f)
                    {
                        CameraMove(GameManager.Instance.CamerRightPoint - 1.5f);
                    }
                }
                break;
            case 2:
                if (!MoveOnOff)
                {
                    if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x < -GameManager.Instance.CamerLeftPoint)
                    {
                        MoveOnOff = true;
                    }

                }
                else if (MoveOnOff)
                {
                    // Mirror of mode 1: the offset is held in [-CamerLeftPoint, -CamerLeftPoint +
                    // 1.5].
                    if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x < -GameManager.Instance.CamerLeftPoint)
                    {
                        CameraMove(-GameManager.Instance.CamerLeftPoint);
                    }
                    else if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x > -GameManager.Instance.CamerLeftPoint + 1.5f)
                    {
                        CameraMove(-GameManager.Instance.CamerLeftPoint + 1.5f);
                    }
                }
                break;
            case 3:
                // No latch here: the offset is always held within [-1, 1].
                if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x > 1)
                {
                    CameraMove(1);
                }
                else if (GameManager.Instance.PlayObject.transform.position.x - this.transform.position.x < -1)
                {
                    CameraMove(-1);
                }
                break;
        }
    }
    private void CameraEventMoveSystem(float Pointx)
    {

        // Lerp with t = deltaTime * 8 covers that share of the remaining gap each frame, about 13%
        // at 60 fps, so the motion slows as it nears Pointx; unlike CameraMove it does not check
        // GoalPipeCheck.
        GameManager.Instance.CameraObject.transform.position =
            new Vector3(Mathf.Lerp(this.transform.position.x, Pointx, Time.deltaTime * 8),
            GameManager.Instance.CameraObject.transform.position.y, GameManager.Instance.CameraObject.transform.position.z);
        // The event ends only when x is strictly within 0.05 of Pointx.
        if (Pointx + 0.05f > this.transform.position.x)
        {
            if (Pointx - 0.05f < this.transform.position.x)
            {
                GameManager.Instance.CameraEvent = false;
            }
        }

    }
    private void CameraMoveUpDown(float pointY)
    {
        if (GameManager.Instance.GoalPipeCheck == 0)
        {
            GameManager.Instance.CameraObject.transform.position = new Vector3(GameManager.Instance.CameraObject.transform.position.x,
            GameManager.Instance.PlayObject.transform.position.y - pointY, GameManager.Instance.CameraObject.transform.position.z);
        }
    }
    private void CameraMoveUpDownSystem()
    {
        // Keeps the player's vertical offset within [-CamerDownPoint, CamerUpPoint]; passing
        // -CamerDownPoint sets the camera y to player y + CamerDownPoint.
        if (GameManager.Instance.PlayObject.transform.position.y - this.transform.position.y > GameManager.Instance.CamerUpPoint)
        {
            CameraMoveUpDown(GameManager.Instance.CamerUpPoint);
        }
        else if (GameManager.Instance.PlayObject.transform.position.y - this.transform.position.y < -GameManager.Instance.CamerDownPoint)
        {
            CameraMoveUpDown(-GameManager.Instance.CamerDownPoint);
        }
    }
    void Update()
    {

        if (!GameManager.Instance.GoalOnOff)
        {
            if (GameManager.Instance.CameraEvent)
            {
                CameraEventMoveSystem(GameManager.Instance.CamerEventPoint);
            }
            else if (!GameManager.Instance.CameraEvent && GameManager.Instance.CameraMode > 0)
            {
                CameraMoveSystem(GameManager.Instance.CameraMode);
            }
            if (GameManager.Instance.CameraUpDownMode == 1)
            {
                CameraMoveUpDownSystem();
            }
        }
    }

    /// <summary>
    /// Runs only when started with StartCoroutine; it sets EventCheck to 3 after waitTime seconds.
    /// </summary>
    IEnumerator TimeCheck(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        EventCheck = 3;
    }


}
