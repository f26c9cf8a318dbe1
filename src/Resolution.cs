/*
 * Fits the main page and the shop page to a set of exact screen sizes when each object wakes. Both
 * classes compare Screen.width and Screen.height with the same list of pixel pairs and call one
 * layout method per aspect ratio. The layout methods rescale the page root and stretch
 * FaidInOutImage vertically. For some ratios they switch the main camera to orthographic with a
 * fixed size, and for 4:3 they show the two CutImage pieces. A size not in the list, including the
 * same device reported in portrait, matches nothing and leaves the scene as built.
 */
using UnityEngine;

public class Resolution_MainPage : MonoBehaviour
{
    /// <summary>
    /// CutImage needs two elements with MeshRenderers and is used only by the 4:3 layout.
    /// </summary>
    public GameObject MapePage_Object;
    public GameObject Button_Shop;
    public GameObject Button_Option;
    public GameObject FaidInOutImage;
    public GameObject[] CutImage;

    void Awake()
    {
        // Matching is exact on both numbers, so a window one pixel off, or with width and height
        // swapped, gets no layout. Awake runs before any Start, so the layout is in place before
        // other components start.
        if (Screen.width == 2436 && Screen.height == 1125) ///19.5:9
        {
            this.Resolution_9X19_5();
        }
        else if (Screen.width == 2688 && Screen.height == 1242) ///19.5:9
        {
            this.Resolution_9X19_5();
        }
        else if (Screen.width == 2960 && Screen.height == 1440) ///18.5:9
        {
            this.Resolution_9X18_5();
        }
        else if (Screen.width == 2880 && Screen.height == 1440)///18:9
        {
            this.Resolution_9X18();
        }
        else if (Screen.width == 1920 && Screen.height == 1080)///16:9
        {
            this.Resolution_9X16();
        }
        else if (Screen.width == 2560 && Screen.height == 1440)///16:9
        {
            this.Resolution_9X16();
        }
        else if (Screen.width == 800 && Screen.height == 480)///5:3
        {
            this.Resolution_3X5();
        }
        else if (Screen.width == 1280 && Screen.height == 768)///5:3
        {
            this.Resolution_3X5();
        }
        else if (Screen.width == 1920 && Screen.height == 1200)///16:10
        {
            this.Resolution_10X16();
        }
        else if (Screen.width == 2560 && Screen.height == 1600)///16:10
        {
            this.Resolution_10X16();
        }
        else if (Screen.width == 960 && Screen.height == 640)///3:2
        {
            this.Resolution_2X3();
        }
        else if (Screen.width == 2732 && Screen.height == 2048)///4:3
        {
            this.Resolution_3X4();
        }
        else if (Screen.width == 2048 && Screen.height == 1536)///4:3
        {
            this.Resolution_3X4();
        }
    }

    /// <summary>
    /// An orthographic size of 4.5 shows 9 world units of height. The width shown follows from the
    /// screen's aspect ratio.
    /// </summary>
    public void Resolution_9X19_5() ///2436 * 1125
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;

        // Only the y scale changes; x and z are read back from the current scale.
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);

        // The buttons move in x and y only and keep their z. Shop goes left of centre and Option
        // right.
        Button_Shop.transform.localPosition = new Vector3(-7.04f, -2.54f, Button_Shop.transform.localPosition.z);
        Button_Option.transform.localPosition = new Vector3(7.75f, -2.54f, Button_Option.transform.localPosition.z);
    }

    public void Resolution_9X18_5() ///2960 * 1440
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 13.0f, FaidInOutImage.transform.localScale.z);

        Button_Shop.transform.localPosition = new Vector3(-7.72f, -2.54f, Button_Shop.transform.localPosition.z);
        Button_Option.transform.localPosition = new Vector3(8.00f, -2.54f, Button_Option.transform.localPosition.z);
    }

    /// <summary>
    /// Unlike the 19.5:9 and 18.5:9 layouts, this one leaves the camera as set in the scene and
    /// enlarges the page to 1.1.
    /// </summary>
    public void Resolution_9X18() ///18:9
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);

        Button_Shop.transform.localPosition = new Vector3(-7.38f, -2.54f, Button_Shop.transform.localPosition.z);
        Button_Option.transform.localPosition = new Vector3(7.38f, -2.54f, Button_Option.transform.localPosition.z);
    }

    public void Resolution_9X16() ///16:9
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);

        Button_Shop.transform.localPosition = new Vector3(-6.63f, -2.54f, Button_Shop.transform.localPosition.z);
        Button_Option.transform.localPosition = new Vector3(7.05f, -2.54f, Button_Option.transform.localPosition.z);
    }

    /// <summary>
    /// The 5:3, 16:10 and 3:2 layouts move no buttons, so the buttons keep their scene positions.
    /// </summary>
    public void Resolution_3X5()//(800.0f / 480.0f)///5:3
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_10X16()///16:10
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    /// <summary>
    /// 3:2 shrinks the page to 0.95 instead of enlarging it.
    /// </summary>
    public void Resolution_2X3()///3:2
    {
        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(0.95f, 0.95f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_3X4()
    {
        // Only the 4:3 layout turns these renderers on, and no method here turns them off.
        CutImage[0].GetComponent<MeshRenderer>().enabled = true;
        CutImage[1].GetComponent<MeshRenderer>().enabled = true;

        ///MapePage///
        MapePage_Object.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        Camera.main.orthographic = true;
        // Size 6 shows 12 world units of height, more than the 9 of the wide layouts.
        Camera.main.orthographicSize = 6;

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.6f, FaidInOutImage.transform.localScale.z);
    }
}

