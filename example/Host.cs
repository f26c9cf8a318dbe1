// The engine player's part: registers the scene builders, starts at 1.LogoPage, runs frames and
// turns typed commands (or a test's calls) into the input of the frames they cover.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>A fresh engine on the first scene. The game's target platform is Android.</summary>
	public static void Start ()
	{
		Engine.Reset ();
		Application.platform = RuntimePlatform.Android;
		Engine.Scenes ["1.LogoPage"] = LogoScene.Build;
		Engine.Scenes ["2.MainPage"] = MainScene.Build;
		Engine.Scenes ["InGame"] = InGameScene.Build;
		Engine.Scenes ["3.ShopPage"] = ShopScene.Build;
		Engine.Scenes ["EndingPage"] = EndingScene.Build;
		Engine.LoadScene ("1.LogoPage");
	}

	/// <summary>The text assets in data/, beside the program.</summary>
	public static TextAsset Data (string file)
	{
		return new TextAsset (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "data", file))) { name = file };
	}

	public static string Scene { get { return Application.loadedLevelName; } }

	public static void Frames (int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame ();
	}

	public static void Wait (float seconds) { Frames ((int)Math.Ceiling (seconds / Engine.FrameStep)); }

	/// <summary>Waits until the named scene is loaded, at most the given seconds.</summary>
	public static bool WaitFor (string scene, float seconds = 10)
	{
		for (float t = 0; t < seconds && Scene != scene && !Engine.QuitRequested; t += Engine.FrameStep) Engine.Frame ();
		return Scene == scene;
	}

	/// <summary>Where the named object shows on screen; the tap lands there. "Parent/Name" picks the
	/// one among objects of the same name whose parent is named Parent.</summary>
	static Vector3 Aim (string name)
	{
		string[] path = name.Split ('/');
		GameObject target = Engine.Objects.Where (o => o.name == path [path.Length - 1]
			&& (path.Length == 1 || o.transform.parent != null && o.transform.parent.name == path [0]))
			.OrderByDescending (o => o.GetComponent<Collider> () != null && o.GetComponent<Collider> ().enabled).FirstOrDefault ();
		if (target == null) throw new ArgumentException ("Nothing named " + name + " in " + Scene);
		return Camera.main.WorldToScreenPoint (target.transform.position);
	}

	/// <summary>Presses and releases over the named object, then runs one more frame for what
	/// answers the tap later (a store, a video).</summary>
	public static void Tap (string name)
	{
		Hold (name, 0);
		Frames (1);
	}

	/// <summary>Presses over the named object, keeps it held for the seconds, then releases.</summary>
	public static void Hold (string name, float seconds)
	{
		Input.mousePosition = Aim (name);
		Input.mouseDown = true;
		Input.mouseHeld = true;
		Frames (1);
		Wait (seconds);
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Frames (1);
	}

	/// <summary>Presses on the named object, moves the pointer dx world units over half a second,
	/// then releases.</summary>
	public static void Drag (string name, float dx)
	{
		Vector3 start = Aim (name);
		float pixels = dx * Screen.height / (2 * Camera.main.orthographicSize);
		Input.mousePosition = start;
		Input.mouseDown = true;
		Input.mouseHeld = true;
		Frames (1);
		for (int i = 1; i <= 30; i++) {
			Input.mousePosition = new Vector3 (start.x + pixels * i / 30, start.y, 0);
			Frames (1);
		}
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Frames (1);
	}

	/// <summary>The Android back key, pressed for one frame and released on the next.</summary>
	public static void Back ()
	{
		Input.keysDown.Add (KeyCode.Escape);
		Frames (1);
		Input.keysUp.Add (KeyCode.Escape);
		Frames (1);
	}

	/// <summary>Fire1 to Fire3, pressed for one frame.</summary>
	public static void Button (string name)
	{
		Input.buttonsDown.Add (name);
		Frames (1);
	}

	/// <summary>The app leaves or comes back to the foreground.</summary>
	public static void Pause (bool pause)
	{
		Engine.Broadcast ("OnApplicationPause", pause);
		Frames (1);
	}

	/// <summary>Every visible text of the scene, by object name.</summary>
	public static Dictionary<string, string> Texts ()
	{
		Dictionary<string, string> texts = new Dictionary<string, string> ();
		foreach (GameObject o in Engine.Objects) {
			TextMesh t = o.GetComponent<TextMesh> ();
			Renderer r = o.GetComponent<Renderer> ();
			Vector3 p = Camera.main.WorldToScreenPoint (o.transform.position);
			bool onScreen = p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
			if (t != null && t.text != "" && (r == null || r.enabled) && o.transform.lossyScale.x != 0 && onScreen) texts [o.name] = t.text;
		}
		return texts;
	}

	public static string Show ()
	{
		return "scene " + Scene + "\n" + string.Join ("\n", Texts ().Select (p => "  " + p.Key + ": " + p.Value.Replace ("\n", " / ")));
	}

	/// <summary>Runs one typed command; false once the run should end.</summary>
	public static bool Command (string line)
	{
		string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		try {
			switch (w [0]) {
			case "tap": Tap (w [1]); break;
			case "hold": Hold (w [1], Number (w [2])); break;
			case "drag": Drag (w [1], Number (w [2])); break;
			case "key": if (w [1] == "back") Back (); break;
			case "fire": Button (w [1]); break;
			case "pause": Pause (true); break;
			case "resume": Pause (false); break;
			case "wait": Wait (Number (w [1])); break;
			case "show": Console.WriteLine (Show ()); break;
			case "quit": return false;
			default: Console.WriteLine ("commands: tap NAME, hold NAME SECONDS, drag NAME DX, key back, fire Fire1, pause, resume, wait SECONDS, show, quit"); break;
			}
		} catch (ArgumentException e) {
			Console.WriteLine (e.Message);
		} catch (IndexOutOfRangeException) {
			Console.WriteLine ("missing argument: " + line);
		}
		return !Engine.QuitRequested;
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }
}
