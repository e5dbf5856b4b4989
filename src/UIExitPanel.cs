using UnityEngine;

/// <summary>
/// Shows networkErrorPanel while the session has an error; its button quits the game.
/// </summary>
public class UIExitPanel : MonoBehaviour {
	public GameObject networkErrorPanel;

	void Update () {
		networkErrorPanel.SetActive (ClientSession.Instance.GetError ());
	}

	public void PressExit () {
		Application.Quit ();
	}
}