public class Resolution_ShopPage : MonoBehaviour
{
    /// <summary>
    /// Shop counterpart of the class above, with the same size table but no buttons to move.
    /// </summary>
    public GameObject ShopPage_Object;
    public GameObject FaidInOutImage;
    public GameObject[] CutImage;

    void Awake()
    {
        // Same pixel pairs and the same fall-through as the main page.
        if (Screen.width == 2436 && Screen.height == 1125) ///19.5:9
        {
            this.Resolution_9X19_5();
        }
        else if (Screen.width == 2688 && Screen.height == 1242) ///19.5:9
        {
            this.Resolution_9X19_5();
        }
        else if (Screen.width == 2960 && Screen.height == 1440) ///18.5:9
        {
            this.Resolution_9X18_5();
        }
        else if (Screen.width == 2880 && Screen.height == 1440)///18:9
        {
            this.Resolution_9X18();
        }
        else if (Screen.width == 1920 && Screen.height == 1080)///16:9
        {
            this.Resolution_9X16();
        }
        else if (Screen.width == 2560 && Screen.height == 1440)///16:9
        {
            this.Resolution_9X16();
        }
        else if (Screen.width == 800 && Screen.height == 480)///5:3
        {
            this.Resolution_3X5();
        }
        else if (Screen.width == 1280 && Screen.height == 768)///5:3
        {
            this.Resolution_3X5();
        }
        else if (Screen.width == 1920 && Screen.height == 1200)///16:10
        {
            this.Resolution_10X16();
        }
        else if (Screen.width == 2560 && Screen.height == 1600)///16:10
        {
            this.Resolution_10X16();
        }
        else if (Screen.width == 960 && Screen.height == 640)///3:2
        {
            this.Resolution_2X3();
        }
        else if (Screen.width == 2732 && Screen.height == 2048)///4:3
        {
            this.Resolution_3X4();
        }
        else if (Screen.width == 2048 && Screen.height == 1536)///4:3
        {
            this.Resolution_3X4();
        }
    }

    /// <summary>
    /// The shop page is scaled to 0.9 for every ratio except 4:3, where it stays at 1.0. The ratios
    /// differ only in their camera and FaidInOutImage settings.
    /// </summary>
    public void Resolution_9X19_5() ///2436 * 1125
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_9X18_5() ///2960 * 1440
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 4.5f;

        // As on the main page, 18.5:9 stretches FaidInOutImage to 13 rather than 12.
        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 13.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_9X18()///18:9
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_9X16() ///16:9
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_3X5()//(800.0f / 480.0f)///5:3
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_10X16()///16:10
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_2X3()///3:2
    {
        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.0f, FaidInOutImage.transform.localScale.z);
    }

    public void Resolution_3X4()
    {
        // As on the main page, these two pieces appear only for 4:3, and CutImage must hold at
        // least two elements.
        CutImage[0].GetComponent<MeshRenderer>().enabled = true;
        CutImage[1].GetComponent<MeshRenderer>().enabled = true;

        ///ShopPage///
        ShopPage_Object.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        Camera.main.orthographic = true;
        Camera.main.orthographicSize = 6;

        FaidInOutImage.transform.localScale = new Vector3(FaidInOutImage.transform.localScale.x, 12.6f, FaidInOutImage.transform.localScale.z);
    }
}
