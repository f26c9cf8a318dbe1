// Helpers the scene builders share: objects as the scene files would hold them, with blank
// materials and clips known only by name.
using System.Linq;
using UnityEngine;

public static class Kit
{
	public static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject o = new GameObject (name);
		if (parent != null) o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	public static T With<T> (this GameObject o) where T : Component, new() { return o.AddComponent<T> (); }

	/// <summary>A drawn object with a box collider and an Animation: what a button is.</summary>
	public static GameObject Button (string name, float x, float y, float z = 0, Transform parent = null, float size = 1)
	{
		GameObject o = Image (name, x, y, z, parent);
		o.transform.localScale = new Vector3 (size, size, 1);
		o.With<BoxCollider> ();
		o.With<Animation> ();
		return o;
	}

	public static GameObject Image (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject o = Obj (name, x, y, z, parent);
		o.With<MeshRenderer> ();
		return o;
	}

	public static GameObject Label (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject o = Image (name, x, y, z, parent);
		o.With<TextMesh> ();
		o.With<Animation> ();
		return o;
	}

	public static GameObject Sound (string name, Transform parent = null)
	{
		GameObject o = Obj (name, 0, 0, 0, parent);
		o.With<AudioSource> ();
		return o;
	}

	public static ParticleSystem Effect (string name, Transform parent = null)
	{
		return Obj (name, 0, 0, 0, parent).With<ParticleSystem> ();
	}

	public static Camera MainCamera (float x = 0, float y = 0, float z = -10)
	{
		GameObject o = Obj ("Main Camera", x, y, z);
		o.tag = "MainCamera";
		o.With<Animation> ();
		return o.With<Camera> ();
	}

	/// <summary>The mascot that InGame and the shop both hold, set on the script's fields of these
	/// names: the event table, the figure with its four images, the text box and the eyes.</summary>
	public static T Mascot<T> (Vector3 place, Transform parent, Vector3 box) where T : MonoBehaviour, new()
	{
		T dog = Obj (typeof(T).Name).With<T> ();
		GameObject main = Obj ("PigDogMain", place.x, place.y, place.z, parent);
		GameObject figure = Obj ("PigDogObject", 0, 0, 0, main.transform);
		GameObject pig = Obj ("PigDog", 0, 0, 0, figure.transform);
		GameObject textBox = Obj ("PigDogTextBox", box.x, box.y, box.z, main.transform);
		foreach (GameObject o in new[] { figure, pig, textBox }) o.With<Animation> ();
		object[] values = { Host.Data ("PigDog.csv"), main, figure, pig, new[] { 0, 1, 2, 3 }.Select (i => Image ("PigDogImage" + i, 0, 0, 0, pig.transform)).ToArray (),
			textBox, Label ("PigDogText", 0, 0, -0.1f, textBox.transform), Mat ("EyeNumber"), Mat ("EyeSad"), Mat ("EyePeace"), Mat ("EyeSurprise") };
		string[] fields = { "PigDogCsv", "PigDogMain", "PigDogObject", "PigDog", "PigDogImage", "PigDogTextBox", "PigDogText",
			"PigDogEye_Number", "PigDogEye_Sad", "PigDogEye_Peace", "PigDogEye_Surprise" };
		for (int i = 0; i < fields.Length; i++) typeof(T).GetField (fields [i]).SetValue (dog, values [i]);
		return dog;
	}

	/// <summary>An inactive template that only Instantiate copies.</summary>
	public static GameObject Prefab (GameObject o)
	{
		o.SetActive (false);
		return o;
	}

	public static Material Mat (string name) { return new Material { name = name }; }

	/// <summary>A clip that leaves its object at the given scale.</summary>
	public static AnimationClip Grow (string name, float x, float y, float z = 1)
	{
		return new AnimationClip (name) { setsScale = true, endScale = new Vector3 (x, y, z) };
	}

	/// <summary>A clip that leaves its object at the given local position.</summary>
	public static AnimationClip Move (string name, float x, float y, float z)
	{
		return new AnimationClip (name) { setsPosition = true, endPosition = new Vector3 (x, y, z) };
	}

	public static AnimationClip[] Clips (params string[] names)
	{
		AnimationClip[] clips = new AnimationClip[names.Length];
		for (int i = 0; i < names.Length; i++) clips [i] = new AnimationClip (names [i]);
		return clips;
	}
}
