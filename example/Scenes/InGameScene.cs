// Scene InGame as the scene file would hold it: GameManager with the systems it is wired to, the
// camera rig with the buttons and the pause panel, the launch path, and the prefabs the stage files
// place. Start order: Text_InGame, GameManager, LevelDesignSystem, then what reads the player.
using System.IO;
using System.Linq;
using UnityEngine;

public static class InGameScene
{
	public static void Build ()
	{
		// The camera rig: the camera and every on-screen control move with it.
		GameObject rig = Kit.Obj ("CameraObject");
		rig.With<Animation> ();
		Camera cam = Kit.MainCamera (0, 0, -18);
		// An orthographic size of 12 makes the view 24 units tall around the rig's origin. Objects
		// parked at y 20 or 30 under the rig therefore start out of sight.
		cam.orthographicSize = 12;
		cam.transform.parent = rig.transform;
		cam.GetComponent<Animation> ().clips.AddRange (new[] { Kit.Move ("CameaFaidDown", 0, 0, -18), Kit.Move ("CameaFaidUp", 0, 0, -18),
			Kit.Move ("CameaNextUp", 0, 12.5f, -18), Kit.Move ("CameaNextDown", 0, -10, -18) });
		Transform ui = rig.transform;
		// This 60 by 40 button sits at z 30, far behind the camera at z -18. It is taller than the
		// 24-unit view, so it covers the whole screen behind the other controls.
		Kit.Button ("InGameBack", 0, 0, 30, ui).transform.localScale = new Vector3 (60, 40, 1);

		// Text_InGame, GameManager and LevelDesignSystem are created before any other script in
		// this scene. The level system and the text script are wired to the manager right after.
		Text_InGame texts = Kit.Obj ("Text_InGame").With<Text_InGame> ();
		GameManager m = Kit.Obj ("GameManager").With<GameManager> ();
		LevelDesignSystem level = Kit.Obj ("LevelDesignSystem").With<LevelDesignSystem> ();
		level.manager = m;
		m.Text_InGameClass = texts;
		m.CameraObject = rig;
		m.MainCamera = cam.gameObject;
		m.TouchEndTime = 1;
		m.Gravity = 20;
		m.TurnSpeed = 100;
		m.FaidInOutClass = MainScene.Fade ();
		// Reparenting the fade image under the rig keeps it in front of the camera wherever the
		// rig goes. The fade's manager is this scene's GameManager.
		m.FaidInOutClass.FaidInOutImage.transform.parent = ui;
		m.FaidInOutClass.manager = m;

		// A single label serves both the text script and the manager.
		texts.UI_Stage = m.UI_Stage = Kit.Label ("UI_Stage", 0, 4.5f, -5, ui);
		texts.UI_BestStage = Kit.Label ("UI_BestStage", 2.5f, -0.6f, -5, ui);
		texts.BestStage = Kit.Label ("BestStage", 1.7f, 4.4f, -5, ui);
		m.BestStageUi = Kit.Label ("BestStageCount", 2.7f, 4.4f, -5, ui);
		// The jump counter sits at local (-8.93, -15.35) inside a group at (4.93, 5.35). With an
		// unscaled, unrotated group that puts it at (-4, -10) from the rig. Resolution_InGame
		// later finds the group by name.
		m.JumpCountText = Kit.Label ("JumpCountText", -8.93f, -15.35f, -5, Kit.Obj ("UI_Jump_Group", 4.93f, 5.35f, 0, ui).transform);
		m.JumpTextEff = texts.JumpEff = Kit.Label ("JumpTextEff", 0, 0, -5, ui);
		// In the same way, (1.1, -1.72) inside UI_ReCamera at (-6.6, 12.22) places the re-camera
		// button at about (-5.5, 10.5) from the rig.
		m.ButtonReCamera = Kit.Button ("Button_ReCamera", 1.1f, -1.72f, 0, Kit.Obj ("UI_ReCamera", -6.6f, 12.22f, -5, ui).transform, 1.5f);

		// The launch path.
		m.WayAllObject = Kit.Obj ("WayAllObject");
		m.WayObject = Kit.Obj ("WayObject", 0, 0, 0, m.WayAllObject.transform);
		// The path is tilted 40 degrees about z. WayPlan at local x 1 and the point image at the
		// origin turn with it.
		m.WayObject.transform.eulerAngles = new Vector3 (0, 0, 40);
		m.WayObject.With<Animation> ();
		// WayPlan at z 0.2 lies further from the camera than WayPointPlan at z 0.1.
		m.WayPlan = Kit.Image ("WayPlan", 1, 0, 0.2f, m.WayObject.transform);
		m.WayPlan.With<Animation> ();
		m.WayPointPlan = Kit.Image ("WayPointPlan", 0, 0, 0.1f, m.WayObject.transform);
		m.WayPointPlan.With<Animation> ();
		m.WayChargingEffPoint = Kit.Obj ("WayChargingEffPoint", 0, 0, 0, m.WayObject.transform);
		m.WayChargingEff = Effect ("WayChargingEff");
		m.ShotEff = Effect ("ShotEff");
		m.TouchEff = Effect ("TouchEff");
		m.TouchEffColar = Kit.Image ("TouchEffColar");
		m.JumpEff = Effect ("JumpEff");
		m.PlayObjectKg = Kit.Label ("PlayObjectKg");
		m.FingerObject = Kit.Obj ("FingerObject", 0, 0, -6);
		m.FingerEff_Hit = Effect ("FingerEff_Hit");
		m.FingerEff_NoHit = Effect ("FingerEff_NoHit");
		m.FingerEff_Charging = Effect ("FingerEff_Charging");

		// Each of these helpers builds one system and returns it. Items and Markers instead store
		// their systems on the manager themselves.
		m.SoundSystemClass = Sounds (m);
		// ShotLock creates UI_Button and Pause creates Button_Noads, and both are looked up by
		// name further down. Items also parents the fly button to the pause panel. These calls
		// must therefore stay ahead of those uses.
		m.ShotLockClass = ShotLock (m, ui);
		m.StopSystemClass = Pause (m, ui);
		m.PopUpSystemClass = PopUp (m, texts, ui);
		m.StageMoveSystemClass = Kit.Obj ("StageMoveSystem").With<StageMoveSystem> ();
		m.SceneMoveClass = Kit.Obj ("SceneMove").With<SceneMove> ();
		m.AdMobManagerClass = Kit.Obj ("AdMobManager").With<AdMobManager> ();
		m.AdMobManagerClass.manager = m;
		m.SnsShareClass = Kit.Obj ("SnsShare").With<SnsShare> ();
		m.SnsShareClass.SnsShareImage = new[] { new Texture2D (64, 64), new Texture2D (48, 48) };
		Items (m, ui);
		m.PigDogSystemClass = Kit.Mascot<PigDogSystem> (new Vector3 (-2.5f, 3.5f, -5), null, new Vector3 (2, -1, 0));
		m.PigDogSystemClass.manager = m;
		// PigDogText is read from the mascot after the mascot is built. All of the mascot's images
		// then start hidden.
		texts.PigDogText = m.PigDogSystemClass.PigDogText;
		foreach (GameObject image in m.PigDogSystemClass.PigDogImage) image.GetComponent<Renderer> ().enabled = false;
		m.TutorialSystemClass = Tutorials (m);
		Markers (m, ui);

		WaySetting way = Kit.Obj ("WaySetting").With<WaySetting> ();
		m.WaySettingClass = way;
		// Mats gives fifteen materials each, numbered 0 to 14. The event prefabs run 1 to 14:
		// WayEffect1 through WayEffect14.
		way.ShotEffMaterial = Mats ("ShotEff", 15);
		way.WayChargingEffMaterial = Mats ("WayChargingEff", 15);
		way.WayPoint = Mats ("WayPoint", 15);
		way.WayPlan = Mats ("WayPlan", 15);
		way.WayEventObject = Enumerable.Range (1, 14).Select (i => Event<WayEvent> ("WayEffect" + i)).ToArray ();
		CostumeSetting costume = Kit.Obj ("CostumeSetting").With<CostumeSetting> ();
		m.CostumeSettingClass = costume;
		// Costume prefabs are numbered the same way, Costume1 through Costume14.
		costume.CostumeIdObject = Enumerable.Range (1, 14).Select (i => Event<CostumeEvent> ("Costume" + i)).ToArray ();

		WeatherSystem weather = Kit.Obj ("WeatherSystem").With<WeatherSystem> ();
		weather.manager = m;
		weather.RainObject = Weather<Weather_Rain> ("Weather_Rain");
		// Rain gets three materials, Rain0 to Rain2.
		weather.RainObject.GetComponent<Weather_Rain> ().RainImage = Mats ("Rain", 3);
		weather.SunObject = Weather<Weather_Sun> ("Weather_Sun");
		weather.MoonObject = Weather<Weather_Moon> ("Weather_Moon");
		weather.StarObject = Weather<Weather_Star> ("Weather_Star");
		// The star's first child is the ObjectSetting image that Weather adds first, and it gets a
		// ParticleSystem.
		weather.StarObject.transform.GetChild (0).gameObject.With<ParticleSystem> ();

		rig.With<CameraSystem> ();
		Resolution_InGame layout = Kit.Obj ("Resolution_InGame").With<Resolution_InGame> ();
		// These name lookups need UI_Button and Button_ItemBoom to exist already; ShotLock and
		// Items made them above.
		layout.UI_Button = Engine.Find ("UI_Button");
		layout.UI_Jump_Group = Engine.Find ("UI_Jump_Group");
		layout.UI_Stage = m.UI_Stage;
		layout.Button_ItemBoom = Engine.Find ("Button_ItemBoom");
		layout.Button_ReCamera = m.ButtonReCamera;
		layout.FaidInOutImage = m.FaidInOutClass.FaidInOutImage;
		layout.CutImage = new[] { Kit.Image ("CutImage0"), Kit.Image ("CutImage1") };
		// Both cut images are made and then hidden.
		layout.CutImage [0].GetComponent<Renderer> ().enabled = layout.CutImage [1].GetComponent<Renderer> ().enabled = false;
		Kit.Obj ("DebugCapture").With<screenshot> ();
		Kit.Obj ("PauseSetting").With<PauseSetting> ();
		// SoundOption and PigDogOption share one Options object. The next line finds that object
		// by name, so it must follow this one. Both X marks are children of the pause panel and
		// move with it.
		Kit.Obj ("Options").With<SoundOption> ().SoundX = Kit.Image ("SoundX", -1, 0, -6, m.StopSystemClass.transform);
		Engine.Find ("Options").With<PigDogOption> ().PigDogX = Kit.Image ("PigDogX", 1, 0, -6, m.StopSystemClass.transform);
		// Button_Noads is one of the pause panel's buttons. NoAdsSetting gets on and off materials
		// and an effect prefab.
		NoAdsSetting noAds = Engine.Find ("Button_Noads").With<NoAdsSetting> ();
		noAds.On = Kit.Mat ("NoAdsOn");
		noAds.Off = Kit.Mat ("NoAdsOff");
		noAds.NoAdsEventObject = Kit.Prefab (Kit.Effect ("NoAdsEffect").gameObject);

		// Prefabs runs last and fills the level system's object lists and stage files.
		Prefabs (level);
	}

