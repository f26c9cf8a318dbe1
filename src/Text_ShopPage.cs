/*
 * Fills in the shop page's five fixed labels from TextManager's shared string list when the page
 * starts. Start does this only if the TextManager instance exists. It first copies the instance's
 * font and material, because TextStartSetting applies them to every label. Each label gets its
 * string index (148 to 152), scale and local position through TextStartSetting.
 */
using UnityEngine;

public class Text_ShopPage : MonoBehaviour {
    public TextManager TextManagerClass;

    public Font MainFont;
    public Material MainMaterial;

    public GameObject ShopTitleText;
    public GameObject ShopUIText_Package;
    public GameObject ShopUIText_Item;
    public GameObject ShopUIText_Way;
    public GameObject ShopUIText_Costume;

    void Start () {
        // Without the instance nothing is set, and the label methods below need TextManagerClass
        // to be assigned.
        if(TextManager.TextManagerClass)
        {
            TextManagerClass = TextManager.TextManagerClass;
            MainFont = TextManagerClass.MainFont;
            MainMaterial = TextManagerClass.MainMaterial;

            ShopTitle();
            ShopUI_Package();
            ShopUI_Item();
            ShopUI_Way();
            ShopUI_Costume();
        }
    }

    public void ShopTitle()
    {
        if(TextManagerClass.LanguageSetting == 1)
        {
            // Only the title is moved, to local (1.25, 5.23); the other labels sit at their
            // parent's origin.
            TextStartSetting(148, ShopTitleText, 0.055f, 0.055f, 1.25f, 5.23f);
        }
        else
        {
            TextStartSetting(148, ShopTitleText, 0.055f, 0.055f, 1.25f, 5.23f);
        }
    }

    public void ShopUI_Package()
    {
        if(TextManagerClass.LanguageSetting == 1)
        {
            TextStartSetting(149, ShopUIText_Package, 0.05f, 0.05f, 0.0f, 0.0f);
        }
        else
        {
            TextStartSetting(149, ShopUIText_Package, 0.05f, 0.05f, 0.0f, 0.0f);
        }
    }

    public void ShopUI_Item()
    {
        if(TextManagerClass.LanguageSetting == 1)
        {
            TextStartSetting(150, ShopUIText_Item, 0.05f, 0.05f, 0.0f, 0.0f);
        }
        else
        {
            TextStartSetting(150, ShopUIText_Item, 0.05f, 0.05f, 0.0f, 0.0f);
        }
    }

    public void ShopUI_Way()
    {
        if(TextManagerClass.LanguageSetting == 1)
        {
            TextStartSetting(151, ShopUIText_Way, 0.05f, 0.05f, 0.0f, 0.0f);
        }
        else
        {
            TextStartSetting(151, ShopUIText_Way, 0.05f, 0.05f, 0.0f, 0.0f);
        }
    }

    public void ShopUI_Costume()
    {
        if(TextManagerClass.LanguageSetting == 1)
        {
            TextStartSetting(152, ShopUIText_Costume, 0.05f, 0.05f, 0.0f, 0.0f);
        }
        else
        {
            TextStartSetting(152, ShopUIText_Costume, 0.05f, 0.05f, 0.0f, 0.0f);
        }
    }

    /// <summary>
    /// Changes only x and y of the local position and scale, keeping each object's existing z
    /// values. The object needs both a TextMesh and a Renderer.
    /// </summary>
    public void TextStartSetting(int TextNumber, GameObject Object, float ScaleSettingX, float ScaleSettingY, float Pointx, float Pointy)
    {
        //Text
        Object.GetComponent<TextMesh>().text = TextManagerClass.stringlist[TextNumber];

        //TextPoint
        Object.transform.localPosition = new Vector3(Pointx, Pointy, Object.transform.localPosition.z);

        //TextScale
        Object.transform.localScale = new Vector3(ScaleSettingX, ScaleSettingY, Object.transform.localScale.z);

        //Font
        Object.GetComponent<TextMesh>().font = MainFont;
        // The renderer's material is set along with the font, so the mesh is drawn with the
        // material that belongs to MainFont.
        Object.GetComponent<Renderer>().material = MainMaterial;
    }
}
