/*
 * One day-gift box. On Start it tints its backing box by comparing ItemId with the claimed-gift
 * count, and ItemGetEvent swaps in the claimed material and plays the get animation.
 */
using UnityEngine;

public class DayGiftItem : MonoBehaviour {

	public DayGiftSetting DayGiftSettingclass;
	
	public GameObject BoxBack;
	
	public int ItemId;
	
	public Material ItemGetMaterial;
	// Use this for initialization
	void Start () {
		
		// Ids below the count get a dim grey emission, and every other id gets white.
		if(ItemId < DayGiftSettingclass.DayGiftCount)
		{
			BoxBack.GetComponent<Renderer>().material.SetColor("_EmisColor", new Color(0.3137255f,0.3137255f,0.3137255f, 0));
		}
		else if(ItemId == DayGiftSettingclass.DayGiftCount)
		{
			BoxBack.GetComponent<Renderer>().material.SetColor("_EmisColor", new Color(1, 1, 1, 0));
		}
		else if(ItemId > DayGiftSettingclass.DayGiftCount)
		{
			BoxBack.GetComponent<Renderer>().material.SetColor("_EmisColor", new Color(1f,1f,1f, 0));
		}
	}
	
	public void ItemGetEvent()
	{
		BoxBack.GetComponent<Renderer>().material = ItemGetMaterial;
		
		GetComponent<Animation>().Play("DayGiftItemGet");
	}
}
