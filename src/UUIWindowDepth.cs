using UnityEngine;

/// <summary>
/// Names a dialog for UUIRootWindow.IsWindowOpen.
/// </summary>
public class UUIWindowDepth : MonoBehaviour {
	public int windowID;
}
