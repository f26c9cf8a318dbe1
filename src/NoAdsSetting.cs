/*
 * Shows the no-ads button as active (On material, collider enabled) only while PlayerPrefs ShowAd
 * is 0, and switches it off when InAppSystem reports the no-ads purchase.
 */
using UnityEngine;

public class NoAdsSetting : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null until this object has started.
    /// </summary>
    public static NoAdsSetting NoAdsSettingClass;
    public Material On;
    public Material Off;
    public GameObject NoAdsEventObject;

    public GameObject Effsetting;
    void Start()
    {
        NoAdsSettingClass = this;

        if (PlayerPrefs.GetInt("ShowAd") == 0)
        {
            GetComponent<MeshRenderer>().material = On;
            GetComponent<Collider>().enabled = true;
        }
        else
        {
            GetComponent<MeshRenderer>().material = Off;
            GetComponent<Collider>().enabled = false;
        }
    }

    public void NoAdsEvent()
    {
        PlayerPrefs.SetInt("ShowAd", 1);
        GetComponent<MeshRenderer>().material = Off;
        GetComponent<Collider>().enabled = false;
    }
    public void NoAdsGetEvent()
    {
        // The effect is parented to this object and placed at its origin.
        Effsetting = Instantiate(NoAdsEventObject, transform.position, transform.rotation);
        Effsetting.transform.parent = gameObject.transform;
        Effsetting.transform.localPosition = new Vector3(0, 0, 0);
    }
}