	static ParticleSystem Effect (string name, Transform parent = null)
	{
		// Each effect made through this helper is given a MeshRenderer beside its ParticleSystem.
		ParticleSystem p = Kit.Effect (name, parent);
		p.gameObject.With<MeshRenderer> ();
		return p;
	}

	/// <summary>A way-effect or costume prefab: its event script plays the hidden part it holds.</summary>
	static GameObject Event<T> (string name) where T : MonoBehaviour, new()
	{
		GameObject o = Kit.Prefab (Kit.Obj (name));
		// The hidden part is named after the prefab plus Part. For example, WayEffect3 gets
		// WayEffect3Part, with a clip named WayEffect3Part_Play.
		GameObject part = Part (name + "Part", o, false);
		part.GetComponent<Renderer> ().enabled = false;
		// Reflection sets T's public field named Object to a one-element array holding the part.
		// If T has no such field, GetField returns null and the call throws.
		typeof(T).GetField ("Object").SetValue (o.With<T> (), new[] { part });
		return o;
	}

	/// <summary>A weather prefab: its script, the image it tints and the object it animates.</summary>
	static GameObject Weather<T> (string name) where T : MonoBehaviour, new()
	{
		GameObject o = Kit.Prefab (Kit.Obj (name));
		T script = o.With<T> ();
		GameObject image = Kit.Image ("ObjectSetting", 0, 0, 0, o.transform);
		GameObject ani = Kit.Obj ("AniObject", 0, 0, 0, o.transform);
		ani.With<Animation> ();
		// Every T must declare ObjectSetting. AniObject is assigned only when T declares it;
		// otherwise the AniObject child is still made but left unassigned.
		typeof(T).GetField ("ObjectSetting").SetValue (script, image);
		if (typeof(T).GetField ("AniObject") != null) typeof(T).GetField ("AniObject").SetValue (script, ani);
		return o;
	}

