/*
 * Loads the notice list from the server at start and builds one prefab row per notice under root.
 * When a row's button is clicked, it fetches that notice's full text into LobbyNotice2.content. It
 * then loads the LobbyCombine scene in notice-content mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

public class LobbyNotice : MonoBehaviour {
	public class NoticeList{
		public string date;
		public string cont;
		public string str;
		public string code;
	}
	public GameObject itemPref;
	public Transform root;
	List<NoticeList> noticeList = new List<NoticeList>();
	void Start () {
		StartCoroutine (ReadNotice ());
	}

	/// <summary>
	/// Adds three fixed sample notices with only date and text set, so code stays null on each.
	/// </summary>
	void Test(){
		NoticeList nl = new NoticeList ();
		nl.date = "2016-5-23";
		nl.cont = "공지 사항입니다 필독 하싯시요";
		noticeList.Add (nl);
		nl = new NoticeList ();
		nl.date = "2016-5-23";
		nl.cont = "바보들은 나가 주세요 재수 없으니까";
		noticeList.Add (nl);
		nl = new NoticeList ();
		nl.date = "2016-5-23";
		nl.cont = "날씨가 춥습니다 모두 건강 조심하시기 바랍니다";
		noticeList.Add (nl);
	}

	/// <summary>
	/// Rows stack downward 60 units apart from anchored y 0, so the third row sits at y = -120.
	/// </summary>
	void MakeList(){
		float sy = 0f;
		for (int i = 0; i < noticeList.Count; i++) {
			GameObject go = Instantiate (itemPref);
			go.transform.parent = root;
			go.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0, sy);
			SetContent (go, noticeList [i]);
			sy = sy - 60f;
		}
	}

	void SetContent(GameObject go, NoticeList not){
		Transform tr = go.transform.FindChild ("Date");
		tr.GetComponent<Text> ().text = not.date;
		tr = go.transform.FindChild ("Button");
		Transform tr2 = tr.GetChild (0);
		tr2.GetComponent<Text> ().text = not.cont;
		Button bt = tr.GetComponent<Button> ();
		// The lambda captures this row's notice object, so each button requests its own code.
		bt.onClick.AddListener (()=>{PressRead(not);});
		bt.interactable = true;
	}

	void PressRead(NoticeList not){
		StartCoroutine (ReadNoticeText(not.code));
	}

	public void PressGoLobby(){
		StartCoroutine (NextLevel ("LobbyMain"));
	}
	IEnumerator NextLevel(string name){
		yield return Application.LoadLevelAsync (name);
	}

	IEnumerator ReadNotice(){
		string url = WWWLocated.Instance.noticeList;
		Debug.Log (url);
		WWW www =new WWW (url);
		yield return www;
		if (www.error == null) {
			string[] temp = {"@#"};
			// Records are '@#'-separated and the loop skips the first and last pieces; e.g.
			// "x@#a^^b^^c@#" splits into "x", "a^^b^^c" and "", and only the middle one becomes a
			// notice, split on '^^' into code, content and date.
			string[] va = www.text.Split(temp,System.StringSplitOptions.None);
			for (int i = 1; i < va.Length - 1; i++) {
				Debug.Log ("va:" + va [i]);
				string[] temp2 = { "^^" };
				string[] va2 = va[i].Split(temp2,System.StringSplitOptions.None);
				NoticeList nl = new NoticeList ();
				nl.code = va2[0];
				nl.cont = va2[1];
				nl.date = va2[2];
				noticeList.Add (nl);
			}
			MakeList ();
		} else {
			Debug.Log (www.error);
		}
	}

	IEnumerator ReadNoticeText(string code){
		string url = string.Format ("{0}?seqn={1}", WWWLocated.Instance.noticeText, code);
		Debug.Log (url);
		WWW www =new WWW (url);
		yield return www;
		if (www.error == null) {
			// content is static, so it survives the scene load and LobbyNotice2 reads it in Start.
			LobbyNotice2.content = www.text;
		}
		// The scene loads even when the request failed, in which case the previously stored
		// content is what gets shown.
		LobbyCombine.combineAttr = CombineAttr.NoticeCont;
		yield return Application.LoadLevelAsync ("LobbyCombine");
	}
}
