/*
 * Shows the user's charge history as a list of rows. ReadList starts IReadList, which downloads
 * the records, parses them into ChargeListItem objects and has MakeList rebuild the row objects. A
 * row's delete button goes through PressDelete, a confirmation alert, CallExe and IDelete, and
 * then reads the list again. delName carries the chosen record number from PressDelete to CallExe
 * across the wait for confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;

public class LobbyChargeListDlg : BaseWinDialog {
	public GameObject itemPref;
	public Transform root;
	public LobbyAlertDlg alertDlg;

	/// <summary>
	/// chargeItem holds the parsed records; objList holds the row objects currently shown, so the
	/// next rebuild can destroy them.
	/// </summary>
	List<ChargeListItem> chargeItem = new List<ChargeListItem>();
	List<GameObject> objList = new List<GameObject>();
	string delName = string.Empty;

	// Use this for initialization
	void Start () {
		
	}

	#region
	void PressClose()
	{
		WindowClose ();
	}

	/// <summary>
	/// The row prefab must have children named Date, Money, Name, Status and Result, each with a
	/// Text.
	/// </summary>
	void SetContent(GameObject go, ChargeListItem item)
	{
		Transform findT;

		findT = go.transform.FindChild("Date");
		findT.GetComponent<Text>().text = item.date;

		findT = go.transform.FindChild("Money");
		findT.GetComponent<Text>().text = item.money;

		findT = go.transform.FindChild("Name");
		findT.GetComponent<Text>().text = item.name;

		findT = go.transform.FindChild("Status");
		findT.GetComponent<Text>().text = item.status;

		findT = go.transform.FindChild("Result");
		findT.GetComponent<Text>().text = item.result;

	}

	void MakeList()
	{
		// Old rows are destroyed first, so repeated reads do not stack rows.
		for (int i = 0; i < objList.Count; i++) {
			DestroyImmediate (objList [i]);
		}
		objList.Clear ();

		float y = 0;

		for (int i=0; i < chargeItem.Count; i++) {
			GameObject go = Instantiate (itemPref);
			// The row name stores the record number; PressDelete reads it back as the delete key.
			go.name = chargeItem [i].number.ToString ();
			go.transform.parent = root;
			go.GetComponent<RectTransform> ().anchoredPosition	= new Vector3 (0, y);
			SetContent (go, chargeItem[i]);
			objList.Add (go);
			Transform findT = go.transform.FindChild ("ButtonDel");
			Button btn = findT.GetComponent<Button> ();
			// go is declared inside the loop, so each listener captures its own row.
			btn.onClick.AddListener(() => {PressDelete(go);});
			y -= 50;
			// The break comes after the row is added, so at most eight rows are shown (i = 0 to
			// 7), spaced 50 units downward.
			if (i > 6)
				break;
		}

		Debug.Log ("goL:" + chargeItem.Count);
	}

	public void ReadList()
	{
		StartCoroutine (IReadList ());
	}

	public void PressDelete(GameObject go)
	{
		delName = go.name;
		alertDlg.contText.text = "충전 기록을 삭제할까요?";
		alertDlg.buttonType = 1;
		alertDlg.callFunc = CallExe;
		alertDlg.WindowOpen ();
	}

	void CallExe()
	{
		StartCoroutine (IDelete (delName));
	}
	#endregion

	#region WWW 
	/// <summary>
	/// The server reply is ignored; the list is read again whether or not the delete succeeded.
	/// </summary>
	IEnumerator IDelete(string number)
	{
		string url = string.Format ("{0}?user_id={1}&del={2}",
			WWWLocated.Instance.chargeList,
			WWW.EscapeURL(MyInfo.Instance.userID),
			number);
		Debug.Log (url);
		WWW www = new WWW (url);
		yield return www;
		ReadList ();
	}

	IEnumerator IReadList()
	{
		string url = string.Format ("{0}?user_id={1}", WWWLocated.Instance.chargeList, WWW.EscapeURL(MyInfo.Instance.userID));
		Debug.Log (url);
		WWW www = new WWW (url);
		yield return www;

		// The list is cleared even on error, but MakeList runs only on success, so the old rows
		// stay on screen.
		chargeItem.Clear ();
		if (www.error == null) {
			string[] temp2 = new string[] { "#" };
			string[] va = www.text.Split (temp2, System.StringSplitOptions.None);
			// Records end with '#', so the last piece after splitting is skipped:
			// "d|m|s|n|12#d|m|s|n|13#" gives two items. Fields come in the order date, money,
			// status, name, number, and a number that is not an int throws.
			for (int i = 0; i < va.Length-1; i++) {
				string[] temp = new string[] { "|" };
				string[] va2 = va [i].Split (temp, System.StringSplitOptions.None);
				ChargeListItem item = new ChargeListItem ();
				item.date = va2 [0];
				item.money = va2 [1];
				item.status = va2 [2];
				item.name = va2[3];
				item.result = string.Empty;
				item.number = Convert.ToInt32(va2[4]);
				chargeItem.Add (item);
			}

			MakeList ();
		}
	}
	#endregion

	/// <summary>
	/// number is the server key for the record; result is always left empty by IReadList.
	/// </summary>
	public class ChargeListItem {
		public int number;
		public string date = string.Empty;
		public string money = string.Empty;
		public string name = string.Empty;
		public string status = string.Empty;
		public string result = string.Empty;
	}

}