	static Material[] Mats (string name, int count)
	{
		// Names run from name0 to name plus count minus one. For example, Mats("Bat", 2) gives
		// Bat0 and Bat1.
		return Enumerable.Range (0, count).Select (i => Kit.Mat (name + i)).ToArray ();
	}

	static SoundSystem Sounds (GameManager m)
	{
		SoundSystem s = Kit.Obj ("SoundSystem").With<SoundSystem> ();
		s.manager = m;
		// SoundSystem's public fields are filled by type. Each GameObject field gets a sound
		// object named after the field, placed under the system. Each AudioClip[] field gets
		// fourteen clips named after the field plus 0 to 13. Fields of other types are left as
		// they are.
		foreach (System.Reflection.FieldInfo f in typeof(SoundSystem).GetFields ()) {
			if (f.FieldType == typeof(GameObject)) f.SetValue (s, Kit.Sound (f.Name, s.transform));
			if (f.FieldType == typeof(AudioClip[])) f.SetValue (s, Enumerable.Range (0, 14).Select (i => new AudioClip { name = f.Name + i }).ToArray ());
		}
		return s;
	}

	static ShotLock ShotLock (GameManager m, Transform ui)
	{
		ShotLock lockUi = Kit.Obj ("ShotLock").With<ShotLock> ();
		lockUi.manager = m;
		// UI_Button is created inline here as the group's parent; Resolution_InGame later finds it
		// by name.
		lockUi.Button_Group = Kit.Obj ("Button_Group", 0.5f, 0, 0, Kit.Obj ("UI_Button", 0, 0, 0, ui).transform);
		lockUi.Button_Group.With<Animation> ();
		lockUi.Button_ReStart = Kit.Button ("Button_ReStart", 3.5f, 10.5f, -5, lockUi.Button_Group.transform, 1.5f);
		lockUi.Button_Stop = Kit.Button ("Button_Stop", 5.5f, 10.5f, -5, lockUi.Button_Group.transform, 1.5f);
		// Restart and stop start with their colliders off. Host.Aim ranks objects with an enabled
		// collider first, so while these are off, a same-named object with an enabled collider is
		// chosen ahead of them.
		lockUi.Button_ReStart.GetComponent<Collider> ().enabled = lockUi.Button_Stop.GetComponent<Collider> ().enabled = false;
		lockUi.Finger = new[] { Kit.Button ("Finger", 0, -2, -5, ui, 0.01f) };
		// The single hint finger carries a clip named FingerHint.
		lockUi.Finger [0].GetComponent<Animation> ().clip = new AnimationClip ("FingerHint");
		return lockUi;
	}

