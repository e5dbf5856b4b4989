// The example's helpers for building scenes in code: what a scene file would hold, with blank
// placeholder art and silent clips.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example {

	static class Build {
		public static GameObject Obj (string name, Transform parent, float x = 0, float y = 0, float w = 100, float h = 30, bool active = true) {
			GameObject go = new GameObject (name);
			if (parent != null) go.transform.parent = parent;
			RectTransform rt = (RectTransform)go.transform;
			rt.anchoredPosition = new Vector2 (x, y);
			rt.sizeDelta = new Vector2 (w, h);
			go.SetActive (active);
			return go;
		}

		public static Transform Canvas () {
			return Obj ("Canvas", null, Screen.width / 2, Screen.height / 2, Screen.width, Screen.height).transform;
		}

		public static Text Label (string name, Transform parent, float x, float y, string text = "") {
			Text t = Obj (name, parent, x, y, 200).AddComponent<Text> ();
			t.text = text;
			return t;
		}

		public static Image Img (string name, Transform parent, float x = 0, float y = 0, Sprite sprite = null, bool active = true) {
			Image i = Obj (name, parent, x, y, 100, 100, active).AddComponent<Image> ();
			i.sprite = sprite;
			return i;
		}

		/// <summary>A button with an Image and a Text child, wired as the scene's listener would be.</summary>
		public static Button Btn (string name, Transform parent, float x, float y, string label, UnityAction onClick, bool active = true) {
			GameObject go = Obj (name, parent, x, y, 120, 40, active);
			go.AddComponent<Image> ();
			Button b = go.AddComponent<Button> ();
			Label ("Text", go.transform, 0, 0, label);
			if (onClick != null) b.onClick.AddListener (onClick);
			return b;
		}

		public static InputField Field (string name, Transform parent, float x, float y, float w = 200) {
			return Obj (name, parent, x, y, w, 30).AddComponent<InputField> ();
		}

		public static Sprite[] Sprites (string prefix, int count) {
			Sprite[] s = new Sprite[count];
			for (int i = 0; i < count; i++) s [i] = new Sprite (prefix + i);
			return s;
		}

		public static GUISkin Skin () {
			return new GUISkin ();
		}

		/// <summary>The alert dialog of the lobby screens, closed until opened.</summary>
		public static LobbyAlertDlg Alert (Transform canvas, int windowID = 1) {
			GameObject go = Obj ("AlertDlg", canvas, 0, 0, 500, 300, false);
			LobbyAlertDlg dlg = go.AddComponent<LobbyAlertDlg> ();
			go.AddComponent<UUIWindowDepth> ().windowID = windowID;
			dlg.contText = Label ("Text", go.transform, 0, 60);
			Btn ("ButtonOK1", go.transform, 0, -100, "확인", dlg.PressOk);
			Btn ("ButtonOK2", go.transform, -80, -100, "확인", dlg.PressOk);
			Btn ("ButtonOK3", go.transform, 80, -100, "취소", dlg.PressClose);
			return dlg;
		}

		/// <summary>A list item prefab: Date, Money, Name, Status, Result texts and a delete button.</summary>
		public static GameObject ListItem () {
			GameObject item = Obj ("Item", null, 0, 0, 800, 40);
			foreach (string n in new[] { "Date", "Money", "Name", "Status", "Result" }) Label (n, item.transform, 0, 0);
			Btn ("ButtonDel", item.transform, 350, 0, "삭제", null);
			return Engine.Prefab (item);
		}
	}
}
