using UnityEngine;

/// <summary>
/// A dialog that opens over a screen; it is open while its object is active.
/// </summary>
public class BaseWinDialog : MonoBehaviour {

	public void WindowOpen () {
		gameObject.SetActive (true);
	}

	public void WindowClose () {
		gameObject.SetActive (false);
	}
}
