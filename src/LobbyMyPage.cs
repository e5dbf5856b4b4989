/*
 * Shows and hides a page by toggling the active state of the object's first child.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class LobbyMyPage : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	}

	public void WindowOpen(){
		transform.GetChild (0).gameObject.SetActive (true);
	}

	public void PressClose(){
		transform.GetChild (0).gameObject.SetActive (false);
	}
}
