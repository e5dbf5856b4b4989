using UnityEngine;
using System.Collections;

public class TCPIpGet : MonoBehaviour {

	public string nextLevel;
	/// <summary>
	/// Empty until the HTTP request succeeds. TCPMainSimple connects every endpoint to this
	/// address.
	/// </summary>
	public static string ajaxIP = string.Empty;

	// Use this for initialization
	void Start () {
		Screen.SetResolution (1280, 768, false);
		StartCoroutine (IGetIP ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public IEnumerator IGetIP () {
		WWW www = new WWW(WWWLocated.Instance.IP);
		Debug.Log ("GetIPsxxxx:("+WWWLocated.Instance.IP+")");
		yield return www;
		Debug.Log(",,,,,,,,,,,");
		// On error the NetError scene is loaded in place of the next one.
		if (www.error == null) {
			ajaxIP = www.text;
			Debug.Log("GetIP:("+ajaxIP+")");
			Application.LoadLevelAsync(nextLevel);
		} else {
			Application.LoadLevelAsync("NetError");
		}
		Debug.Log ("error:?" + www.error);
	}
}