	/// <summary>The pause panel, parked above the view until Stop brings it down.</summary>
	static StopSystem Pause (GameManager m, Transform ui)
	{
		// At local y 30 under the rig, the panel sits beyond the view's top edge at 12.
		StopSystem stop = Kit.Obj ("StopSystem", 0, 30, 0, ui).With<StopSystem> ();
		Transform t = stop.transform;
		stop.StopObject = Kit.Obj ("StopObject", 0, 0, 0, t);
		stop.StopObject.With<Animation> ();
		stop.BestClearTime = Kit.Label ("BestClearTime", -2, 3, -6, t);
		stop.PlayTime = Kit.Label ("PlayTime", 2, 3, -6, t);
		stop.BoomCountText = Kit.Label ("BoomCountText", -2, 2, -6, t);
		stop.FlyCountText = Kit.Label ("FlyCountText", 2, 2, -6, t);
		stop.BoomCountIcon = Kit.Image ("BoomCountIcon", -3, 2, -6, t);
		stop.FlyCountIcon = Kit.Image ("FlyCountIcon", 1, 2, -6, t);
		string[] buttons = { "Button_Play", "Button_Home", "Button_Shop", "Button_ReSet", "Button_ReSetOk",
			"Button_Sound", "Button_PigDog", "Button_Share", "Button_Noads", "Button_Trophy", "Button_Ranking" };
		// Eleven buttons are laid out four to a row, with x = -4.5 + (i % 4) * 3 and y = 1 - (i /
		// 4) * 2.5 using integer division. For example, Button_Sound (i 5) lands at (-1.5, -1.5).
		// The last row holds three buttons.
		for (int i = 0; i < buttons.Length; i++) Kit.Button (buttons [i], -4.5f + (i % 4) * 3, 1 - (i / 4) * 2.5f, -6, t, 1.5f);
		// The loop keeps no references, so the two reset buttons are fetched by name after it has
		// made them.
		stop.Button_ReSet = Engine.Find ("Button_ReSet");
		stop.Button_ReSetOk = Engine.Find ("Button_ReSetOk");
		// These eight objects start hidden with their colliders off. The null check covers any
		// object made without a collider.
		foreach (GameObject o in new[] { stop.BestClearTime, stop.PlayTime, stop.BoomCountText, stop.FlyCountText, stop.BoomCountIcon, stop.FlyCountIcon, stop.Button_ReSet, stop.Button_ReSetOk }) {
			o.GetComponent<Renderer> ().enabled = false;
			if (o.GetComponent<Collider> () != null) o.GetComponent<Collider> ().enabled = false;
		}
		return stop;
	}

	static PopUpSystem PopUp (GameManager m, Text_InGame texts, Transform ui)
	{
		// The popup parks at y 20 under the rig, above the view's top edge at 12, and the two
		// clips PopUp_0 and PopUp_1 are added to it.
		PopUpSystem popUp = Kit.Obj ("PopUp", 0, 20, -5, ui).With<PopUpSystem> ();
		popUp.gameObject.With<Animation> ().clips.AddRange (new[] { Kit.Move ("PopUp_0", 0, 1, -5), Kit.Move ("PopUp_1", 0, 1, -5) });
		// One label is shared by the popup and the text script.
		popUp.PopUpText = texts.PopUp = Kit.Label ("PopUpText", 0, 0, 0, popUp.transform);
		popUp.ItemIcon = Kit.Image ("ItemIcon", -2, 0, 0, popUp.transform);
		popUp.ItemIcon.GetComponent<Renderer> ().enabled = false;
		// There are two item materials, coin first and heart second.
		popUp.ItemMaterial = new[] { Kit.Mat ("CoinIcon"), Kit.Mat ("HeartIcon") };
		return popUp;
	}

