// Stand-in for the Unity engine (not the engine): immediate-mode GUI and input. OnGUI runs once for each
// queued input event and once to repaint; a click inside a control's rect focuses a text field or presses
// a button, and the characters typed then go into the focused field.
using System.Collections.Generic;

namespace UnityEngine {

	public enum EventType {
		MouseDown,
		KeyDown,
		Repaint,
		Used
	}

	public enum KeyCode {
		None,
		Backspace,
		Tab,
		Return,
		Escape,
		Space,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		UpArrow, DownArrow, LeftArrow, RightArrow
	}

	public class Event {
		public static Event current;
		public EventType type;
		public KeyCode keyCode;
		public char character;
		/// <summary>With KeyCode.A: select all, so the next character replaces the text.</summary>
		public bool control;
		public Vector2 mousePosition;

		public Event (EventType type) {
			this.type = type;
		}

		public void Use () {
			type = EventType.Used;
		}
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.keysDown.Contains (key);
		}
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISettings {
		public Color cursorColor;
	}

	public class GUISkin : Object {
		public GUISettings settings = new GUISettings ();
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle> ();

		public GUIStyle FindStyle (string styleName) {
			GUIStyle s;
			if (!styles.TryGetValue (styleName, out s)) styles [styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	public static class GUI {
		public delegate void WindowFunction (int id);

		/// <summary>One control as drawn in the last repaint, with its rect on screen.</summary>
		public struct Drawn {
			public string kind;
			public Rect rect;
			public string text;
		}

		public static int depth;
		public static GUISkin skin = new GUISkin ();
		internal static List<Drawn> drawn = new List<Drawn> ();
		static readonly Stack<Vector2> groups = new Stack<Vector2> ();
		static Rect? focus;
		static bool selectAll;

		internal static void Clear () {
			drawn = new List<Drawn> ();
			focus = null;
			selectAll = false;
		}

		internal static void BeginPass () {
			groups.Clear ();
		}

		static Rect Screen (Rect r) {
			foreach (Vector2 g in groups) {
				r.x += g.x;
				r.y += g.y;
			}
			return r;
		}

		static void Record (string kind, Rect r, string text) {
			if (Event.current.type == EventType.Repaint) drawn.Add (new Drawn { kind = kind, rect = Screen (r), text = text });
		}

		static bool Clicked (Rect r) {
			Event e = Event.current;
			if (e.type != EventType.MouseDown || !Screen (r).Contains (e.mousePosition)) return false;
			e.Use ();
			return true;
		}

		public static string TextField (Rect r, string text, GUIStyle style) {
			return TextField (r, text, -1, style);
		}

		public static string TextField (Rect r, string text, int maxLength, GUIStyle style) {
			Event e = Event.current;
			Rect at = Screen (r);
			if (Clicked (r)) {
				focus = at;
				selectAll = false;
			} else if (e.type == EventType.KeyDown && focus.Equals (at)) {
				if (e.control && e.keyCode == KeyCode.A) {
					selectAll = true;
					e.Use ();
				} else if (e.keyCode == KeyCode.Backspace) {
					text = selectAll || text.Length == 0 ? string.Empty : text.Substring (0, text.Length - 1);
					selectAll = false;
					e.Use ();
				} else if (e.character != '\0' && e.character != '\n') {
					text = selectAll ? string.Empty : text;
					selectAll = false;
					if (maxLength < 0 || text.Length < maxLength) text += e.character;
					e.Use ();
				}
			}
			Record ("field", r, text);
			return text;
		}

		public static bool Button (Rect r, string text) {
			return Button (r, text, null);
		}

		public static bool Button (Rect r, string text, GUIStyle style) {
			Record ("button", r, text);
			return Clicked (r);
		}

		public static void Label (Rect r, string text) {
			Label (r, text, null);
		}

		public static void Label (Rect r, string text, GUIStyle style) {
			Record ("label", r, text);
		}

		public static void Box (Rect r, string text) {
			Record ("box", r, text);
		}

		public static void BeginGroup (Rect r) {
			groups.Push (new Vector2 (r.x, r.y));
		}

		public static void EndGroup () {
			groups.Pop ();
		}

		public static Rect Window (int id, Rect r, WindowFunction func, string title) {
			Box (r, title);
			BeginGroup (r);
			func (id);
			EndGroup ();
			return r;
		}
	}
}
