/*
 * Hides this object's renderer and disables its collider when it starts.
 */
using UnityEngine;

public class ReShopSetting : MonoBehaviour
{
    void Start()
    {
        GetComponent<Renderer>().enabled = false;
        GetComponent<Collider>().enabled = false;
    }
}
