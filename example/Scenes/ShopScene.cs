// Scene 3.ShopPage as the scene file would hold it: counters and coins, the six guide buttons, the
// scrolling list ItemGroup with one row a tab (packages, items, ways, costumes, coin packs,
// rewards), the mascot, the video and in-app buy paths, and the back button.
using System.Linq;
using UnityEngine;

public static class ShopScene
{
	/// <summary>Rows of the list: the group eases up to a tab's row and scrolls it sideways.</summary>
	const float RowGap = 20;

	/// <summary>
	/// Builds the shop scene. The ads manager is set on the shop before List runs, because the item
	/// row reads its movie material.
	/// </summary>
	public static void Build ()
	{
		Camera cam = Kit.MainCamera ();
		// An orthographic size is half the view height, so 18 units show, from y -9 to 9 around
		// the camera.
		cam.orthographicSize = 9;
		// Three wide buttons: the back fill at z 5, and bars at the top edge (y 7.5) and the
		// bottom edge (y -8).
		Kit.Button ("ShopBack", 0, 0, 5).transform.localScale = new Vector3 (60, 40, 1);
		Kit.Button ("Back_Up", 0, 7.5f, 0).transform.localScale = new Vector3 (30, 3, 1);
		Kit.Button ("Back_Down", 0, -8, 0).transform.localScale = new Vector3 (30, 2, 1);
		Transform page = Kit.Obj ("ShopPage_Object").transform;

		ShopPage shop = Kit.Obj ("ShopPage").With<ShopPage> ();
		Text_ShopPage texts = shop.gameObject.With<Text_ShopPage> ();
		// The shop builds its own copy of the same fade cover that the menu uses.
		shop.FaidInOutClass = MainScene.Fade ();
		shop.ShopSoundSystemClass = Sounds (shop);
		Kit.Button ("Button_Back", -4, 7.5f, -1, page);
		texts.ShopTitleText = Kit.Label ("ShopTitleText", 0, 0, -1, page);

		shop.UI_JumpText = Kit.Label ("UI_JumpText", -3, 4.5f, -1, page);
		shop.UI_BoomText = Kit.Label ("UI_BoomText", -1, 4.5f, -1, page);
		shop.UI_FlyText = Kit.Label ("UI_FlyText", 1, 4.5f, -1, page);
		shop.CoinText = Kit.Label ("CoinText", 3.5f, 4.5f, -1, page);

		string[] tabs = { "Package", "Item", "Way", "Costume", "Coin", "Gift" };
		for (int i = 0; i < tabs.Length; i++) {
			// Guide buttons are placed 1.8 apart from x -4.5, so the six span x -4.5 to 4.5 at y
			// 6.
			GameObject guide = Kit.Button ("GuideButton_" + tabs [i], -4.5f + i * 1.8f, 6, -1, page, 1.5f);
			GameObject image = Kit.Image ("GuideButton_" + tabs [i] + "_Image", 0, 0, -0.1f, guide.transform);
			Material[] onOff = { Kit.Mat (tabs [i] + "Off"), Kit.Mat (tabs [i] + "On") };
			// ShopPage and Text_ShopPage must declare public fields named from the tab names,
			// because GetField returns null for a missing field and SetValue on null throws. The
			// materials are ordered Off first, then On.
			typeof(ShopPage).GetField ("GuideButton_" + tabs [i] + "_Image").SetValue (shop, image);
			typeof(ShopPage).GetField ("GuideButton_" + tabs [i] + "_OnOff").SetValue (shop, onOff);
			// Only the first four tabs, Package to Costume, get a caption label.
			if (i < 4) typeof(Text_ShopPage).GetField ("ShopUIText_" + tabs [i]).SetValue (texts, Kit.Label ("ShopUIText_" + tabs [i], 0, -0.5f, -0.2f, guide.transform));
		}

		shop.FingerObject = Kit.Obj ("FingerObject", 0, 0, -3);
		shop.FingerEff_Hit = Kit.Effect ("FingerEff_Hit", shop.FingerObject.transform);
		shop.FingerEff_NoHit = Kit.Effect ("FingerEff_NoHit", shop.FingerObject.transform);
		// Five get effects, GetEff0 to GetEff4, placed at the scene root.
		shop.GetEff = Enumerable.Range (0, 5).Select (i => Kit.Effect ("GetEff" + i)).ToArray ();
		shop.ShopGetEvent = Kit.Obj ("ShopGetEvent");
		shop.ShopGetEvent.With<Animation> ();
		shop.WayTarget = Kit.Obj ("WayTarget", 0, 0, -0.5f);
		shop.WayTarget.With<Animation> ();
		shop.CostumeTarget = Kit.Obj ("CostumeTarget", 0, 0, -0.5f);
		shop.CostumeTarget.With<Animation> ();

		ShopAdMobManager ads = Kit.Obj ("ShopAdMobManager").With<ShopAdMobManager> ();
		ads.ShopPageClass = shop;
		ads.MovieBtnImage = Kit.Mat ("MovieButton");
		ads.On = new Texture2D (8, 8) { name = "MovieOn" };
		ads.Off = new Texture2D (8, 8) { name = "MovieOff" };
		ads.AdTSettingtime = 0.5f;
		shop.ShopAdMobManagerClass = ads;

		List (shop);
		// The mascot group sits at (-3, -5, -1) under the page, with its text box 3 to the right
		// of it and 0.5 up.
		ShopPigDogSystem dog = Kit.Mascot<ShopPigDogSystem> (new Vector3 (-3, -5, -1), page, new Vector3 (3, 0.5f, 0));
		dog.ShopPageClass = shop;
		dog.EventTextTime = 0.2f;
		dog.EventTextTimeOff = 1.5f;
		shop.ShopPigDogSystemClass = dog;
		Kit.Obj ("Options").With<SoundOption> ();

		Resolution_ShopPage layout = page.gameObject.With<Resolution_ShopPage> ();
		layout.ShopPage_Object = page.gameObject;
		layout.FaidInOutImage = shop.FaidInOutClass.FaidInOutImage;
		layout.CutImage = new[] { Kit.Image ("CutImage0"), Kit.Image ("CutImage1") };
		layout.CutImage [0].GetComponent<Renderer> ().enabled = layout.CutImage [1].GetComponent<Renderer> ().enabled = false;
	}

