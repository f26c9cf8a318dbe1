// Scene 2.MainPage as the scene file would hold it: the menu buttons in front of a background that
// catches other taps, the record, option, creator, exit, gift, review and marketing panels, the
// falling props and the can.
using System;
using UnityEngine;

public static class MainScene
{
	/// <summary>Where the cross-marketing banner is downloaded from; the start reads
	/// CROSSMARKETING_URL so that runs and tests point it at this machine.</summary>
	public static string CrossMarketingUrl { get { return Environment.GetEnvironmentVariable ("CROSSMARKETING_URL"); } }

	/// <summary>
	/// Twenty-five names laid out by the grid loop in Build. The last two, "0" and "1", are the
	/// only ones tagged RecordButton and are handed to Button_NormalRecord and Button_HardRecord.
	/// </summary>
	static readonly string[] Buttons = {
		"Button_Halloween", "Button_ReSet", "Button_RecordBack", "Button_OptionBack", "Button_Creater",
		"Button_CreaterBack", "Button_Facebook", "Button_Twitter", "Button_Sound", "Button_PigDog",
		"CrossMarketingButton", "CrossMarketingBack", "Button_Share", "Button_Review", "Button_ReviewPopUp",
		"Button_ReviewBack", "Button_DayGiftBack", "Button_Ranking", "Button_Trophy", "Button_Noads",
		"Button_Reshop", "InItemMarketingBack", "ItemMarketingButton", "0", "1" };