	/// <summary>The boom and fly buttons with their counters and X marks.</summary>
	static void Items (GameManager m, Transform ui)
	{
		BoomSystem boom = Kit.Obj ("BoomSystem").With<BoomSystem> ();
		m.BoomSystemClass = boom;
		// The button's local (-10.56, -1.43) inside UI_Item at (15.06, -8.57) sums to (4.5, -10)
		// from the rig. That is just left of and above BoomCountUi at (5.45, -11).
		GameObject boomButton = Kit.Button ("Button_ItemBoom", -10.56f, -1.43f, 0, Kit.Obj ("UI_Item", 15.06f, -8.57f, -5, ui).transform, 1.5f);
		boom.BoonCountText = Kit.Label ("BoomCountUi", 5.45f, -11, -5, ui);
		boom.Ui_X = Kit.Image ("BoomX", 0, 0, -0.1f, boomButton.transform);
		// The object effect, the smoke and the destroy image all hang under BoomEffObject. The
		// destroy image starts hidden.
		boom.BoomEffObject = Kit.Obj ("BoomEffObject");
		boom.BoomEff_Object = Effect ("BoomEff_Object", boom.BoomEffObject.transform);
		boom.BoomEff_Smog = Effect ("BoomEff_Smog", boom.BoomEffObject.transform);
		boom.BoomEff_Destory = Kit.Image ("BoomEff_Destory", 0, 0, 0, boom.BoomEffObject.transform);
		boom.BoomEff_Destory.GetComponent<Renderer> ().enabled = false;
		boom.BoomEff_Defects = Kit.Label ("BoomEff_Defects", 0, 0, -5, ui);
		// The defects label gets a grow clip under its own name and is also handed to the text
		// script.
		boom.BoomEff_Defects.GetComponent<Animation> ().clip = Kit.Grow ("BoomEff_Defects", 0.1f, 0.1f);
		m.Text_InGameClass.BoomEff_DefectsText = boom.BoomEff_Defects;

		FlyItemSystem fly = Kit.Obj ("FlyItemSystem").With<FlyItemSystem> ();
		m.FlyItemSystemClass = fly;
		// Unlike the boom button, the fly button and its counter are children of the pause panel.
		// They move with it and start out of view, which needs Pause to have run first.
		GameObject flyButton = Kit.Button ("Button_ItemFly", 4.5f, -4, -6, m.StopSystemClass.transform, 1.5f);
		fly.ItemFlyCountText = Kit.Label ("FlyCountUi", 4.5f, -5, -6, m.StopSystemClass.transform);
		fly.Ui_X = Kit.Image ("FlyX", 0, 0, -0.1f, flyButton.transform);
		// FlyMaxStage sits half a unit above the fly button's center and, like the X mark, just in
		// front of it at z -0.1.
		fly.MaxStage = Kit.Image ("FlyMaxStage", 0, 0.5f, -0.1f, flyButton.transform);
		fly.ItemFlyGameObject = Kit.Obj ("ItemFlyGameObject", 0, 0, -5, ui);
		fly.ItemFlyGameObject.With<Animation> ();
		fly.FlyitemImage = new[] { Kit.Image ("FlyItemImage", 0, 0, 0, fly.ItemFlyGameObject.transform) };
		// The single fly item image starts hidden. FlyIcon and the move counter share its parent.
		fly.FlyitemImage [0].GetComponent<Renderer> ().enabled = false;
		fly.FlyIcon = Kit.Image ("FlyIcon", 0, 0, 0, fly.ItemFlyGameObject.transform);
		fly.FlyIcon.With<Animation> ();
		fly.ItemFlyMoveCountText = Kit.Label ("ItemFlyMoveCount", 0, 1, 0, fly.ItemFlyGameObject.transform);
	}

	/// <summary>The tutorial prefabs (shot, jump, boom) and the fly hint's fingers.</summary>
	static TutorialSystem Tutorials (GameManager m)
	{
		TutorialSystem tutorial = Kit.Obj ("TutorialSystem", 0, 0, -7).With<TutorialSystem> ();
		tutorial.manager = m;
		// Each of the three tutorial prefabs gets an Animation, a TutorialEvent with PlayCheck
		// false, and two child buttons, Tutorial_Button and Button_TutorialX. Each of those button
		// names therefore occurs three times.
		tutorial.Object = new[] { "Tutorial_Shot", "Tutorial_Jump", "Tutorial_Boom" }.Select (name => {
			GameObject o = Kit.Prefab (Kit.Obj (name, 0, 0, -7));
			o.With<Animation> ();
			TutorialEvent e = o.With<TutorialEvent> ();
			e.SubObject = new[] { Kit.Button ("Tutorial_Button", 0, -1, 0, o.transform, 0.8f), Kit.Button ("Button_TutorialX", 2, 2, 0, o.transform, 0.8f) };
			e.PlayCheck = false;
			return o;
		}).ToArray ();
		// The fly hint finger hangs under the camera rig so it moves with the camera, and it
		// carries a clip named FlyHint.
		tutorial.FingerObject = new[] { Kit.Button ("FlyHintFinger", -1.4f, 4.3f, -5, m.CameraObject.transform, 0.01f) };
		tutorial.FingerObject [0].GetComponent<Animation> ().clip = new AnimationClip ("FlyHint");
		return tutorial;
	}

	/// <summary>The height marker for a player above the view and the goal pointer.</summary>
	static void Markers (GameManager m, Transform ui)
	{
		CameraOutSystem outMarker = Kit.Obj ("CameraOutSystem", 0, 3.35f, -5).With<CameraOutSystem> ();
		m.CameraOutSystemClass = outMarker;
		outMarker.Image = new[] { Kit.Image ("CameraOutImage", 0, 0, 0, outMarker.transform) };
		// OutPoint keeps only the TextMesh of its label.
		outMarker.OutPoint = Kit.Label ("CameraOutPoint", 0, -0.5f, 0, outMarker.transform).GetComponent<TextMesh> ();
		GoalOutSystem goalMarker = Kit.Obj ("GoalOutSystem", 0, 0, -5).With<GoalOutSystem> ();
		m.GoalOutSystemClass = goalMarker;
		goalMarker.Image = new[] { Kit.Image ("GoalOutArrow", 0, 0, 0, goalMarker.transform), Kit.Image ("GoalOutPivot", 0, 0, 0, goalMarker.transform) };
		goalMarker.OutPoint = Kit.Label ("GoalOutPoint", 0, -0.5f, 0, goalMarker.transform).GetComponent<TextMesh> ();
		// Images and labels are hidden before the labels' objects are appended. The final arrays
		// hold the goal's arrow, pivot and label, and the height marker's image and label.
		foreach (GameObject o in outMarker.Image.Concat (goalMarker.Image)) o.GetComponent<Renderer> ().enabled = false;
		outMarker.OutPoint.GetComponent<Renderer> ().enabled = goalMarker.OutPoint.GetComponent<Renderer> ().enabled = false;
		goalMarker.Image = goalMarker.Image.Concat (new[] { goalMarker.OutPoint.gameObject }).ToArray ();
		outMarker.Image = outMarker.Image.Concat (new[] { outMarker.OutPoint.gameObject }).ToArray ();
	}

