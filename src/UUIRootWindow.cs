/*
 * Keeps one canvas root, set by InitRootUICanvas, and closes or looks up dialogs; the singleton is
 * made on first access.
 */
using UnityEngine;

/// <summary>
/// The dialogs of the screen's canvas.
/// </summary>
public class UUIRootWindow : MonoBehaviour {
	Transform root;

	private static UUIRootWindow m_instance;

	static public UUIRootWindow Instance {
		get {
			if (m_instance == null) {
				m_instance = new GameObject ("UUIRootWindow", typeof(UUIRootWindow)).GetComponent<UUIRootWindow> ();
			}
			return m_instance;
		}
	}

	public void InitRootUICanvas (string name) {
		root = GameObject.Find (name).transform;
	}

	/// <summary>
	/// Closes every dialog open on the canvas.
	/// </summary>
	public void ResetPanel () {
		// Each dialog's parents are walked up toward root; a dialog outside root ends at null and
		// stays open, and before InitRootUICanvas no dialog is closed.
		foreach (BaseWinDialog dialog in FindObjectsOfType<BaseWinDialog> ()) {
			Transform t = dialog.transform;
			while (t != null && t != root) t = t.parent;
			if (t != null) dialog.WindowClose ();
		}
	}

	public bool IsWindowOpen (int windowID) {
		// This checks active UUIWindowDepth objects in every loaded scene, not only those under
		// root.
		foreach (UUIWindowDepth window in FindObjectsOfType<UUIWindowDepth> ()) {
			if (window.windowID == windowID) return true;
		}
		return false;
	}
}
