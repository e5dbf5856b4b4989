/*
 * Runs the charge screen. Start fills the coin, bonus and money labels from MyInfo and requests
 * bank details. OnGUI draws IMGUI text fields over the uGUI input fields and keeps moneyText,
 * nameText and changeText in step with what is typed. The preset buttons raise a running money
 * total. PressCharge and PressChange check their input or permission, then start the GoCharge or
 * PointChange request. Every message goes through the one shared alertDlg, so callFunc is set
 * again before each WindowOpen, or else the callback from the previous message would stay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Security.Cryptography;
using System;


public class LobbyCharge : MonoBehaviour {
	public GUISkin guiStyle;
	public LobbyChargeListDlg chargeListDlg;
	public InputField MoneyField;
	public InputField nameField;
	public InputField changeField;
	public LobbyAlertDlg alertDlg;
	public Text[] bonusText;
	public Text creditText;
	public Text mText;
	public Text bankName;
	public Text convertCoinText;
	public Text depositName;

	/// <summary>
	/// Hold the typed text for the three fields; OnGUI overwrites them every GUI event, and the
	/// request coroutines read them when they run.
	/// </summary>
	string moneyText = string.Empty;
	string nameText = string.Empty;
	string changeText = string.Empty;
	/// <summary>
	/// Only the preset buttons change this total. Typing in the field replaces moneyText but leaves
	/// money as it was, so the next button press adds to the earlier button total, not to the typed
	/// amount.
	/// </summary>
	int money;

	// Use this for initialization
	void Start () {
		// The root canvas is set up and panels reset before any label is written; each bonusText
		// label gets the same value.
		UUIRootWindow.Instance.InitRootUICanvas ("Canvas");
		UUIRootWindow.Instance.ResetPanel ();

		for (int i=0; i<bonusText.Length; i++) {
			bonusText [i].text = GameInfo.GetMoneyString (MyInfo.Instance.GetBonus ());
		}

		creditText.text = GameInfo.GetMoneyString (MyInfo.Instance.GetCoin ());
		bankName.text = GameInfo.Instance.bankName;
		mText.text = GameInfo.GetMoneyString (MyInfo.Instance.GetMoney ());
		StartCoroutine (ReadBank ());
	}

	public void PressGoLobby()
	{
		StartCoroutine (NextLevel ("LobbyMain"));
	}

	public void OpenChargeList()
	{
		chargeListDlg.WindowOpen ();
		chargeListDlg.ReadList ();
	}

	IEnumerator NextLevel(string name)
	{
		yield return Application.LoadLevelAsync (name);
	}

	public void PressCharge () {
		if (moneyText.Length == 0) {
			alertDlg.contText.text = "금액을 입력해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		// Check except 숫자
		try {
			// Used only as a parse check and the result is thrown away; a leading sign such as
			// "-5" still passes, while empty, non-digit or out-of-int-range text throws.
			Convert.ToInt32(moneyText);
		} catch (Exception) {
			alertDlg.contText.text = "금액은 숫자만 입력 가능합니다";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		StartCoroutine (GoCharge ());
	}

	public void PressChange () {
		if (!MyInfo.Instance.giftChageEnable) {
			alertDlg.contText.text = "기프트 전환이 불가합니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		StartCoroutine (PointChange());
	}

	public void Press1Man()
	{
		// The cap is checked before adding, so the total can pass it by one step: 9,950,000 plus
		// Press10Man gives 10,050,000, and further presses then leave it there.
		if (money < 10000000) {
			money += 10000;
		}
		moneyText = money.ToString ();
	}

	public void Press5Man()
	{
		if (money < 10000000) {
			money += 50000;
		}

		moneyText = money.ToString ();
	}

	public void Press10Man()
	{
		if (money < 10000000) {
			money += 100000;
		}

		moneyText = money.ToString ();
	}

	void OnGUI()
	{
		// Returning while either dialog is open keeps the IMGUI fields from drawing over it.
		if (UUIRootWindow.Instance.IsWindowOpen (chargeListDlg.GetComponent<UUIWindowDepth> ().windowID))
			return;

		if (UUIRootWindow.Instance.IsWindowOpen (alertDlg.GetComponent<UUIWindowDepth> ().windowID))
			return;

		GUIStyle style = guiStyle.FindStyle ("InputText");        
		GUI.skin.settings.cursorColor = Color.white;

		Rect moneyRect = RectTransformToScreenSpace (MoneyField.GetComponent<RectTransform> ());
		moneyText = GUI.TextField (moneyRect, moneyText, style);

		int coin = 0;
		try {
			// Shows the coin equivalent as the amount divided by ten with integer division:
			// "12345" gives 1234. Text that fails to parse leaves 0.
			coin = Convert.ToInt32(moneyText)/10;
		} catch (Exception) {
		}
		convertCoinText.text = "Coin " + GameInfo.GetMoneyString(coin);

		Rect nameRect = RectTransformToScreenSpace (nameField.GetComponent<RectTransform> ());
		nameText = GUI.TextField (nameRect, nameText, style);

		Rect changeRect = RectTransformToScreenSpace (changeField.GetComponent<RectTransform> ());
		changeText = GUI.TextField (changeRect, changeText, style);

	}

	/// <summary>
	/// Converts a RectTransform into an IMGUI rect. The result is the scaled size centred on the
	/// transform's position, with y flipped because GUI coordinates start at the top left and
	/// screen coordinates at the bottom left.
	/// </summary>
	Rect RectTransformToScreenSpace(RectTransform transform)
	{
		Vector2 size = transform.rect.size;
		Vector2 scale = Vector2.Scale(transform.rect.size,transform.lossyScale);

		float rectX = transform.position.x - (scale.x - size.x) / 2;
		float rectY = transform.position.y + (scale.y - size.y) / 2;

		// Worked example: a 200x40 rect at lossyScale 1.5 is 300x60; at position (400,300) with
		// Screen.height 720 this gives x = 400 - 150 = 250 and y = 720 - 300 - 30 = 390.
		return new Rect(rectX - transform.rect.width/2,  Screen.height - rectY - transform.rect.height/2, scale.x, scale.y);
	}

	IEnumerator GoCharge()
	{
		string url = string.Format ("{0}?user_id={1}&point={2}&name={3}",
			WWWLocated.Instance.charge,
			WWW.EscapeURL(MyInfo.Instance.userID), 
			moneyText,
			WWW.EscapeURL(nameText));
		Debug.Log (url);
		WWW www = new WWW (url);
		yield return www;
		// Success here only means no transport error; the response body is not read.
		if (www.error == null) {
			alertDlg.contText.text = "충전 신청이 완료됐습니다.";
			// CallExit is given to the dialog as its callback, leading back to LobbyMain after a
			// successful request.
			alertDlg.callFunc = CallExit;
			alertDlg.WindowOpen ();
		} else {
			alertDlg.contText.text = "충전 신청중 에러가 발생했습니다.\n다시 시도해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
		}
	}

	IEnumerator PointChange()
	{
		string url = string.Format ("{0}?user_id={1}&point={2}",
			WWWLocated.Instance.requestChange,
			WWW.EscapeURL(MyInfo.Instance.userID),
			WWW.EscapeURL(changeText));
		Debug.Log (url);
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			// Replies "1", "2" and "3" are status codes, each with its own alert, and they end the
			// coroutine before any parsing.
			if( www.text == "1" ) {
				alertDlg.contText.text = "회원정보가 없습니다.\n다시 시도해 주세요";
				alertDlg.callFunc = null;
				alertDlg.WindowOpen ();
				yield break;
			}

			if( www.text == "2" ) {
				alertDlg.contText.text = "전환 금액이 부족합니다.\n다시 시도해 주세요";
				alertDlg.callFunc = null;
				alertDlg.WindowOpen ();
				yield break;
			}

			if( www.text == "3" ) {
				alertDlg.contText.text = "전환 포인트가 없습니다.\n다시 시도해 주세요";
				alertDlg.callFunc = null;
				alertDlg.WindowOpen ();
				yield break;
			}

			string[] temp = new string[] {"^"};
			string[] va = www.text.Split(temp, System.StringSplitOptions.None);

			// Any other reply is split on '^', and only fields 2 and 3 are used, as coin and
			// bonus: "a^b^1500^300" sets coin 1500 and bonus 300.
			int coin = Convert.ToInt32(va[2]);
			int bonus = Convert.ToInt32(va[3]);

			MyInfo.Instance.SetCoin(coin);
			MyInfo.Instance.SetBonus(bonus);
			for (int i=0; i<bonusText.Length; i++) {
				bonusText [i].text = GameInfo.GetMoneyString (MyInfo.Instance.GetBonus ());
			}

			creditText.text = GameInfo.GetMoneyString (MyInfo.Instance.GetCoin ());
			alertDlg.contText.text = "포인트 전환 완료";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			// The change field is cleared only after a successful change; on every failure the
			// typed value is kept.
			changeText = string.Empty;
		} else {
			alertDlg.contText.text = "포인트 전환중 에러가 발생했습니다.\n다시 시도해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
		}
	}

	void CallExit()
	{
		StartCoroutine (NextLevel ("LobbyMain"));
	}


	/// <summary>
	/// Asks for the user's bank details. The reply is split on '^', indexes up to field 3 are read,
	/// and only field 2 is applied.
	/// </summary>
	IEnumerator ReadBank()
	{
		string url = string.Format ("{0}?user_id={1}", 
			WWWLocated.Instance.requestBank,
			WWW.EscapeURL(MyInfo.Instance.userID));
		WWW www = new WWW (url);
		yield return www;
		Debug.Log ("Login:" + www.text);

		if (www.error == null) {
			char[] temp = new char[] {'^'};
			string[] va = www.text.Split(temp, System.StringSplitOptions.None);

			if( va[0].Length > 0 ) {	
			}

			if( va[1].Length > 0 ) {
			}

			// An empty field 2 leaves the label as the scene set it.
			if( va[2].Length > 0 ) {
				depositName.text = va[2];
			}

			if( va[3].Length > 0 ) {
			}
		}

	}

}
