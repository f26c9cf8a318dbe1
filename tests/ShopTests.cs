/*
 * Drives the shop from the main page and from a paused stage, checking its counters, tabs, list
 * scrolling and how items, ways, costumes, packages and coin packs are paid for and granted.
 * Results are read back from PlayerPrefs, text meshes, material names and Analytics.Sent. Store
 * purchases complete only after PayNextPurchase, and the Host waits set how far each animation or
 * delayed grant has got.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Tabs show on or off through this material name, as with PackageOn.
	/// </summary>
	static string Material (string name) { return Engine.Find (name).GetComponent<Renderer> ().material.name; }

	static string Mascot () { return Engine.Find ("PigDogText").GetComponent<TextMesh> ().text; }

	[Fact]
	public void ShopShowsCountsCoinsSlotsMusicAndGreeting ()
	{
		ShopPage shop = Play.ToShop ();
		var texts = Host.Texts ();
		// Fresh-save counts and balance. A CoinSetting of 199 shows as 1.99, so the text is the
		// setting divided by 100.
		Assert.Equal (new[] { "X 10", "X 8", "X 4", "1.99" }, new[] { "UI_JumpText", "UI_BoomText", "UI_FlyText", "CoinText" }.Select (n => texts [n]));
		Assert.Equal ("Welcome to my shop!", Mascot ());
		Assert.Equal (1, PlayerPrefs.GetInt ("ShopInCheck"));
		Assert.Equal ("PackageOn", Material ("GuideButton_Package_Image"));
		Assert.Equal ("X ?", Engine.Find ("Way2").transform.Find ("JumpCount").GetComponent<TextMesh> ().text);
		// The selection marker sits 0.45 left of the equipped way, which is Way0 on a fresh save.
		Assert.Equal (Engine.Find ("Way0").transform.position.x - 0.45f, shop.WayTarget.transform.position.x, 3);
		Assert.InRange (PlayerPrefs.GetInt ("BgmSetting"), 1, 7);
		// The track is numbered 1 to 7, and the playing clip is named after it.
		Assert.Equal ("Bgm" + PlayerPrefs.GetInt ("BgmSetting"), BgmSystem.BgmSystemClass.GetComponent<AudioSource> ().clip.name);

		Play.ToMainPage ();
		PlayerPrefs.SetInt ("ItemBoom", 0);
		Play.Enter (2);
		Host.Wait (0.6f);
		Host.Tap ("Button_Stop");
		Host.Tap ("Button_Shop");
		Assert.True (Host.WaitFor ("3.ShopPage"));
		Host.Wait (1);
		// Entering from a stage with ItemBoom at 0 opens the item tab rather than the package tab.
		Assert.Equal ("ItemOn", Material ("GuideButton_Item_Image"));
		Assert.Equal (-16f, ShopPage.ShopPageClass.EndPoint);
	}

	[Fact]
	public void TabsSwitchAndTheListScrollsBackIntoBoundsAndALongDragCancelsTheBuy ()
	{
		ShopPage shop = Play.ToShop ();
		Host.Tap ("GuideButton_Way");
		Host.Wait (2);
		Assert.Equal ("WayOn", Material ("GuideButton_Way_Image"));
		Assert.Equal ("PackageOff", Material ("GuideButton_Package_Image"));
		Host.Wait (2);
		Assert.Equal ("Ways change your path.", Mascot ());
		Assert.Equal (40f, shop.ItemGroup.transform.localPosition.y, 0);

		Host.Drag ("ShopBack", -3);
		Assert.True (shop.ItemGroup.transform.localPosition.x < -3);
		// Dragging past the start is pulled back to 0 during the wait. A long drag the other way
		// settles at -18.
		Host.Drag ("ShopBack", 6);
		Host.Wait (3);
		Assert.Equal (0f, shop.ItemGroup.transform.localPosition.x, 1);
		Host.Drag ("ShopBack", -15);
		Host.Wait (3);
		Assert.Equal (-18f, shop.ItemGroup.transform.localPosition.x, 1);

		Host.Tap ("GuideButton_Item");
		Host.Wait (2);
		// A drag that starts on an item is not a tap, so the balance stays at 199.
		Host.Drag ("Items/2", -1);
		Assert.Equal (199, PlayerPrefs.GetInt ("CoinSetting"));
	}

	[Fact]
	public void ItemsCostCoinsAndTooFewCoinsOpenTheCoinTabWithTheCoinLackLine ()
	{
		ShopPage shop = Play.ToShop ();
		Host.Tap ("GuideButton_Item");
		Host.Wait (1);
		// Items/2 costs 99: 199 leaves 100, shown as 1.00, and jumps rise from 10 to 30.
		Host.Tap ("Items/2");
		Assert.Equal ("1.00", Host.Texts () ["CoinText"]);
		Assert.Equal ("X 30", Host.Texts () ["UI_JumpText"]);
		Assert.Equal (25f, PlayerPrefs.GetFloat ("ItemJump"));
		Host.Tap ("Items/6");
		Assert.Equal ("X 12", Host.Texts () ["UI_BoomText"]);
		Assert.Equal (1, PlayerPrefs.GetInt ("CoinSetting"));
		// With 1 coin, Items/11 fails: fly stays at 4, the coin tab opens and the mascot line
		// follows half a second later.
		Host.Tap ("Items/11");
		Assert.Equal ("X 4", Host.Texts () ["UI_FlyText"]);
		Assert.Equal ("CoinOn", Material ("GuideButton_Coin_Image"));
		Host.Wait (0.5f);
		Assert.Equal ("Not enough coins...", Mascot ());
	}

	[Fact]
	public void AWatchedVideoGrantsTheItemWayOrCostumeAfterTheDelay ()
	{
		ShopPage shop = Play.ToShop ();
		Host.Tap ("GuideButton_Item");
		Host.Wait (2);
		// A video item is granted only after the 0.6 second delay and costs no coins.
		Host.Tap ("Items/1");
		Assert.Equal ("X 10", Host.Texts () ["UI_JumpText"]);
		Host.Wait (0.6f);
		Assert.Equal ("X 30", Host.Texts () ["UI_JumpText"]);
		Assert.Equal (199, PlayerPrefs.GetInt ("CoinSetting"));
		// Item videos go through the rewarded ad, while the way video below uses Unity Ads.
		Assert.Contains ("Rewarded video shown", Debug.Printed);
		Assert.DoesNotContain ("Unity Ads video shown", Debug.Printed);
		Host.Tap ("GuideButton_Way");
		Host.Wait (2);
		Host.Tap ("Way1/1");
		Host.Wait (0.6f);
		Assert.Equal (2, PlayerPrefs.GetInt ("WayGet1"));
		Assert.Contains ("Unity Ads video shown", Debug.Printed);
		Host.Tap ("GuideButton_Costume");
		Host.Wait (2);
		Host.Tap ("Costume1/1");
		Host.Wait (0.6f);
		Assert.Equal (1, PlayerPrefs.GetInt ("CostumeId"));
	}

	[Fact]
	public void WaysAndCostumesAreBoughtWithCoinsEquippedAndUsedOnTheNextStage ()
	{
		ShopPage shop = Play.ToShop ();
		Host.Tap ("GuideButton_Way");
		Host.Wait (1);
		// Cleared so the Single lookups below see only this purchase.
		Analytics.Sent.Clear ();
		// Way2 costs 198 of the 199, is equipped at once and draws the marker to it.
		Host.Tap ("Way2/2");
		Assert.Equal (2, Analytics.Sent.Single (e => e.Key == "ItemCheck_Way").Value ["Way_1~10"]);
		Assert.Equal (2, PlayerPrefs.GetInt ("WayId"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CoinSetting"));
		Assert.Equal (1, PlayerPrefs.GetInt ("WayGet0"));
		Assert.Equal (114, PlayerPrefs.GetInt ("PigDogEvent"));
		Assert.Equal (Engine.Find ("Way2").transform.position.x - 0.45f, shop.WayTarget.transform.position.x, 3);
		Host.Tap ("Way0/0");
		Assert.Equal (0, PlayerPrefs.GetInt ("WayId"));
		Host.Tap ("Way2/2");
		Assert.Equal (2, PlayerPrefs.GetInt ("WayId"));
		Assert.Equal (7f, PlayerPrefs.GetFloat ("ItemJumpMin"));

		Host.Tap ("GuideButton_Costume");
		Host.Wait (2);
		// With 1 coin the costume is not bought: CostumeId stays 0 and the coin tab opens.
		Host.Tap ("Costume2/2");
		Assert.Equal (0, PlayerPrefs.GetInt ("CostumeId"));
		Assert.Equal ("CoinOn", Material ("GuideButton_Coin_Image"));

		Host.Tap ("Button_Back");
		Assert.True (Host.WaitFor ("2.MainPage"));
		Host.Wait (1);
		// The equipped way carries into the next stage's plan material and starting jump count.
		GameManager m = Play.Enter (3);
		Assert.Equal ("WayPlan2", m.WayPlan.GetComponent<Renderer> ().material.name);
		Assert.Equal ("X 12", Host.Texts () ["JumpCountText"]);
	}

	[Fact]
	public void PackagesAndCoinPacksGrantOnlyWhenPaid ()
	{
		ShopPage shop = Play.ToShop ();
		Analytics.Sent.Clear ();
		// Unpaid, the store receives ProductId_2, but coins and PackageGet0 stay unchanged.
		Host.Tap ("Package0/0");
		Assert.Equal (InAppSystem.ProductId_2, StandInStore.Requested.Last ());
		Assert.Equal (199, PlayerPrefs.GetInt ("CoinSetting"));
		Assert.Equal (0, PlayerPrefs.GetInt ("PackageGet0"));

		// Paid, package 0 adds 399 coins (1.99 to 5.98), raises fly from 4 to 14, unlocks way 2
		// and sets ShowAd.
		StandInStore.PayNextPurchase ();
		Host.Tap ("Package0/0");
		Assert.Equal (1, PlayerPrefs.GetInt ("PackageGet0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ShowAd"));
		Assert.Equal ("5.98", Host.Texts () ["CoinText"]);
		Assert.Equal ("X 14", Host.Texts () ["UI_FlyText"]);
		Assert.True (Engine.Find ("Package0").transform.GetChild (4).GetComponent<Renderer> ().enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("WayGet2"));
		Assert.Equal (1, Analytics.Sent.Single (e => e.Key == "PackageCheck").Value ["Package"]);

		Host.Tap ("GuideButton_Coin");
		Host.Wait (2);
		StandInStore.PayNextPurchase ();
		// Coin pack 2 also adds 399, taking the balance from 5.98 to 9.97.
		Host.Tap ("Coins/2");
		Assert.Equal ("9.97", Host.Texts () ["CoinText"]);
		Assert.Equal (1, PlayerPrefs.GetInt ("CoinBuy_2"));
		Assert.Equal (1, Analytics.Sent.Single (e => e.Key == "CoinBuyCheck").Value ["CoinBuy"]);
	}

	[Fact]
	public void PackagesBoughtOutsideTheShopUnlockTheirCostumes ()
	{
		Play.ToMainPage ();
		StandInStore.PayNextPurchase ();
		// InAppSetting is called directly to cover purchases made outside the shop, and one frame
		// lets the grant apply.
		InAppSystem.InAppSystemClass.InAppSetting (4);
		Host.Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("CostumeGet7"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CostumeGet9"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PackageGet2"));
	}

	[Fact]
	public void RewardLinesAndLeavingBackToWhereTheShopWasOpened ()
	{
		Play.ToShop ();
		Host.Tap ("GuideButton_Gift");
		Host.Wait (2);
		Host.Tap ("Reward_HardModeClear");
		Host.Wait (0.5f);
		Assert.Equal ("Clear hard mode", Mascot ());
		Host.Back ();
		Assert.True (Host.WaitFor ("2.MainPage", 1.5f));

		Play.ToStage (2);
		Host.Tap ("Button_Stop");
		Host.Tap ("Button_Shop");
		Assert.True (Host.WaitFor ("3.ShopPage"));
		Host.Wait (1);
		// From a paused stage, Back resumes that stage: its counter reads 02 and Ready finds
		// ModeStage 2.
		Host.Tap ("Button_Back");
		Host.Wait (0.6f);
		Assert.Equal ("02", Host.Texts () ["StageCountText"]);
		Assert.True (Host.WaitFor ("InGame", 1));
		Assert.Equal (2, Play.Ready ().ModeStage);
	}
}