	/// <summary>
	/// Builds the menu scene top to bottom. The Engine.Find calls below take names that only the
	/// grid loop gives out, such as the record buttons, CrossMarketingButton, Button_Noads and
	/// Button_Reshop, so that loop comes before them.
	/// </summary>
	public static void Build ()
	{
		Kit.MainCamera ();
		// A button 40 by 20 at z 5 sits behind the page at z 0, so taps that miss the menu still
		// land on a collider.
		Kit.Button ("Background", 0, 0, 5).transform.localScale = new Vector3 (40, 20, 1);
		Transform page = Kit.Obj ("MainPage_Object").transform;
		MainPage main = Kit.Obj ("MainPage").With<MainPage> ();

		Text_MainPage texts = main.gameObject.With<Text_MainPage> ();
		main.Text_MainPageClass = texts;
		main.MainSoundSystemClass = Sounds ();
		main.MainSoundSystemClass.MainPageClass = main;

		main.Button_Normal = Kit.Button ("Button_Normal", -2, 0.5f, 0, page, 1.5f);
		// The hard button is stored in two fields of the page, and both refer to the same object.
		main.Button_Hard = main.HardButton = Kit.Button ("Button_Hard", 2, 0.5f, 0, page, 1.5f);
		main.Button_Shop = Kit.Button ("Button_Shop", -6.63f, -2.54f, 0, page);
		main.Button_Option = Kit.Button ("Button_Option", 7.05f, -2.54f, 0, page);
		main.GameLogo = Kit.Obj ("GameLogo", 0, 3.2f, 1, page);
		main.GameLogo.With<Animation> ();
		main.CanObject = Kit.Obj ("CanObject", 0, -3, 0, page);
		main.CanObject.With<Animation> ().clip = Kit.Grow ("CanOn", 1, 1);
		// Each button gets its own ButtonOn clip that ends at its built scale, 1.5 for the two
		// mode buttons and 1 for shop and option. Playing the clip leaves a button at its resting
		// size.
		main.Button_Normal.GetComponent<Animation> ().clip = Kit.Grow ("ButtonOn", 1.5f, 1.5f);
		main.Button_Hard.GetComponent<Animation> ().clip = Kit.Grow ("ButtonOn", 1.5f, 1.5f);
		main.Button_Shop.GetComponent<Animation> ().clip = Kit.Grow ("ButtonOn", 1, 1);
		main.Button_Option.GetComponent<Animation> ().clip = Kit.Grow ("ButtonOn", 1, 1);
		main.GameLogo.GetComponent<Animation> ().clip = Kit.Grow ("LogoOn", 0.5f, 0.5f);
		texts.Button_NormalText = Kit.Label ("Button_NormalText", 0, 0, -0.1f, main.Button_Normal.transform);
		texts.Button_HardText = main.HardButtonText = Kit.Label ("Button_HardText", 0, 0, -0.1f, main.Button_Hard.transform);
		// The hard label starts gray, at half of each colour channel.
		main.HardButtonText.GetComponent<TextMesh> ().color = new Color (0.5f, 0.5f, 0.5f);
		texts.MainLoge = Kit.Image ("MainLogo", 0, 0, 0, main.GameLogo.transform);
		texts.LogoImaage = new[] { Kit.Mat ("Logo_Korean"), Kit.Mat ("Logo_English") };

		for (int i = 0; i < Buttons.Length; i++) {
			// Lays out nine buttons a row, 1.9 apart from x -7.5, with rows 1.2 apart from y -4.
			// For index 23, "0", that gives column 5 and row 2, so x = -7.5 + 9.5 = 2 and y = -4 +
			// 2.4 = -1.6. The 25 names fill rows of 9, 9 and 7.
			GameObject b = Kit.Button (Buttons [i], -7.5f + (i % 9) * 1.9f, -4 + (i / 9) * 1.2f, 0, page, 0.8f);
			if (b.name == "0" || b.name == "1") b.tag = "RecordButton";
		}
		main.Button_NormalRecord = Engine.Find ("0");
		main.Button_HardRecord = Engine.Find ("1");

		main.FingerObject = Kit.Obj ("FingerObject", 0, 0, -1);
		main.FingerEff_Hit = Kit.Effect ("FingerEff_Hit", main.FingerObject.transform);
		main.FingerEff_NoHit = Kit.Effect ("FingerEff_NoHit", main.FingerObject.transform);
		main.TouchEff = new[] { Kit.Effect ("TouchEff0"), Kit.Effect ("TouchEff1"), Kit.Effect ("TouchEff2") };

		// Value labels sit in a column at x 2 and their captions from Text_MainPage at x -2. Each
		// pair shares a y, stepping down 0.5 from 2.
		main.RecordUi = Panel ("RecordUi", "RecordUiOn", "RecordUiOff");
		main.PlayTime = Kit.Label ("PlayTime", 2, 2, 0, main.RecordUi.transform);
		main.PipeIn = Kit.Label ("PipeIn", 2, 1.5f, 0, main.RecordUi.transform);
		main.HomeIn = Kit.Label ("HomeIn", 2, 1, 0, main.RecordUi.transform);
		main.BoomItem = Kit.Label ("BoomItem", 2, 0.5f, 0, main.RecordUi.transform);
		main.FlyItem = Kit.Label ("FlyItem", 2, 0, 0, main.RecordUi.transform);
		texts.PlayTimeUi = Kit.Label ("PlayTimeUi", -2, 2, 0, main.RecordUi.transform);
		texts.PipinUi = Kit.Label ("PipinUi", -2, 1.5f, 0, main.RecordUi.transform);
		texts.HomeInUi = Kit.Label ("HomeInUi", -2, 1, 0, main.RecordUi.transform);
		texts.BoomItemUi = Kit.Label ("BoomItemUi", -2, 0.5f, 0, main.RecordUi.transform);
		texts.FlyItemUi = Kit.Label ("FlyItemUi", -2, 0, 0, main.RecordUi.transform);

		// The option and creator panels reuse the record panel's clip names. Each Panel call
		// builds its own clips, so only the names are shared.
		GameObject options = Panel ("OptionUi", "RecordUiOn", "RecordUiOff");
		main.OptionUi = options;
		SoundOption sound = options.With<SoundOption> ();
		sound.SoundX = Kit.Image ("SoundX", 0, 0, 0, options.transform);
		options.With<PigDogOption> ().PigDogX = Kit.Image ("PigDogX", 0, 0, 0, options.transform);
		main.CreaterUi = Panel ("CreaterUi", "RecordUiOn", "RecordUiOff");
		main.ReviewPopUp = Panel ("ReviewPopUp", "ReviewPopOn", "ReviewPopOff");
		main.ItemMarketing = Panel ("ItemMarketing", "CrossMarketingOn", "CrossMarketingOff");
		main.ItemMarketingObject = Panel ("ItemMarketingObject");

		ExitSystem exit = Panel ("ExitUi").With<ExitSystem> ();
		// The exit panel is moved to y 15 and z 2.4, unlike the sliding panels parked at y 20, and
		// it has no open or close clips of its own.
		exit.transform.position = new Vector3 (0, 15, 2.4f);
		exit.MainPageClass = main;
		main.ExitSystemClass = exit;
		// Button_O and Button_X are children of the exit panel, set 0.5 in front of it.
		Kit.Button ("Button_O", -1, -1, -0.5f, exit.transform);
		Kit.Button ("Button_X", 1, -1, -0.5f, exit.transform);
		texts.ExitText = Kit.Label ("ExitText", 0, 0.5f, -0.5f, exit.transform);

		main.FaidInOutClass = Fade ();

		CrossMarketing cross = Panel ("CrossMarketing", "CrossMarketingOn", "CrossMarketingOff").With<CrossMarketing> ();
		// When CROSSMARKETING_URL is unset the property is null, and whatever url the component
		// already holds is kept.
		if (CrossMarketingUrl != null) cross.url = CrossMarketingUrl;
		cross.CrossMarketingButton = Engine.Find ("CrossMarketingButton");
		cross.ObjectSetting = Panel ("CrossMarketingObject");
		main.CrossMarketingClass = cross;

		main.SnsShareClass = main.gameObject.With<SnsShare> ();
		// Three textures of falling size. SNS_Image takes the first one, the 64 by 64 texture.
		main.SnsShareClass.SnsShareImage = new[] { new Texture2D (64, 64), new Texture2D (48, 48), new Texture2D (32, 32) };
		main.SNS_Image = main.SnsShareClass.SnsShareImage [0];

		DayGiftSetting gift = Panel ("DayGiftUi", "DayGiftUiOn", "DayGiftUiOff").With<DayGiftSetting> ();
		gift.MainPageClass = main;
		gift.DayGiftUi = gift.gameObject;
		gift.DayDate = new float[3];
		gift.ItemGroup = Kit.Obj ("ItemGroup", 0, 0, 0, gift.transform);
		gift.DayGiftEff = Kit.Effect ("DayGiftEff", gift.transform).gameObject;
		texts.DayGiftText = Kit.Label ("DayGiftText", 0, 3, 0, gift.transform);
		gift.DayGiftItemClass = new DayGiftItem[6];
		// Six day-gift slots are placed 4.5 apart under ItemGroup, from x 0 to 22.5. ItemId equals
		// the slot's index in DayGiftItemClass, and each slot gets its own ItemGet material.
		for (int i = 0; i < 6; i++) {
			DayGiftItem item = Kit.Obj ("DayGiftItem" + i, i * 4.5f, 0, 0, gift.ItemGroup.transform).With<DayGiftItem> ();
			item.gameObject.With<Animation> ();
			item.DayGiftSettingclass = gift;
			item.ItemId = i;
			item.BoxBack = Kit.Image ("BoxBack" + i, 0, 0, 0, item.transform);
			item.ItemGetMaterial = Kit.Mat ("ItemGet");
			gift.DayGiftItemClass [i] = item;
		}
		main.DayGiftSettingCkass = gift;

		// Button_Noads comes from the grid above. Its effect is kept as an inactive template.
		NoAdsSetting noAds = Engine.Find ("Button_Noads").With<NoAdsSetting> ();
		noAds.On = Kit.Mat ("NoAdsOn");
		noAds.Off = Kit.Mat ("NoAdsOff");
		noAds.NoAdsEventObject = Kit.Prefab (Kit.Effect ("NoAdsEffect").gameObject);
		// The re-shop script is added only when running on Android. On other platforms
		// Button_Reshop stays a plain button.
		if (Application.platform == RuntimePlatform.Android) Engine.Find ("Button_Reshop").With<ReShopSetting> ();

		Props (main);

		Kit.Obj ("HomeCharacter", -5, 2, 1).With<Animation> ();
		// The character and the cloud are found again by the names just given, then get their idle
		// clip lists.
		Engine.Find ("HomeCharacter").With<HomeRandomAnimationPlay> ().List = Kit.Clips ("Home_Idle1", "Home_Idle2", "Home_Idle3");
		Kit.Obj ("Cloud", 5, 3, 1).With<Animation> ();
		Engine.Find ("Cloud").With<RandomAnimationPlay> ().List = Kit.Clips ("Cloud1", "Cloud2");
		contorlfinger finger = Kit.Obj ("Finger").With<contorlfinger> ();
		finger.Plan = Panel ("FingerPlan");
		finger.touch = Kit.Obj ("FingerTouch", 0, 0, -2);

		Resolution_MainPage layout = page.gameObject.With<Resolution_MainPage> ();
		layout.MapePage_Object = page.gameObject;
		layout.Button_Shop = main.Button_Shop;
		layout.Button_Option = main.Button_Option;
		layout.FaidInOutImage = main.FaidInOutClass.FaidInOutImage;
		layout.CutImage = new[] { Kit.Image ("CutImage0"), Kit.Image ("CutImage1") };
		// Both cut images start hidden.
		layout.CutImage [0].GetComponent<Renderer> ().enabled = layout.CutImage [1].GetComponent<Renderer> ().enabled = false;
	}

