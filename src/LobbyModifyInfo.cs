/*
 * Lets the user edit stored bank details. On start it fetches the saved bank, account and deposit
 * values into private strings. While the first child panel is active, OnGUI draws IMGUI text
 * fields over the uGUI InputFields each frame, and those fields, not the InputFields, hold the
 * edited text. On OK the three strings go to the modify endpoint, and the panel hides once the
 * request returns without error.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;

public class LobbyModifyInfo : MonoBehaviour {
	public InputField depositField, accountField, bankField;
	public GUISkin guiStyle;
	string depositStr = string.Empty;
	string accountStr = string.Empty;
	string bankStr = string.Empty;

	void Start () {
		StartCoroutine (ReadBank ());
	}
	
	void Update () {
		
	}

	public void PressClose ()
	{
		// Hiding child 0 also stops OnGUI from drawing the text fields, because OnGUI checks the
		// active state of this same child.
		transform.GetChild (0).gameObject.SetActive (false);
	}

	public void PressOk(){
		StartCoroutine (ModifyInfo());
	}

	IEnumerator ModifyInfo(){
		string url = string.Format ("{0}?device_id={1}&bank={2}&bname={3}&account={4}",
			WWWLocated.Instance.modifyUser,
			WWW.EscapeURL(MyInfo.Instance.userID),
			WWW.EscapeURL(bankStr),
			WWW.EscapeURL(depositStr),
			accountStr);
		WWW www =new WWW (url);
		yield return www;
		// On error the panel stays open, so the typed values remain for another try.
		if (www.error != null) {
			Debug.Log (www.error);
			yield break;
		}
		PressClose ();
	}

	/// <summary>
	/// Treats the RectTransform position as the rect's centre and converts it to GUI space, where y
	/// runs downward, hence Screen.height - y; e.g. width 200, position x 400, scale 1 gives a rect
	/// starting at x = 300.
	/// </summary>
	Rect RectTransformToScreenSpace (RectTransform transform){
		Vector2 size = transform.rect.size;
		Vector2 scaledSize = Vector2.Scale (transform.rect.size, transform.lossyScale);
		float x = transform.position.x - (scaledSize.x - size.x) / 2f;
		float y = transform.position.y + (scaledSize.y - size.y) / 2f;
		return new Rect(x - transform.rect.width / 2f, Screen.height - y - transform.rect.height /2f, scaledSize.x, scaledSize.y);
	}

	void OnGUI(){
		if (!transform.GetChild (0).gameObject.activeSelf)
			return;
		GUIStyle style = guiStyle.FindStyle ("InputText");
		GUI.skin.settings.cursorColor = Color.white;
		Rect rt = RectTransformToScreenSpace (depositField.GetComponent<RectTransform> ());
		depositStr = GUI.TextField (rt, depositStr, style);
		rt = RectTransformToScreenSpace (accountField.GetComponent<RectTransform> ());
		accountStr = GUI.TextField (rt, accountStr, style);
		rt = RectTransformToScreenSpace (bankField.GetComponent<RectTransform> ());
		bankStr = GUI.TextField (rt, bankStr, style);
	}


	IEnumerator ReadBank(){
		string url = string.Format("{0}?user_id={1}",WWWLocated.Instance.requestBank, WWW.EscapeURL(MyInfo.Instance.userID));
		WWW www =new WWW (url);
		yield return www;
		Debug.Log ("Login:"+www.text);
		if (www.error == null) {
			char[] temp = { '^' };
			// The reply is '^'-separated as bank, account, deposit and a fourth field; an empty
			// field leaves the current string unchanged.
			string[] va = www.text.Split (temp, System.StringSplitOptions.None);
			if (va [0].Length > 0)
				bankStr = va [0];
			if (va [1].Length > 0)
				accountStr = va [1];
			if (va [2].Length > 0)
				depositStr = va [2];
			if (va [3].Length > 0) {
			}
		}
	}
}
