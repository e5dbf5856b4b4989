// The example's command interpreter: it does the engine's part for a person or a test, turning typed
// commands into clicks, typing, keys and game time, and shows what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Example {

	/// <summary>
	/// Drives the game one typed command at a time. Do splits off the command word and sends the
	/// rest to waiting, clicking, typing or key handlers. After clicking, typing or a key press it
	/// advances the engine by exactly one Step, so the handler's effect is visible to the next
	/// show.
	/// </summary>
	public class Player {
		/// <summary>Starts the game afresh at the named scene.</summary>
		public Player (string firstScene) {
			// The engine is reset before the builder is set and the first scene is loaded.
			// Scenes.Load returns false for a name it has no builder for.
			Engine.Reset ();
			Engine.SceneBuilder = Scenes.Load;
			Engine.LoadScene (firstScene);
		}

		/// <summary>Runs one command and returns what it printed.</summary>
		public string Do (string line) {
			// The line is split at the first space only. For example, "type Canvas/InputFieldID
			// abc def" becomes "type" and "Canvas/InputFieldID abc def", leaving the rest for the
			// handler to split again.
			string[] parts = line.Trim ().Split (new[] { ' ' }, 2);
			string arg = parts.Length > 1 ? parts [1] : string.Empty;
			switch (parts [0]) {
			case "":
				return string.Empty;
			case "show":
				return Show ();
			case "wait":
				// Parsing uses the invariant culture, so "0.5" means half a second in any locale.
				// A missing or malformed number throws out of Do.
				Engine.Run (float.Parse (arg, CultureInfo.InvariantCulture));
				return string.Empty;
			case "click":
				return Step (Click (arg));
			case "type":
				// The path ends at the second space and the text may hold spaces. With no text, an
				// empty string is typed, which clears the field.
				string[] pt = arg.Split (new[] { ' ' }, 2);
				return Step (Type (pt [0], pt.Length > 1 ? pt [1] : string.Empty));
			case "key":
				KeyCode key;
				// The key name is matched ignoring case, so "return" finds KeyCode.Return.
				if (!Enum.TryParse (arg, true, out key)) return "no such key: " + arg;
				Engine.PressKey (key);
				return Step (string.Empty);
			case "quit":
				Application.Quit ();
				// The loop steps up to 3000 frames for the quit to take effect, then reports
				// whether it did.
				for (int i = 0; i < 3000 && !Engine.HasQuit; i++) Engine.Step ();
				return Engine.HasQuit ? "quit" : "still running";
			}
			return "unknown command: " + parts [0];
		}

		/// <summary>
		/// Every input command passes through here, so a handler runs before the frame that reacts
		/// to it.
		/// </summary>
		static string Step (string said) {
			Engine.Step ();
			return said;
		}

		/// <summary>An object by its path of names from a root, such as Canvas/Login/ButtonLogin.</summary>
		public static GameObject Find (string path) {
			// The path is split at the first slash only: "Canvas/Login/ButtonLogin" gives root
			// "Canvas", and Transform.Find walks "Login/ButtonLogin" below it.
			string[] names = path.Split (new[] { '/' }, 2);
			// Roots sharing a name are tried in turn, and the first one holding the rest of the
			// path wins.
			foreach (GameObject root in Engine.Roots ()) {
				if (root.name != names [0]) continue;
				if (names.Length == 1) return root;
				Transform t = root.transform.Find (names [1]);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		static string Click (string target) {
			GameObject go = Find (target);
			Button button = go != null ? go.GetComponent<Button> () : null;
			if (button == null) {
				// Without a uGUI button at the path, IMGUI buttons drawn last frame are matched by
				// their exact text.
				foreach (GUI.Drawn d in Engine.GuiControls) {
					if (d.kind == "button" && d.text == target) {
						// An IMGUI click is queued as a mouse press at the control's centre and
						// skips the active and interactable checks below.
						Engine.QueueEvent (new UnityEngine.Event (EventType.MouseDown) { mousePosition = d.rect.center });
						return string.Empty;
					}
				}
				foreach (Button b in UnityEngine.Object.FindObjectsOfType<Button> ()) {
					Text label = b.transform.childCount > 0 ? b.transform.GetChild (0).GetComponent<Text> () : null;
					// There is no break, so when several buttons share a label, the last one
					// FindObjectsOfType returns is used; a path is needed to pick a particular
					// one.
					if (label != null && label.text == target) button = b;
				}
			}
			if (button == null) return "no such button: " + target;
			if (!button.gameObject.activeInHierarchy) return "not active: " + target;
			if (!button.interactable) return "not interactable: " + target;
			button.onClick.Invoke ();
			return string.Empty;
		}

		/// <summary>Into the IMGUI text field drawn over the object, else into its InputField.</summary>
		static string Type (string path, string text) {
			GameObject go = Find (path);
			if (go == null) return "no such object: " + path;
			// IMGUI measures y from the top of the screen, so y is flipped: with a screen 768
			// high, an object at y 400 is looked for at 368.
			Vector2 at = new Vector2 (go.transform.position.x, Screen.height - go.transform.position.y);
			foreach (GUI.Drawn d in Engine.GuiControls) {
				if (d.kind != "field" || !d.rect.Contains (at)) continue;
				Engine.QueueEvent (new UnityEngine.Event (EventType.MouseDown) { mousePosition = at });
				// Ctrl+A selects the old text so the typed characters replace it. With no text, a
				// Backspace deletes that selection instead.
				Engine.QueueEvent (new UnityEngine.Event (EventType.KeyDown) { keyCode = KeyCode.A, control = true });
				if (text.Length == 0) Engine.QueueEvent (new UnityEngine.Event (EventType.KeyDown) { keyCode = KeyCode.Backspace });
				foreach (char ch in text) Engine.QueueEvent (new UnityEngine.Event (EventType.KeyDown) { character = ch });
				return string.Empty;
			}
			InputField field = go.GetComponent<InputField> ();
			if (field == null) return "no text field at: " + path;
			// Without an IMGUI field over the object, its InputField text is assigned outright.
			field.text = text;
			return string.Empty;
		}

		/// <summary>The scene, every active Text (and InputField, texture, and Image with a sprite), and the IMGUI drawn last frame.</summary>
		public static string Show () {
			StringBuilder sb = new StringBuilder ("scene: " + Engine.SceneName + "\n");
			foreach (GameObject root in Engine.Roots ()) ShowTree (root, root.name, sb);
			foreach (GUI.Drawn d in Engine.GuiControls) sb.Append ("[gui ").Append (d.kind).Append (' ').Append (d.rect.x).Append (',').Append (d.rect.y).Append ("] ").Append (d.text).Append ('\n');
			return sb.ToString ();
		}

		/// <summary>The texture's mean colour in its top, middle and bottom thirds.</summary>
		static string Thirds (Texture2D tex) {
			// GetPixels starts with the bottom row, so third 0 (top) begins at height − rows. For
			// a 144-row texture, rows is 48 and the top third covers rows 96 to 143.
			Color[] pixels = tex.GetPixels ();
			string[] thirds = new string[3];
			for (int t = 0; t < 3; t++) {
				Color sum = new Color (0, 0, 0, 0);
				// Integer division drops leftover rows: with height 100, rows is 33 and row 0
				// falls in no third.
				int rows = tex.height / 3, from = tex.height - (t + 1) * rows;
				for (int i = from * tex.width; i < (from + rows) * tex.width; i++) sum = new Color (sum.r + pixels [i].r, sum.g + pixels [i].g, sum.b + pixels [i].b, sum.a + pixels [i].a);
				float n = rows * tex.width;
				thirds [t] = new Color (sum.r / n, sum.g / n, sum.b / n, sum.a / n).ToString ();
			}
			return "top " + thirds [0] + ", middle " + thirds [1] + ", bottom " + thirds [2];
		}

		static void ShowTree (GameObject go, string path, StringBuilder sb) {
			// An inactive object ends the walk for its whole subtree.
			if (!go.activeInHierarchy) return;
			Text text = go.GetComponent<Text> ();
			if (text != null && text.enabled) sb.Append (path).Append (": ").Append (text.text).Append ('\n');
			InputField field = go.GetComponent<InputField> ();
			if (field != null) sb.Append (path).Append (": [").Append (field.text).Append ("]\n");
			RawImage raw = go.GetComponent<RawImage> ();
			if (raw != null) sb.Append (path).Append (": <texture ").Append (Thirds (raw.texture)).Append (">\n");
			Image image = go.GetComponent<Image> ();
			// Images without a sprite, such as the blank ones behind buttons, are left out.
			if (image != null && image.enabled && image.sprite != null) sb.Append (path).Append (": <").Append (image.sprite.name).Append (">\n");
			for (int i = 0; i < go.transform.childCount; i++) {
				GameObject child = go.transform.GetChild (i).gameObject;
				// Child paths use the same slash form that Find accepts, so a printed path can be
				// passed back to click or type.
				ShowTree (child, path + "/" + child.name, sb);
			}
		}
	}
}
