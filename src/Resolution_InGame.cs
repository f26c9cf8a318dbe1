/*
 * Adjusts in-game UI placement, camera size and the fade image to the device screen once, in
 * Start. Only the exact pixel sizes listed in Start are matched, each routed to a layout method
 * named after its aspect ratio; any other size leaves the scene as authored. The layout methods
 * write fixed local positions into the assigned UI objects, so every field a chosen method uses
 * must be set in the inspector.
 */
using UnityEngine;

public class Resolution_InGame : MonoBehaviour
{
    public GameObject UI_Button;
    public GameObject UI_Jump_Group;
    public GameObject UI_Stage;
    public GameObject Button_ItemBoom;
    public GameObject FaidInOutImage;
    public GameObject Button_ReCamera;
    public GameObject[] CutImage;

    // Use this for initialization
    void Start()
    {
        
        // Matching is by exact equality in landscape order, so 2436 x 1125 is handled but 1125 x
        // 2436, or a window of 2437 x 1125, falls through every branch.
        if (Screen.width == 5000 && Screen.height == 3000)
        {
            Camera.main.orthographic = true;
            Camera.main.orthographicSize = 6;
        }

        // 폰 
        //9:19.5
        else if (Screen.width == 2688 && Screen.height == 1242)
        {
            // 2688/1242 and 2436/1125 are both about 2.17, which is 19.5/9.
            Resolution_9X19_5();
        }
        else if (Screen.width == 2436 && Screen.height == 1125)
        {
            Resolution_9X19_5();
        }
        //9:18.5
        else if (Screen.width == 2960 && Screen.height == 1440)
        {
            // 2960/1440 is about 2.06, or 18.5/9; 2880/1440 below is exactly 2.
            Resolution_9X18_5();
        }
        //9:18
        else if (Screen.width == 2880 && Screen.height == 1440)
        {
            Resolution_9X18();
        }
        //9:16
        else if (Screen.width == 1920 && Screen.height == 1080)
        {
            // 1920/1080 and 2560/1440 both reduce to 16:9.
            Resolution_9X16();
        }
        else if (Screen.width == 2560 && Screen.height == 1440)
        {
            Resolution_9X16();
        }
        //3:5
        else if (Screen.width == 800 && Screen.height == 480)
        {
            // 800/480 and 1280/768 both reduce to 5:3.
            Resolution_3X5();
        }
        else if (Screen.width == 1280 && Screen.height == 768)
        {
            Resolution_3X5();
        }

        //탭 

        //10:16
        else if (Screen.width == 1920 && Screen.height == 1200)
        {
            // 1920/1200 and 2560/1600 both reduce to 16:10.
            Resolution_10X16();
        }
        else if(Screen.width == 2560 && Screen.height == 1600)
        {
            Resolution_10X16();
        }
        //2:3
        else if (Screen.width == 960 && Screen.height == 640)
        {
            Resolution_2X3();
        }
      
        //3:4
        else if (Screen.width == 2732 && Screen.height == 2048)
        {
            // 2732/2048 is about 1.33, and 2048/1536 is exactly 4/3.
            Resolution_3X4();
        }
        
        else if (Screen.width == 2048 && Screen.height == 1536)
        {
            Resolution_3X4();
        }
        



    }

#region 각 해상도 기기별 위치 조정

    /// <summary>
    /// The taller phone layouts switch the main camera to orthographic with size 4.5, which sets
    /// half the visible height in world units.
    /// </summary>
    public void Resolution_9X19_5()
    {
        UI_Button.transform.localPosition = new Vector3(-1.4f, -0.5f, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(6, 4.87f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 4.85f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-11.8f, -1.12f ,0);
        Button_ReCamera.transform.localPosition = new Vector3(1.96f, -1.29f, 0);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;
        // Only the y scale is replaced, keeping the authored x and z.
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    public void Resolution_9X18_5()
    {
        UI_Button.transform.localPosition = new Vector3(-1.4f, -0.5f, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(6, 4.87f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 4.85f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-11.8f, -1.12f, 0);
        Button_ReCamera.transform.localPosition = new Vector3(2.2f, -1.35f, 0);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 13, FaidInOutImage.transform.localScale.z);
    }
    /// <summary>
    /// Unlike the 19.5 and 18.5 layouts, this one and Resolution_9X16 leave the camera as authored
    /// and only move the UI and rescale the fade image.
    /// </summary>
    public void Resolution_9X18()
    {
        UI_Button.transform.localPosition = new Vector3(-1.5f, 0, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(6.26f, 5.35f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 5.35f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-11.9f, -1.51f, 0);
        Button_ReCamera.transform.localPosition = new Vector3(2.47f, -1.72f, 0);
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    public void Resolution_9X16()
    {
        UI_Button.transform.localPosition = new Vector3(-0.5f, 0, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(4.93f, 5.35f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 5.35f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-10.56f, -1.43f, 0);
        Button_ReCamera.transform.localPosition = new Vector3(1.1f, -1.72f, 0);
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    /// <summary>
    /// Only the fade image's y scale changes; the UI keeps its authored positions.
    /// </summary>
    public void Resolution_3X5()
    {
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    public void Resolution_10X16()
    {
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    /// <summary>
    /// Button_ReCamera is not moved in this layout.
    /// </summary>
    public void Resolution_2X3()
    {
        UI_Button.transform.localPosition = new Vector3(0.69f, 0, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(3.8f, 5.35f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 5.35f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-9.6f, -1.43f, 0);
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12, FaidInOutImage.transform.localScale.z);
    }
    /// <summary>
    /// Needs CutImage to hold at least two objects with a MeshRenderer; enabling them shows both
    /// images, and camera size 6 matches the 5000 x 3000 case in Start.
    /// </summary>
    public void Resolution_3X4()
    {
        CutImage[0].GetComponent<MeshRenderer>().enabled = true;
        CutImage[1].GetComponent<MeshRenderer>().enabled = true;
        UI_Button.transform.localPosition = new Vector3(0.66f, 0.53f, 0);
        UI_Jump_Group.transform.localPosition = new Vector3(3.52f, 5.89f, 0);
        UI_Stage.transform.localPosition = new Vector3(-0.15f, 5.88f, 0);
        Button_ItemBoom.transform.localPosition = new Vector3(-9.63f, -1.43f, 0);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 6;
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.6f, FaidInOutImage.transform.localScale.z);
    }


    #endregion

}