	/// <summary>A panel: its open and close clips are known only by name.</summary>
	static GameObject Panel (string name)
	{
		// Stays at y 0 and z 1, unlike the three-argument overload, which parks its panel above
		// the screen.
		GameObject o = Kit.Obj (name, 0, 0, 1);
		o.With<Animation> ();
		return o;
	}

	/// <summary>A panel parked above the screen that its clips slide in and out.</summary>
	static GameObject Panel (string name, string on, string off)
	{
		// Parked at y 20. The on clip ends at (0, 0, 1) and the off clip back at (0, 20, 1), so
		// only y changes and z stays at 1.
		GameObject o = Kit.Obj (name, 0, 20, 1);
		o.With<Animation> ().clips.AddRange (new[] { Kit.Move (on, 0, 0, 1), Kit.Move (off, 0, 20, 1) });
		return o;
	}

	static MainSoundSystem Sounds ()
	{
		// Each sound is its own child object holding an AudioSource under the sound system.
		MainSoundSystem s = Kit.Obj ("MainSoundSystem").With<MainSoundSystem> ();
		Transform t = s.transform;
		s.GoalInSound = Kit.Sound ("GoalInSound", t);
		s.CanSound = Kit.Sound ("CanSound", t);
		s.ButtonSound = Kit.Sound ("ButtonSound", t);
		s.TouchSound = Kit.Sound ("TouchSound", t);
		s.Main1SoundEvent1 = Kit.Sound ("Main1Sound1", t);
		s.Main1SoundEvent2 = Kit.Sound ("Main1Sound2", t);
		s.MainCreat = Kit.Sound ("MainCreat", t);
		s.ItemGet = Kit.Sound ("ItemGet", t);
		return s;
	}

