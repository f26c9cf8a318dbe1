/*
 * Runs the daily login gift. On Start it reads the claimed-gift count, then compares the date
 * saved on the previous run with today. If a later day is found and fewer than six gifts are
 * claimed, it opens the gift UI. The gift event scrolls the item row to the current box and adds
 * that day's reward to PlayerPrefs. After 1.5 seconds it plays the effect, the sound and that
 * box's get animation. DayGiftCount is read only in Start, so the reward and box index use the
 * value from before the stored increment.
 */
using UnityEngine;
using System.Collections;

public class DayGiftSetting : MonoBehaviour {
	
	public MainPage MainPageClass;
	
	public DayGiftItem[] DayGiftItemClass;
	public int DayGiftCount;
	
	public float[] DayDate;
	
	public GameObject DayGiftUi;
	
	public GameObject ItemGroup;
	
	public GameObject DayGiftEff;
	
	
	void Start () 
	{
		DayGiftCount = PlayerPrefs.GetInt("DayGiftCount");
		
		DayCheck();
	}
	
	public void DayCheck()
	{
		// The cases run in order 0, 1, 2. The saved date must be read before case 1 overwrites it
		// with today, and case 2 compares against what was read.
		for(int a = 0; a <= 2;a++)
		{
			switch(a)
			{
				case 0:
				if(PlayerPrefs.GetString("yyyyset") == string.Empty)
				{
					DayDate[0] = float.Parse(System.DateTime.Now.ToString("yyyy"));
					DayDate[1] = float.Parse(System.DateTime.Now.ToString("MM"));
					// On first run the saved day becomes yesterday, so the check below grants the
					// first gift: on the 15th, DayDate[2] is 14, and 14 < 15.
					DayDate[2] = float.Parse(System.DateTime.Now.ToString("dd")) - 1;
				}
				else
				{
					DayDate[0] = float.Parse(PlayerPrefs.GetString("yyyyset"));
					DayDate[1] = float.Parse(PlayerPrefs.GetString("mmset"));
					DayDate[2] =  float.Parse(PlayerPrefs.GetString("ddset"));
				}
				break;
				case 1:
				PlayerPrefs.SetString("yyyyset" , System.DateTime.Now.ToString("yyyy"));
				PlayerPrefs.SetString("mmset" , System.DateTime.Now.ToString("MM"));
				PlayerPrefs.SetString("ddset" , System.DateTime.Now.ToString("dd"));
				break;
				
				case 2:
				if(DayGiftCount < 6)
				{
					if(DayDate[0] < float.Parse(System.DateTime.Now.ToString("yyyy")))
					{
						DayGiftEvent();
					}
					else if(DayDate[1] < float.Parse(System.DateTime.Now.ToString("MM")) )
					{
						DayGiftEvent();
					}
					else if(DayDate[2] < float.Parse(System.DateTime.Now.ToString("dd")) )
					{
						DayGiftEvent();
					}
				}
				break;
			}
		}
	}	
	
	public void DayGiftEvent()
	{
		DayGiftUi.GetComponent<Animation>().Play("DayGiftUiOn");
		
		// Boxes sit 4.5 units apart, so a count of 2 moves the row to x = -9.
		ItemGroup.transform.localPosition = new Vector3(DayGiftCount *-4.5f, ItemGroup.transform.localPosition.y, ItemGroup.transform.localPosition.z);
		
		ItemGetList();
		
		StartCoroutine(DayGiftEventStart(1.5f));
	}
	IEnumerator DayGiftEventStart(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		DayGiftEff.GetComponent<ParticleSystem>().Play();
		
		
		MainPageClass.MainSoundSystemClass.ItemGetSoundEvent();
		DayGiftItemClass[DayGiftCount].ItemGetEvent();
	}
	
	public void ItemGetList()
	{
		PlayerPrefs.SetInt("DayGiftCount", PlayerPrefs.GetInt("DayGiftCount") + 1);
		switch(DayGiftCount)
        {
            case 0:
			PlayerPrefs.SetInt("ItemBoom",  PlayerPrefs.GetInt("ItemBoom")+3);        
            break;

        case 1:
		PlayerPrefs.SetInt("ItemFly",  PlayerPrefs.GetInt("ItemFly")+3);  
            break;

        case 2:     
		PlayerPrefs.SetInt("ItemBoom",  PlayerPrefs.GetInt("ItemBoom")+2);        
		PlayerPrefs.SetInt("ItemFly",  PlayerPrefs.GetInt("ItemFly")+2);  
            break;

        case 3:     
		PlayerPrefs.SetFloat("ItemJump",  PlayerPrefs.GetFloat("ItemJump")+30f);        
            break;

        case 4:
		PlayerPrefs.SetInt("CoinSetting",  PlayerPrefs.GetInt("CoinSetting")+299);        
            break;

        case 5:
		PlayerPrefs.SetInt("ItemBoom",  PlayerPrefs.GetInt("ItemBoom")+6);        
            break;

        case 6:     
		PlayerPrefs.SetInt("ItemFly",  PlayerPrefs.GetInt("ItemFly")+6);
            break;

        case 7:     
		PlayerPrefs.SetInt("ItemBoom",  PlayerPrefs.GetInt("ItemBoom")+3);        
		PlayerPrefs.SetInt("ItemFly",  PlayerPrefs.GetInt("ItemFly")+3);  
		PlayerPrefs.SetFloat("ItemJump",  PlayerPrefs.GetFloat("ItemJump")+30f);        
		PlayerPrefs.SetInt("CoinSetting",  PlayerPrefs.GetInt("CoinSetting")+299);  
            break;
        }
	}
}
