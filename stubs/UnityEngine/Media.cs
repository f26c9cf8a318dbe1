// Stand-in for the game engine's rendering, animation, audio and download types (UnityEngine).
// Nothing is drawn or heard: renderers, clips, sounds and particles record what the game asks of
// them. Art is missing, so a clip moves nothing unless the scene gave it an end scale or position.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public Color GetColor (string property)
		{
			Color c;
			return colors.TryGetValue (property, out c) ? c : Color.white;
		}

		public void SetColor (string property, Color color) { colors [property] = color; }

		internal Material Copy ()
		{
			Material m = new Material { mainTexture = mainTexture, mainTextureOffset = mainTextureOffset, name = name };
			foreach (KeyValuePair<string, Color> p in colors) m.colors [p.Key] = p.Value;
			return m;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public Color color = Color.white;
	}

	public class Font : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
		public TextAsset (string text) { this.text = text; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { RGB24, RGBA32 }

	/// <summary>Pixels of a blank (black) image; EncodeToPNG writes a real PNG of them.</summary>
	public class Texture2D : Texture
	{
		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D (int width, int height) : this (width, height, TextureFormat.RGBA32, false) { }

		/// <summary>The screen draws nothing, so what is read is black.</summary>
		public void ReadPixels (Rect source, int x, int y, bool mipmap) { }

		public void Apply () { }

		public byte[] EncodeToPNG ()
		{
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			Big (header, 0, (uint)width);
			Big (header, 4, (uint)height);
			header [8] = 8;
			header [9] = 2;
			Chunk (png, "IHDR", header);
			MemoryStream rows = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (rows, CompressionLevel.Fastest, true)) {
				byte[] row = new byte[1 + width * 3];
				for (int i = 0; i < height; i++) z.Write (row, 0, row.Length);
			}
			Chunk (png, "IDAT", rows.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void Big (byte[] b, int at, uint v)
		{
			b [at] = (byte)(v >> 24);
			b [at + 1] = (byte)(v >> 16);
			b [at + 2] = (byte)(v >> 8);
			b [at + 3] = (byte)v;
		}

		static void Chunk (Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			Big (head, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) head [4 + i] = (byte)type [i];
			s.Write (head, 0, 8);
			s.Write (data, 0, data.Length);
			uint crc = 0xffffffff;
			for (int i = 4; i < 8 + data.Length; i++) {
				crc ^= i < 8 ? head [i] : data [i - 8];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			Big (tail, 0, ~crc);
			s.Write (tail, 0, 4);
		}
	}

	/// <summary>A clip known by name. The scene may give it the end scale or position it leaves its
	/// object at; playing it applies that at once.</summary>
	public class AnimationClip : Object
	{
		public bool setsScale, setsPosition;
		public Vector3 endScale, endPosition;

		public AnimationClip (string name) { this.name = name; }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public readonly List<AnimationClip> clips = new List<AnimationClip> ();
		public readonly List<string> Played = new List<string> ();
		public bool isPlaying;

		public bool Play () { return clip == null ? false : Play (clip.name); }

		public bool Play (string name)
		{
			Played.Add (name);
			isPlaying = true;
			AnimationClip c = clips.Find (k => k.name == name);
			if (c == null && clip != null && clip.name == name) c = clip;
			if (c != null && c.setsScale) transform.localScale = c.endScale;
			if (c != null && c.setsPosition) transform.localPosition = c.endPosition;
			return true;
		}

		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying;
		public int PlayCount;

		public void Play ()
		{
			isPlaying = true;
			PlayCount++;
		}

		public void Stop () { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public float startSpeed, startSize, startLifetime;
		public int maxParticles = 1000;
		public bool isPlaying;
		public int PlayCount;
		public VelocityOverLifetimeModule velocityOverLifetime = new VelocityOverLifetimeModule ();

		public class VelocityOverLifetimeModule
		{
			public float y;
		}

		public void Play ()
		{
			isPlaying = true;
			PlayCount++;
		}

		public void Stop () { isPlaying = false; }
		public void Clear () { }
	}

	/// <summary>A real download through the framework's HTTP client (file:// read from disk at once,
	/// so that a local banner arrives on the next frame in every run).</summary>
	public class WWW : IDisposable
	{
		readonly Task<byte[]> download;

		public WWW (string url)
		{
			Uri uri = new Uri (url);
			if (!uri.IsFile) {
				download = new HttpClient ().GetByteArrayAsync (uri);
				return;
			}
			try {
				download = Task.FromResult (File.ReadAllBytes (uri.LocalPath));
			} catch (IOException e) {
				download = Task.FromException<byte[]> (e);
			}
		}

		public bool isDone { get { return download.IsCompleted; } }

		public string error {
			get { return download.IsFaulted ? download.Exception.InnerException.Message : null; }
		}

		public byte[] bytes { get { return download.Result; } }

		/// <summary>The downloaded image; a PNG's size is read from its header.</summary>
		public Texture2D texture {
			get {
				byte[] b = bytes;
				bool png = b.Length > 24 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G';
				return png ? new Texture2D (b [16] << 24 | b [17] << 16 | b [18] << 8 | b [19], b [20] << 24 | b [21] << 16 | b [22] << 8 | b [23])
					: new Texture2D (8, 8);
			}
		}

		public void Dispose () { }
	}
}