	/// <summary>The prefabs the stage files place, and the stage files of each mode: a stage
	/// without a file of its own reuses the mode's first.</summary>
	static void Prefabs (LevelDesignSystem level)
	{
		// The player prefab has a box collider and a rigidbody with the engine's gravity off.
		GameObject player = Kit.Prefab (Kit.Image ("PlayObject"));
		player.tag = "ball";
		player.With<BoxCollider> ();
		player.With<Rigidbody> ().useGravity = false;
		PlayObjectSetting setting = player.With<PlayObjectSetting> ();
		setting.ImagePlan = new[] { Kit.Image ("PlayerImage", 0, 0, 0, player.transform) };
		setting.ImagePlan [0].With<Animation> ();
		// The player's image child gets an Animation and an orange-yellow color set through the
		// _EmisColor property.
		setting.ImagePlan [0].GetComponent<Renderer> ().material.SetColor ("_EmisColor", new Color (1, 0.8f, 0.2f));
		level.PlayObjectList = new[] { player };

		GameObject ground = Kit.Prefab (Kit.Image ("Ground"));
		// Ground and side blocks differ only in tag, Land versus Wall, and each has a box
		// collider.
		ground.tag = "Land";
		ground.With<BoxCollider> ();
		level.DowCubeList = new[] { ground };
		GameObject side = Kit.Prefab (Kit.Image ("Side"));
		side.tag = "Wall";
		side.With<BoxCollider> ();
		level.SideCubeList = new[] { side };
		level.BackImageList = new[] { Kit.Prefab (Kit.Image ("BackImage", 0, 0, 20)) };
		level.GoalList = new[] { Goal () };
		// Pipe is applied to each name in order, so PipeList holds Pipe_Lv0 to Pipe_Lv3 followed
		// by Pipe_Home.
		level.PipeList = new[] { "Pipe_Lv0", "Pipe_Lv1", "Pipe_Lv2", "Pipe_Lv3", "Pipe_Home" }.Select (Pipe).ToArray ();
		level.GimmickList = Gimmicks ();

		// Normal and Hard get 50 stages each and Halloween gets 20.
		level.Number_LevelDesignCsv = Stages ("Normal", 50);
		level.Hard_LevelDesignCsv = Stages ("Hard", 50);
		level.Halloween_LevelDesignCsv = Stages ("Halloween", 20);
	}

