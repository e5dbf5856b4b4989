using UnityEngine;
using System.Collections;

/// <summary>
/// Closes the app 3 seconds after this scene starts. Escape quits at once without the DisConnect
/// call.
/// </summary>
public class TcpNetError : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine (WaitQuit ());
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}

	IEnumerator WaitQuit () {
		yield return new WaitForSeconds (3);
		ClientSession.Instance.DisConnect();
		Application.Quit();
	}
}