	static ShopSoundSystem Sounds (ShopPage shop)
	{
		ShopSoundSystem s = Kit.Obj ("ShopSoundSystem").With<ShopSoundSystem> ();
		s.ShopPageClass = shop;
		s.ButtonSound = Kit.Sound ("ButtonSound", s.transform);
		s.TouchSound = Kit.Sound ("TouchSound", s.transform);
		s.PigDogVoice = Kit.Sound ("PigDogVoice", s.transform);
		s.ItemGet = Kit.Sound ("ItemGet", s.transform);
		s.ItemGet_Coin = Kit.Sound ("ItemGet_Coin", s.transform);
		// Fourteen voice clips, Voice0 to Voice13.
		s.PigDogVoiceSound = Enumerable.Range (0, 14).Select (i => new AudioClip { name = "Voice" + i }).ToArray ();
		return s;
	}

	/// <summary>The list and its slots. Buy buttons are named by id; Host taps them as Row/id.
	/// Prices: items 99, 299 or 999 coins (ids 1, 5 and 9 by video); ways and costumes 1 by video,
	/// the others for 99 coins a level of id; packages and coin packs by in-app purchase.</summary>
	static void List (ShopPage shop)
	{
		shop.ItemGroup = Kit.Obj ("ItemGroup", 0, 0, -0.5f);
		// Rows sit at local y 2 - i * RowGap, so raising the group by ItemTypePointY[i] brings row
		// i to y 2. For the Ways row that is 2 - 40 + 40.
		shop.ItemTypePointY = new[] { 0, RowGap, 2 * RowGap, 3 * RowGap, 4 * RowGap, 5 * RowGap };
		shop.ItemTypeEndPoint = new float[] { -4, -14, -18, -18, -4, 0 };
		Transform[] rows = new[] { "Packages", "Items", "Ways", "Costumes", "Coins", "Rewards" }
			.Select ((name, i) => Kit.Obj (name, -4, 2 - i * RowGap, 0, shop.ItemGroup.transform).transform).ToArray ();

		shop.Shop_PackageSettingClass = new Shop_PackageSetting[3];
		for (int id = 0; id < 3; id++) {
			Shop_PackageSetting slot = Kit.Obj ("Package" + id, id * 4, 0, 0, rows [0]).With<Shop_PackageSetting> ();
			slot.ShopPageClass = shop;
			slot.PackageIdSetting = id;
			slot.ObjectImage = new[] { Kit.Image ("PackageImage" + id, 0, 1.5f, 0, slot.transform) };
			// BuyButton holds, in order, the buy button, its image, the price label and the
			// sold-out image. The next line writes the price into index 2.
			slot.BuyButton = new[] { Kit.Button (id.ToString (), 0, -1, -0.1f, slot.transform), Kit.Image ("BuyImage", 0, -1, 0, slot.transform),
				Kit.Label ("Price", 0, -1.5f, -0.2f, slot.transform), Kit.Image ("SoldOut", 0, -1, -0.2f, slot.transform) };
			slot.BuyButton [2].GetComponent<TextMesh> ().text = new[] { "3.99", "6.99", "19.99" } [id];
			slot.ButtonType = new[] { Kit.Mat ("InAppBuy"), Kit.Mat ("Owned") };
			shop.Shop_PackageSettingClass [id] = slot;
		}
		for (int id = 1; id <= 12; id++) {
			// Twelve item buttons, 1.6 apart. The test id % 4 == 1 picks ids 1, 5 and 9 as Movie
			// buttons, which wear the ads manager's movie material, and tags the rest Buy. Buttons
			// in different rows share names such as 1, so only the row tells them apart.
			GameObject b = Kit.Button (id.ToString (), (id - 1) * 1.6f, 0, -0.1f, rows [1]);
			b.tag = id % 4 == 1 ? "Movie" : "Buy";
			if (b.tag == "Movie") b.GetComponent<Renderer> ().material = shop.ShopAdMobManagerClass.MovieBtnImage;
		}
		shop.Shop_WaySettingClass = new Shop_WaySetting[15];
		shop.Shop_CostumeSettingClass = new Shop_CostumeSetting[15];
		for (int id = 0; id < 15; id++) {
			Shop_WaySetting way = Slot<Shop_WaySetting> (shop, "Way", id, rows [2]);
			way.WayIdSetting = id;
			// Only id 1 gets buy type 0; every other id gets 1. The coin price is 99 per id, so id
			// 3 costs 297 and id 0 costs 0. Jump counts start at 5 for id 0.
			way.WayBuyType = id == 1 ? 0 : 1;
			way.WayCoin = 99 * id;
			way.JumpCount = 5 + id;
			way.JumpCounText = Kit.Label ("JumpCount", 0, 1, -0.1f, way.transform);
			way.JumpCounImage = Kit.Image ("JumpImage", -0.4f, 1, -0.1f, way.transform);
			way.WayObject = new[] { Kit.Image ("WayImage", 0, 0, 0, way.transform), Kit.Image ("WayImage2", 0, 0.3f, 0, way.transform) };
			shop.Shop_WaySettingClass [id] = way;

			Shop_CostumeSetting costume = Slot<Shop_CostumeSetting> (shop, "Costume", id, rows [3]);
			costume.CostumeIdSetting = id;
			costume.BuyType = id == 1 ? 0 : 1;
			costume.CostumeCoin = 99 * id;
			costume.ObjectImage = Kit.Image ("CostumeImage", 0, 0, 0, costume.transform);
			costume.ObjectImage.GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (1, 0.9f, 0.6f));
			shop.Shop_CostumeSettingClass [id] = costume;
		}
		// Six coin-pack buttons, ids 1 to 6, tagged CoinBuy.
		for (int id = 1; id <= 6; id++) Kit.Button (id.ToString (), (id - 1) * 1.6f, 0, -0.1f, rows [4]).tag = "CoinBuy";
		string[] rewards = { "Reward_GameClearNoItem", "Reward_HardModeClearNoItem", "Reward_GameClear", "Reward_HardModeClear" };
		// Four reward buttons, 2.5 apart, at scale 1.5.
		for (int i = 0; i < rewards.Length; i++) Kit.Button (rewards [i], i * 2.5f, 0, -0.1f, rows [5], 1.5f);
	}

	/// <summary>A way or costume slot: its equip button (named by id, tagged WayButton or
	/// CostumeButton, off until owned), its buy button (named by id; the slot script tags it), the
	/// buy image and the price.</summary>
	static T Slot<T> (ShopPage shop, string kind, int id, Transform row) where T : MonoBehaviour, new()
	{
		// Slots sit 1.6 apart by id along the row, so id 14 is at x 22.4.
		T slot = Kit.Obj (kind + id, id * 1.6f, 0, 0, row).With<T> ();
		Transform t = slot.transform;
		GameObject button = Kit.Button (id.ToString (), 0, 0, -0.1f, t);
		button.tag = kind + "Button";
		// The equip button's collider starts off, so taps cannot reach it until it is enabled.
		button.GetComponent<Collider> ().enabled = false;
		// values and fields run in the same order. T must declare public fields with each of these
		// names, where kind + "Button" gives WayButton or CostumeButton; a missing field makes
		// SetValue throw.
		object[] values = { shop, button, new[] { Kit.Button (id.ToString (), 0, -1, -0.1f, t, 0.8f), Kit.Image ("BuyImage", 0, -1, 0, t),
			Kit.Label ("Price", 0, -1.5f, -0.2f, t) }, new[] { Kit.Mat ("MovieBuy"), Kit.Mat ("CoinBuy") } };
		string[] fields = { "ShopPageClass", kind + "Button", "BuyButton", "ButtonType" };
		for (int i = 0; i < fields.Length; i++) typeof(T).GetField (fields [i]).SetValue (slot, values [i]);
		return slot;
	}
}