	/// <summary>GimmickList: the stage files name each copy, and the scripts read that name.</summary>
	static GameObject[] Gimmicks ()
	{
		GameObject fan = Gimmick ("Gimmick_Fan", false);
		Gimmick_Fan fanScript = fan.With<Gimmick_Fan> ();
		fanScript.FanEff = Effect ("FanEff", fan.transform).gameObject;
		fanScript.FanPlan = Kit.Image ("FanPlan", 0, 0, 0, fan.transform);
		fanScript.FanTrigger = Trigger ("FanTrigger", fan);
		// The fan trigger's script points back at the fan's script.
		fanScript.FanTrigger.With<Gimmick_FanTrigger> ().Gimmick_FanClass = fanScript;

		GameObject bird = Gimmick ("Gimmick_Bird", false);
		Gimmick_Bird birdScript = bird.With<Gimmick_Bird> ();
		birdScript.Plan = Part ("BirdPlan", bird, false);
		birdScript.FanEff = Effect ("BirdEff", bird.transform).gameObject;
		birdScript.FanTrigger = Trigger ("BirdTrigger", bird);
		// The bird uses the fan's field names, FanEff and FanTrigger, and its trigger links back
		// the same way.
		birdScript.FanTrigger.With<Gimmick_BirdTrigger> ().Gimmick_FanClass = birdScript;

		GameObject animal = Gimmick ("Gimmick_Animal", false);
		// Both animal gimmicks are built by Animals, each with its own script type.
		Animals (animal.With<Gimmick_Animal> (), animal);
		GameObject animal2 = Gimmick ("Gimmick_Animal2", false);
		Animals (animal2.With<Gimmick_Animal2> (), animal2);

		GameObject bat = Gimmick ("Gimmick_Bat", true);
		// The bat's box collider is a trigger and its rigidbody ignores gravity. It gets two
		// materials, Bat0 and Bat1.
		bat.GetComponent<BoxCollider> ().isTrigger = true;
		bat.With<Rigidbody> ().useGravity = false;
		Gimmick_Bat batScript = bat.With<Gimmick_Bat> ();
		batScript.Bat = Part ("Bat", bat, false);
		batScript.BatList = Mats ("Bat", 2);

		GameObject cat = Gimmick ("Gimmick_Cat", false);
		cat.With<Gimmick_Cat> ().Plan = Part ("CatPlan", cat, true);
		// Part gives the cat's plan a rigidbody, and its gravity is then turned off here.
		cat.GetComponent<Gimmick_Cat> ().Plan.GetComponent<Rigidbody> ().useGravity = false;
		GameObject dog = Gimmick ("Gimmick_Dog", true);
		dog.With<Rigidbody> ();
		Gimmick_Dog_1 dogScript = dog.With<Gimmick_Dog_1> ();
		dogScript.Plan = Part ("DogPlan", dog, false);
		// The dog script's Object is the prefab itself.
		dogScript.Object = dog;
		GameObject fish = Gimmick ("Gimmick_Fish_1", false);
		fish.With<Gimmick_Fish_1> ().FishObject = Part ("FishObject", fish, false);

		GameObject pumpkin = Gimmick ("Gimmick_Pumpkin", true);
		Gimmick_Pumpkin pumpkinScript = pumpkin.With<Gimmick_Pumpkin> ();
		pumpkinScript.Object = new[] { pumpkin, Kit.Image ("PumpkinTop", 0, 0.5f, 0, pumpkin.transform) };
		pumpkinScript.Eff = Effect ("PumpkinEff", pumpkin.transform).gameObject;
		GameObject rubber = Gimmick ("Gimmick_RubberBox", true);
		rubber.tag = "RubberBox";
		rubber.With<Gimmick_RubberBox> ().Plan = Part ("RubberPlan", rubber, false);
		GameObject trigger = Gimmick ("Gimmick_Trigger", true);
		trigger.GetComponent<BoxCollider> ().isTrigger = true;
		trigger.With<Gimmick_Trigger> ().Object = new[] { Part ("Hidden", trigger, false) };
		// Find reaches the Hidden part made just above and replaces the Hidden_Play clip that Part
		// gave it with a grow clip of the same name.
		trigger.transform.Find ("Hidden").GetComponent<Animation> ().clip = Kit.Grow ("Hidden_Play", 1, 1);
		GameObject time = Gimmick ("TimelTrigger", true);
		time.GetComponent<BoxCollider> ().isTrigger = true;
		time.With<TimelTrigger> ();
		// GoalCut and JumpCut are built without a collider.
		Gimmick ("Gimmick_GoalCut", false).With<Gimmick_GoalCut> ();
		Gimmick ("Gimmick_JumpCut", false).With<Gimmick_JumpCut> ();
		GameObject cameraEvent = Gimmick ("CameraEventTrigger", true);
		cameraEvent.GetComponent<BoxCollider> ().isTrigger = true;
		cameraEvent.With<CameraEventTrigger> ();

		GameObject mover = Gimmick ("MoveSystem", true);
		mover.With<Rigidbody> ().useGravity = false;
		mover.With<MoveSystem> ();
		GameObject turn = Gimmick ("Turnbox", true);
		turn.With<Rigidbody> ().useGravity = false;
		// Turnbox's rigidbody has all position axes frozen.
		turn.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePosition;
		turn.With<Turnbox> ();
		Gimmick ("WayMove", false).With<WayMove> ();

		// The returned order comes from this fixed list, not from build order. Every name listed
		// here must have gone through Gimmick above, or the dictionary lookup throws
		// KeyNotFoundException.
		return new[] { "Gimmick_Fan", "Gimmick_Bird", "Gimmick_Animal", "Gimmick_Animal2", "Gimmick_Bat", "Gimmick_Cat", "Gimmick_Dog",
			"Gimmick_Fish_1", "Gimmick_Pumpkin", "Gimmick_RubberBox", "Gimmick_Trigger", "TimelTrigger", "Gimmick_GoalCut",
			"Gimmick_JumpCut", "CameraEventTrigger", "MoveSystem", "Turnbox", "WayMove" }.Select (name => prefabs [name]).ToArray ();
	}

	/// <summary>
	/// Gimmick fills this dictionary. It is static and outlives a scene build, so a rebuild
	/// overwrites each entry with the new prefab.
	/// </summary>
	static readonly System.Collections.Generic.Dictionary<string, GameObject> prefabs = new System.Collections.Generic.Dictionary<string, GameObject> ();

	static GameObject Gimmick (string name, bool collider)
	{
		GameObject o = Kit.Prefab (Kit.Image (name));
		if (collider) o.With<BoxCollider> ();
		// Registering under the name lets the list at the end of Gimmicks pick each prefab by
		// name. A second call with the same name replaces the first.
		prefabs [name] = o;
		return o;
	}

	static GameObject Part (string name, GameObject parent, bool body)
	{
		// A part is an image just in front of its parent at local z -0.1. Its Animation clip is
		// named after it plus _Play, for example BirdPlan_Play. It gets a rigidbody only when body
		// is true.
		GameObject o = Kit.Image (name, 0, 0, -0.1f, parent.transform);
		o.With<Animation> ().clip = new AnimationClip (name + "_Play");
		if (body) o.With<Rigidbody> ();
		return o;
	}

	static GameObject Trigger (string name, GameObject parent)
	{
		GameObject o = Kit.Obj (name, 1.5f, 0, 0, parent.transform);
		// The local scale (3, 1, 1) at x 1.5 stretches the trigger to one side of the gimmick,
		// covering x 0 to 3 for a unit-sized box.
		o.transform.localScale = new Vector3 (3, 1, 1);
		o.With<BoxCollider> ().isTrigger = true;
		return o;
	}

