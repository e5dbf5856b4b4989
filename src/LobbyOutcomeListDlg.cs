/*
 * A dialog listing past withdrawal records. ReadList fetches '#'-separated records from the
 * outcomeList endpoint and parses them into ChargeListItem, and MakeList rebuilds the rows under
 * root. Each row's delete button asks for confirmation in alertDlg, sends the row's number as del
 * to the same endpoint, then reads the list again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

public class LobbyOutcomeListDlg : BaseWinDialog {
	public class ChargeListItem{
		public int number;
		public string date = string.Empty;
		public string money = string.Empty;
		public string name = string.Empty;
		public string status = string.Empty;
		public string result = string.Empty;
	}
	List<ChargeListItem> chargeItem = new List<ChargeListItem> ();
	public GameObject itemPref;
	public Transform root;
	public LobbyAlertDlg alertDlg;
	List<GameObject> objList = new List<GameObject>();
	/// <summary>
	/// Holds the record number between PressDelete and the confirm callback CallExe.
	/// </summary>
	string delName = string.Empty;

	void Start () {
	}
	
	void PressClose(){
		WindowClose ();
	}

	void SetContent(GameObject go, ChargeListItem item){
		Transform tr = go.transform.FindChild ("Date");
		tr.GetComponent<Text> ().text = item.date;
		tr = go.transform.FindChild ("Money");
		tr.GetComponent<Text> ().text = item.money;
		tr = go.transform.FindChild ("Name");
		tr.GetComponent<Text> ().text = item.name;
		tr = go.transform.FindChild ("Status");
		tr.GetComponent<Text> ().text = item.status;
		tr = go.transform.FindChild ("Result");
		tr.GetComponent<Text> ().text = item.result;
	}

	void MakeList(){
		for (int i = 0; i < objList.Count; i++) {
			// Old rows are destroyed before rebuilding, so repeated reads, such as after a delete,
			// don't stack rows.
			Object.DestroyImmediate (objList [i]);
		}
		objList.Clear ();
		float sy = 0f;
		for (int i = 0; i < chargeItem.Count; i++) {
			GameObject go = Instantiate (itemPref);
			// The row name carries the record number, and PressDelete reads it back as the delete
			// key.
			go.name = chargeItem [i].number.ToString ();
			go.transform.parent = root;
			go.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0, sy);
			SetContent (go, chargeItem [i]);
			objList.Add (go);
			Transform tr = go.transform.FindChild ("ButtonDel");
			Button bt = tr.GetComponent<Button> ();
			bt.onClick.AddListener(()=>{PressDelete(go);});
			sy = sy - 50f;
			// The check runs after the row is added, so at most eight rows appear (i from 0 to 7)
			// before the break.
			if (i > 6)
				break;
		}
		Debug.Log ("goL:" + chargeItem.Count);
	}

	public void ReadList(){
		StartCoroutine (IReadList ());
	}

	public void PressDelete(GameObject go){
		delName = go.name;
		alertDlg.contText.text = "출금 기록을 삭제할까요?";
		alertDlg.buttonType = 1;
		alertDlg.callFunc = CallExe;
		alertDlg.WindowOpen ();
	}

	void CallExe(){
		StartCoroutine (IDelete (delName));
	}

	IEnumerator IDelete(string number){
		string url = string.Format ("{0}?user_id={1}&del={2}", WWWLocated.Instance.outcomeList, WWW.EscapeURL(MyInfo.Instance.userID), number);
		Debug.Log (url);
		WWW www =new WWW (url);
		yield return www;
		ReadList ();
	}

	IEnumerator IReadList(){
		string url = string.Format ("{0}?user_id={1}", WWWLocated.Instance.outcomeList, WWW.EscapeURL(MyInfo.Instance.userID));
		Debug.Log (url);
		WWW www =new WWW (url);
		yield return www;
		// Items are cleared before the error check; on failure MakeList is not called, so the old
		// rows stay on screen.
		chargeItem.Clear ();
		if (www.error == null) {
			string[] temp = { "#" };
			// A trailing '#' leaves an empty last piece, which the loop skips. Fields are
			// '|'-separated: date, money and status at 0 to 2, name at 5, number at 6.
			// Convert.ToInt32 throws if the number field is not numeric.
			string[] va = www.text.Split (temp, System.StringSplitOptions.None);

			for (int i = 0; i < va.Length - 1; i++) {
				string[] temp2 = { "|" };
				string[] va2 = va [i].Split (temp2, System.StringSplitOptions.None);
				ChargeListItem item = new ChargeListItem ();
				item.date = va2 [0];
				item.money = va2 [1];
				item.status = va2 [2];
				item.name = va2 [5];
				item.result = string.Empty;
				item.number = System.Convert.ToInt32(va2 [6]);
				chargeItem.Add (item);
			}
			MakeList ();
		}
	}
}
