// Stand-in for the Unity engine (not the engine): values, time, screen, prefs, logging and assets,
// with the members the game scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 Scale (Vector2 a, Vector2 b) {
			return new Vector2 (a.x * b.x, a.y * b.y);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}

		public override string ToString () {
			return "(" + x + ", " + y + ")";
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 one = new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Scale (Vector3 a, Vector3 b) {
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 size {
			get { return new Vector2 (width, height); }
		}

		public Vector2 center {
			get { return new Vector2 (x + width / 2, y + height / 2); }
		}

		public bool Contains (Vector2 p) {
			return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		public override string ToString () {
			return string.Format ("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a);
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Time {
		public static float deltaTime { get { return Engine.DeltaTime; } }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 768;
		public static int sleepTimeout;

		public static void SetResolution (int w, int h, bool fullscreen) {
			width = w;
			height = h;
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();

		public static bool HasKey (string key) {
			return prefs.ContainsKey (key);
		}

		public static string GetString (string key) {
			string v;
			return prefs.TryGetValue (key, out v) ? v : string.Empty;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static void DeleteKey (string key) {
			prefs.Remove (key);
		}
	}

	public static class Random {
		/// <summary>
		/// Seeded with 1, so every run draws the same numbers until Seed is called; Unity seeds
		/// from a different value each run.
		/// </summary>
		static System.Random random = new System.Random (1);

		internal static void Seed (int seed) {
			random = new System.Random (seed);
		}

		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			string s = Convert.ToString (message);
			Engine.Log.Add (s);
			if (Engine.Verbose) Console.Error.WriteLine (s);
		}

		public static void LogError (object message) {
			Engine.Errors.Add (Convert.ToString (message));
			Log ("ERROR " + message);
		}

		public static void Break () {
			// Only logs; Unity's Debug.Break pauses the editor.
			Log ("Debug.Break");
		}
	}

	public enum RuntimePlatform {
		LinuxPlayer,
		Android
	}

	public static class Application {
		public static RuntimePlatform platform {
			// Always LinuxPlayer, whatever the host, so branches for Android are never taken
			// against this stub.
			get { return RuntimePlatform.LinuxPlayer; }
		}

		/// <summary>The scene changes at the end of the frame after this one; kept objects stay.</summary>
		public static AsyncOperation LoadLevelAsync (string name) {
			return Engine.RequestLoad (name);
		}

		public static void Quit () {
			Engine.Quit ();
		}

		public static void CancelQuit () {
			Engine.CancelQuit ();
		}
	}

	/// <summary>Text assets under Resources/ beside the program, as name.txt.</summary>
	public static class Resources {
		public static T Load<T> (string path) where T : Object {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".txt");
			// Only TextAsset loads, and only from a .txt file; any other type gives null here,
			// while Unity loads any asset type from Resources.
			if (typeof(T) != typeof(TextAsset) || !File.Exists (file)) return null;
			return (T)(Object)new TextAsset (File.ReadAllText (file)) { name = path };
		}
	}

	public class TextAsset : Object {
		public string text { get; private set; }

		public TextAsset (string text) {
			this.text = text;
		}
	}

	/// <summary>Blank placeholder art: a name and nothing to draw.</summary>
	public class Sprite : Object {
		public Sprite (string name) {
			this.name = name;
		}
	}

	public class Texture2D : Object {
		public int width { get; private set; }
		public int height { get; private set; }
		Color[] pixels;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>Row by row from the bottom row up, as in the engine.</summary>
		public void SetPixels (Color[] colors) {
			pixels = (Color[])colors.Clone ();
		}

		public Color[] GetPixels () {
			return (Color[])pixels.Clone ();
		}

		public Color GetPixel (int x, int y) {
			// Coordinates outside the texture fall onto another row or past the array here, while
			// Unity's GetPixel clamps or repeats them by the wrap mode.
			return pixels [y * width + x];
		}

		public void Apply (bool updateMipmaps) {
		}
	}

	/// <summary>A silent clip.</summary>
	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip shot) {
		}
	}

	/// <summary>Plays one state of the given length from the moment it was added.</summary>
	public class Animator : Behaviour {
		public float length = 1f;
		readonly double start = Engine.time;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) {
			return new AnimatorStateInfo { normalizedTime = (float)((Engine.time - start) / length) };
		}
	}

	public struct AnimatorStateInfo {
		public float normalizedTime;
	}
}