	/// <summary>A pile of four animals stacked on the box that holds them until the shot.</summary>
	static void Animals (MonoBehaviour script, GameObject animal)
	{
		string[] names = { "Fish", "Dog", "Cat", "Bird", "Box" };
		for (int i = 0; i < names.Length; i++) {
			// Fish, Dog, Cat and Bird become parts with rigidbodies. Box is a plain image with
			// neither Animation nor rigidbody.
			GameObject o = i < 4 ? Part (names [i], animal, true) : Kit.Image ("Box", 0, -1, 0, animal.transform);
			// The animals stack at local y 0, 1, 2 and 3, with Box beneath them at y -1.
			o.transform.localPosition = new Vector3 (0, i < 4 ? i : -1, 0);
			o.With<BoxCollider> ();
			// Reflection fills the script's public field of the same name. Both animal scripts
			// therefore need fields Fish, Dog, Cat, Bird and Box.
			script.GetType ().GetField (names [i]).SetValue (script, o);
		}
	}

	static TextAsset[] Stages (string mode, int count)
	{
		TextAsset[] stages = new TextAsset[count];
		for (int i = 0; i < count; i++) {
			// Stage i reads data/Stages/<mode>_<i+1>.csv when that file exists. Otherwise it takes
			// the asset already in stages[0]. For example, without Hard_7.csv, stages[6] is the
			// same asset as Hard_1.
			bool own = File.Exists (Path.Combine (System.AppContext.BaseDirectory, "data", "Stages", mode + "_" + (i + 1) + ".csv"));
			stages [i] = own ? Host.Data (Path.Combine ("Stages", mode + "_" + (i + 1) + ".csv")) : stages [0];
		}
		return stages;
	}

	static GameObject Goal ()
	{
		GameObject goal = Kit.Prefab (Kit.Obj ("Goal"));
		GoalSystem system = goal.With<GoalSystem> ();
		// The trigger box links back to GoalSystem.
		system.GoalTriggerBox = Kit.Obj ("GoalTriggerBox", 0, 0, 0, goal.transform);
		system.GoalTriggerBox.With<BoxCollider> ().isTrigger = true;
		system.GoalTriggerBox.With<GoalTriggerCheck> ().GoalSystemClass = system;
		// Two thin walls tagged Can stand at x -0.55 and 0.55, 1.1 units apart.
		foreach (float x in new[] { -0.55f, 0.55f }) Solid (Kit.Obj ("CanWall", x, 0, 0, goal.transform), "Can");
		system.GoalEff = Effect ("GoalEff", goal.transform);
		system.GoalNet = Kit.Image ("GoalNet", 0, 0, 0.1f, goal.transform);
		system.GoalNet.With<Animation> ();
		system.GoalPoint = Kit.Label ("GoalPoint", 0, 1, -0.1f, goal.transform);
		system.GoalPointObject = Kit.Obj ("GoalPointObject", 0, 0, 0, goal.transform);
		system.GoalPointObject.With<Animation> ();
		return goal;
	}

	/// <summary>A thin solid wall; its tag picks the sound of a hit.</summary>
	static GameObject Solid (GameObject wall, string tag)
	{
		wall.tag = tag;
		wall.transform.localScale = new Vector3 (0.1f, 1, 1);
		wall.With<BoxCollider> ();
		return wall;
	}

	static GameObject Pipe (string name)
	{
		GameObject pipe = Kit.Prefab (Kit.Obj (name));
		pipe.tag = "Pipe";
		PipeSystem system = pipe.With<PipeSystem> ();
		Transform t = pipe.transform;
		GameObject trigger = Kit.Obj ("PipeTrigger", 0, 0, 0, t);
		trigger.With<BoxCollider> ().isTrigger = true;
		// The pipe's trigger links back to its PipeSystem.
		trigger.With<PipeTriggerCheck> ().PipeSystemClass = system;
		system.SkullEff = Kit.Image ("SkullEff", 0, 0.5f, -0.1f, t);
		system.SkullEff.With<Animation> ();
		system.SkullEffPlan = Kit.Image ("SkullEffPlan", 0, 0.5f, -0.1f, t);
		system.StagePointText = Kit.Label ("PipePoint", 0, 1, -0.1f, t);
		system.HomeIcon = Kit.Image ("HomeIcon", 0, 1, -0.1f, t);
		// The pipe's sides are thin solid walls tagged Pipe at x -0.55 and 0.55, matching the
		// goal's Can walls.
		system.PipeSide = new[] { Solid (Kit.Image ("PipeSideL", -0.55f, 0, 0, t), "Pipe"), Solid (Kit.Image ("PipeSideR", 0.55f, 0, 0, t), "Pipe") };
		system.PipeImage = new[] { Kit.Image ("PipeImage", 0, 0, 0.1f, t) };
		system.PipePattern = Kit.Image ("PipePattern", 0, 0, 0.1f, t);
		system.PipeUp = Kit.Image ("PipeUp", 0, 0.5f, 0, t);
		// There are two materials, HomeIcon first and AdIcon second.
		system.PipeMaterial = new[] { Kit.Mat ("HomeIcon"), Kit.Mat ("AdIcon") };
		return pipe;
	}
}
