// Stand-in for the phone's share sheet and permission plugins (NativeShare and
// AndroidRuntimePermissions): the share sheet prints and records the file and text it got;
// permission requests are granted.
using System.Collections.Generic;
using UnityEngine;

public class NativeShare
{
	public static readonly List<string> Shared = new List<string> ();
	string file, text;

	public NativeShare AddFile (string path)
	{
		file = path;
		return this;
	}

	public NativeShare SetText (string value)
	{
		text = value;
		return this;
	}

	public void Share ()
	{
		Shared.Add (file + " | " + text);
		Debug.Log ("Share sheet: " + file + " with \"" + text + "\"");
	}
}

public static class AndroidRuntimePermissions
{
	public enum Permission { Granted }

	public static Permission RequestPermission (string permission) { return Permission.Granted; }
}

namespace UnityEngine.UI
{
	/// <summary>Named by the game only in using lines; no UI type of it is used.</summary>
	public static class Placeholder
	{
	}
}