	/// <summary>The fade cover and the stage count shown while a stage loads.</summary>
	public static FaidInOut Fade ()
	{
		// The cover at z -5 holds the stage count, the max count and the mode image, each 0.1 in
		// front of it. All four renderers start off.
		FaidInOut fade = Kit.Obj ("FaidInOut").With<FaidInOut> ();
		fade.FaidInOutImage = Kit.Image ("FaidInOutImage", 0, 0, -5);
		fade.FaidInOutImage.With<Animation> ();
		fade.FaidInOutImage.GetComponent<Renderer> ().enabled = false;
		Transform cover = fade.FaidInOutImage.transform;
		fade.StageCountText = Kit.Label ("StageCountText", 0, 0.05f, -0.1f, cover);
		fade.MaxStageCountText = Kit.Label ("MaxStageCountText", 0, -0.05f, -0.1f, cover);
		fade.ModeImage = Kit.Image ("ModeImage", 0, 0.15f, -0.1f, cover);
		fade.StageCountText.GetComponent<Renderer> ().enabled = false;
		fade.MaxStageCountText.GetComponent<Renderer> ().enabled = false;
		fade.ModeImage.GetComponent<Renderer> ().enabled = false;
		// Hard mode comes first and Halloween second.
		fade.ModeImageList = new[] { Kit.Mat ("HardMode"), Kit.Mat ("HalloweenMode") };
		return fade;
	}

