// Stand-in for the game engine's services to scripts (UnityEngine): Time, Input, Screen,
// Application, PlayerPrefs, Debug and the coroutine waits. The host (example/) sets the input and
// the platform; everything printed is also kept in Debug.Printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Unity measures deltaTime anew each frame; in this stub it starts at the engine's fixed
		/// frame step.
		/// </summary>
		public static float deltaTime = Engine.FrameStep;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	/// <summary>Input for the current frame, set by the host before it runs the frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseHeld, mouseUp;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();
		public static readonly HashSet<string> buttonsDown = new HashSet<string> ();

		/// <summary>
		/// Only button 0 is ever reported pressed here, while Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton (int button) { return button == 0 && (mouseDown || mouseHeld); }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return keysUp.Contains (key); }
		public static bool GetButtonDown (string name) { return buttonsDown.Contains (name); }

		internal static void EndFrame ()
		{
			mouseDown = mouseUp = false;
			keysDown.Clear ();
			keysUp.Clear ();
			buttonsDown.Clear ();
		}

		internal static void Clear ()
		{
			EndFrame ();
			mouseHeld = false;
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;

		/// <summary>
		/// The fullscreen argument is ignored; only the stored width and height change.
		/// </summary>
		public static void SetResolution (int w, int h, bool fullscreen)
		{
			width = w;
			height = h;
		}
	}

	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android, LinuxPlayer }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { English, Korean }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage systemLanguage =
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English;
		public static string loadedLevelName;
		public static readonly List<string> OpenedUrls = new List<string> ();

		public static string temporaryCachePath {
			get {
				string path = Path.Combine (Path.GetTempPath (), "engine-cache");
				Directory.CreateDirectory (path);
				return path;
			}
		}

		/// <summary>Ends this frame, then the scene's builder runs.</summary>
		public static void LoadLevel (string name) { Engine.RequestScene (name); }

		public static void OpenURL (string url)
		{
			OpenedUrls.Add (url);
			Debug.Log ("OpenURL: " + url);
		}

		/// <summary>
		/// Unity closes the player here. This stub only sets Engine.QuitRequested, which the host's
		/// frame loops check before running another frame.
		/// </summary>
		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
			Engine.QuitRequested = true;
		}

		/// <summary>Writes a PNG of the blank screen.</summary>
		public static void CaptureScreenshot (string filename)
		{
			Texture2D screen = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
			File.WriteAllBytes (filename, screen.EncodeToPNG ());
			Debug.Log ("CaptureScreenshot: " + filename);
		}
	}

	public static class Debug
	{
		/// <summary>Every line printed, by the game or the stand-ins.</summary>
		public static readonly List<string> Printed = new List<string> ();

		public static void Log (object message)
		{
			string line = message == null ? "Null" : message.ToString ();
			Printed.Add (line);
			Console.WriteLine (line);
		}
	}

	/// <summary>Saved values, kept in the file PLAYERPREFS_FILE names (or one in the temp folder).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? Path.Combine (Path.GetTempPath (), "playerprefs.tsv"); }
		}

		static Dictionary<string, object> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, object> ();
				if (!File.Exists (FilePath)) return values;
				foreach (string line in File.ReadAllLines (FilePath)) {
					string[] f = line.Split ('\t');
					if (f.Length < 3) continue;
					string text = Uri.UnescapeDataString (f [2]);
					values [Uri.UnescapeDataString (f [1])] = f [0] == "i" ? int.Parse (text)
						: f [0] == "f" ? float.Parse (text, CultureInfo.InvariantCulture) : (object)text;
				}
				return values;
			}
		}

		static bool dirty;

		static void Set (string key, object value)
		{
			Values [key] = value;
			dirty = true;
		}

		/// <summary>Writes the file; the engine calls it at the end of every frame.</summary>
		public static void Save ()
		{
			if (!dirty) return;
			dirty = false;
			File.WriteAllLines (FilePath, values.Select (p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t"
				+ Uri.EscapeDataString (p.Key) + "\t" + Uri.EscapeDataString (Convert.ToString (p.Value, CultureInfo.InvariantCulture))));
		}

		static T Get<T> (string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue (key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetFloat (string key, float value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }

		/// <summary>Drops every key and forgets the loaded file, so the next read loads it anew.</summary>
		public static void DeleteAll ()
		{
			File.Delete (FilePath);
			values = null;
			dirty = false;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame
	{
	}
}