	/// <summary>Nine prop prefabs that fall in turns, the can they bounce off (two walls and the
	/// goal between them) and the catcher named Back below the screen.</summary>
	static void Props (MainPage main)
	{
		// Each prop is an inactive prefab, scaled 0.6, with a box collider and a rigidbody, so
		// only its copies take part.
		ObjectCreat creat = Kit.Obj ("ObjectCreat").With<ObjectCreat> ();
		creat.CreatSetting = new int[3];
		creat.PlayObject = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			GameObject prop = Kit.Prefab (Kit.Image ("Prop" + i, 0, 0, 2));
			prop.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			prop.With<BoxCollider> ();
			prop.With<Rigidbody> ();
			prop.With<MainPagePlayObject> ();
			creat.PlayObject [i] = prop;
		}
		// Three start points at x -5, 0 and 5, all at y -15 and at z 2, the depth of the props.
		creat.StartObject = new[] { Kit.Obj ("Start0", -5, -15, 2), Kit.Obj ("Start1", 0, -15, 2), Kit.Obj ("Start2", 5, -15, 2) };

		Transform can = main.CanObject.transform;
		// The walls are children of the can, which sits at (0, -3, 0) on the page. They stand at x
		// -1.4 and 1.4 and z 2, are tagged Can and have a bounciness of 0.3.
		foreach (float x in new[] { -1.4f, 1.4f }) {
			GameObject wall = Kit.Obj ("CanWall", x, 0, 2, can);
			wall.tag = "Can";
			wall.transform.localScale = new Vector3 (0.3f, 1.5f, 1);
			wall.With<BoxCollider> ().material = new PhysicMaterial { bounciness = 0.3f };
		}
		StartGoal goal = Kit.Obj ("CanGoal", 0, 0, 2, can).With<StartGoal> ();
		// Assume each box is the unit box scaled. A wall 0.3 wide at x 1.4 then has its inner face
		// at 1.25, and the goal 2.5 wide spans -1.25 to 1.25, so the trigger fills the gap between
		// the walls exactly.
		goal.transform.localScale = new Vector3 (2.5f, 1, 1);
		goal.gameObject.With<BoxCollider> ().isTrigger = true;
		goal.MainSoundSystemClass = main.MainSoundSystemClass;
		goal.GoalEff = Kit.Effect ("GoalEff", can);
		goal.GoalNet = Panel ("GoalNet");

		// A trigger 40 wide and 2 tall centred at y -12, spanning y -13 to -11 for a unit box. It
		// lies below the can and above the start points at -15.
		GameObject back = Kit.Obj ("Back", 0, -12, 2);
		back.transform.localScale = new Vector3 (40, 2, 10);
		back.With<BoxCollider> ().isTrigger = true;
	}
}
