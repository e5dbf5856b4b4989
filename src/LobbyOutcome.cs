/*
 * Handles withdrawal requests. On start it shows the bonus and money balances and loads saved bank
 * details. While no dialog is open, OnGUI draws amount and password fields over the uGUI inputs.
 * PressOutcome validates the amount and bank details before GoOutcome sends them, and a successful
 * reply deducts the amount locally and reports the new balances through SaveMoney. GiftToCoin
 * moves the whole bonus into money after the user confirms in alertDlg.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;

public class LobbyOutcome : MonoBehaviour {
	public GUISkin guiStyle;
	public LobbyOutcomeListDlg outcomeListDlg;
	public LobbyAlertDlg alertDlg;
	public InputField outcomeMoney2, outcomeMoney3, outcomeBank, outcomeNumber, outcomeName, outcomePhone, outcomePass;
	public Text bonusText, creditText, outMoneyText, outMoneyText2;
	public Text rateText;
	public Text bankText, accountText, depositText, phoneText, passText;
	string moneyStr = string.Empty;
	string moneyStr2 = string.Empty;
	string bankStr = string.Empty;
	string numberStr = string.Empty;
	string nameStr = string.Empty;
	string phoneStr = string.Empty;
	string passStr = string.Empty;

	void Start () {
		UUIRootWindow.Instance.InitRootUICanvas ("Canvas");
		UUIRootWindow.Instance.ResetPanel ();
		// Labels are cleared first, so nothing stale shows until ReadBank fills them.
		bankText.text = string.Empty;
		accountText.text = string.Empty;
		depositText.text = string.Empty;
		phoneText.text = string.Empty;
		bonusText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetBonus ());
		creditText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetMoney ());
		outMoneyText.text = string.Empty;
		rateText.text = "("+GameInfo.Instance.outComeRate.ToString()+"% 공제)";
		StartCoroutine (ReadBank ());
	}

	public void PressGoLobby ()
	{
		StartCoroutine (NextLevel ("LobbyMain"));
	}

	public void OpenChargeList(){
		outcomeListDlg.WindowOpen ();
		outcomeListDlg.ReadList ();
	}

	IEnumerator NextLevel (string name)
	{
		yield return Application.LoadLevelAsync (name);
	}

	/// <summary>
	/// Checks run in order, and the first failure opens alertDlg with no callback and returns:
	/// non-numeric amount, amount under 1000, amount over current money, then empty bank, account,
	/// name or phone.
	/// </summary>
	public void PressOutcome(){
		int money = 0;
		try{
			// Convert.ToInt32 throws on empty or non-numeric text and on values outside int range,
			// and all of these land in the catch.
			money = System.Convert.ToInt32(moneyStr);
		}catch(System.Exception){
			alertDlg.contText.text = "출금은 숫자만 가능합니다";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}
		if (money < 1000) {
			alertDlg.contText.text = "최소 출금액은 천머니 이상입니다";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}
		if (money > MyInfo.Instance.GetMoney ()) {
			alertDlg.contText.text = "보유 머니보다 많은 머니를 신청하셨습니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		if (bankStr.Length == 0) {
			alertDlg.contText.text = "은행명을 입력해 주세요.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		} 
		if (numberStr.Length == 0) {
			alertDlg.contText.text = "계좌번호를 입력해 주세요.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		} 
		if (nameStr.Length == 0) {
			alertDlg.contText.text = "이름을 입력해 주세요.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		} 
		if (phoneStr.Length == 0) {
			alertDlg.contText.text = "전화번호를 입력해 주세요.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		} 
		
		// Example: an amount of 5000 against a balance of 8000 passes every check and is sent as
		// point.
		StartCoroutine (GoOutcome (money));
	}

	IEnumerator GoOutcome(int point){
		string url = string.Format ("{0}?user_id={1}&point={2}&bank={3}&account={4}&name={5}&pass={6}",
			WWWLocated.Instance.outcome, WWW.EscapeURL(MyInfo.Instance.userID),point,WWW.EscapeURL(bankStr),numberStr,WWW.EscapeURL(nameStr),passStr);
		Debug.Log (WWWLocated.Instance.outcome);
		WWW www =new WWW (url);
		yield return www;
		if (www.error == null) {
			// Reply "1" subtracts the amount locally, sets the alert's callback to return to
			// LobbyMain, and saves the new balances. Reply "2" reports a password error. Any other
			// text opens no dialog.
			if (www.text == "1") {
				MyInfo.Instance.AddMoney (-point);
				alertDlg.contText.text = "출금 신청이 완료됐습니다.";
				alertDlg.callFunc = CallExit;
				alertDlg.WindowOpen ();
				yield return StartCoroutine (SaveMoney() );
			}
			if (www.text == "2") {
				alertDlg.contText.text = "환전 비밀번호 오류입니다.";
				alertDlg.callFunc = null;
				alertDlg.WindowOpen ();
			}
		} else {
			alertDlg.contText.text = "출금 신청중 에러가 발생했습니다.\n다시 시도해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
		}
	}

	IEnumerator SaveMoney(){
		// The hash input is money plus bonus plus 1234, so money 5000 and bonus 200 hash the
		// string "6434"; the result goes out as armho and the reply is not examined.
		int hashkey = MyInfo.Instance.GetMoney () + MyInfo.Instance.GetBonus () + 1234;
		string hashStr = MD5HashFunc (hashkey.ToString ());
		string url = string.Format ("{0}?save=true&user_id={1}&money={2}&gift={3}&armho={4}",
			WWWLocated.Instance.saveGift,
			WWW.EscapeURL(MyInfo.Instance.userID),
			MyInfo.Instance.GetMoney (),
			MyInfo.Instance.GetBonus (),
			hashStr);
		Debug.Log (url);
		WWW www =new WWW (url);
		yield return www;
	}

	IEnumerator ReadBank(){
		string url = string.Format("{0}?user_id={1}",WWWLocated.Instance.requestBank, WWW.EscapeURL(MyInfo.Instance.userID));
		WWW www =new WWW (url);
		yield return www;
		Debug.Log ("Login:"+www.text);
		if (www.error == null) {
			char[] temp = { '^' };
			// Same '^' format as the profile form, read as bank, account, name and phone; each
			// value is copied to its label afterwards.
			string[] va = www.text.Split (temp, System.StringSplitOptions.None);
			if (va [0].Length > 0)
				bankStr = va [0];
			if (va [1].Length > 0)
				numberStr = va [1];
			if (va [2].Length > 0)
				nameStr = va [2];
			if (va [3].Length > 0)
				phoneStr = va [3];
			bankText.text = bankStr;
			accountText.text = numberStr;
			depositText.text = nameStr;
			phoneText.text = phoneStr;
		}
	}
	/// <summary>
	/// Returns the 32-character lowercase hex MD5 of the string's ASCII bytes, formatted with X2
	/// and then lowered.
	/// </summary>
	public string MD5HashFunc(string str) {
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		byte[] bs = System.Text.Encoding.ASCII.GetBytes(str);
		bs = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(bs);
		for(int i = 0; i < bs.Length; i++)
		{
			sb.Append(bs[i].ToString("X2"));
		}
		return sb.ToString().ToLower();
	}
	void CallExit(){
		StartCoroutine (NextLevel ("LobbyMain"));
	}

	public void GiftToCoin(){
		// A zero bonus does nothing; otherwise a two-button confirm (buttonType 1) runs
		// CallCoinExe.
		if (MyInfo.Instance.GetBonus () == 0)
			return;
		alertDlg.contText.text = "기프트머니를 머니로 변환합니다.\n 변환할까요?";
		alertDlg.buttonType = 1;
		alertDlg.callFunc = CallCoinExe;
		alertDlg.WindowOpen ();
	}
	void CallCoinExe(){
		// The bonus is zeroed before being added to money. SaveMoney then sends both values, and
		// the labels refresh at once without waiting for its reply.
		int bonus = MyInfo.Instance.GetBonus ();
		MyInfo.Instance.SetBonus (0);
		MyInfo.Instance.AddMoney (bonus);
		StartCoroutine (SaveMoney ());
		bonusText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetBonus ());
		creditText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetMoney ());
	}

	void OnGUI(){
		// Drawing is skipped while either dialog is open, since IMGUI fields would draw on top of
		// the dialogs.
		if (UUIRootWindow.Instance.IsWindowOpen (outcomeListDlg.GetComponent<UUIWindowDepth>().windowID))
			return;
		if (UUIRootWindow.Instance.IsWindowOpen (alertDlg.GetComponent<UUIWindowDepth>().windowID))
			return;
		GUIStyle style = guiStyle.FindStyle ("InputText");
		GUI.skin.settings.cursorColor = Color.white;
		Rect rt = RectTransformToScreenSpace (outcomeMoney2.GetComponent<RectTransform> ());
		moneyStr = GUI.TextField (rt, moneyStr, style);
		rt = RectTransformToScreenSpace (outcomePass.GetComponent<RectTransform> ());
		passStr = GUI.TextField (rt, passStr, style);
		// Each frame the preview shows ten times the typed amount; a parse failure leaves the
		// previous preview text.
		try{
			int money = System.Convert.ToInt32(moneyStr);
			outMoneyText.text = "실제금액 "+GameInfo.GetMoneyString (money * 10d);
		}catch(System.Exception){
		}
	}

	/// <summary>
	/// Same conversion as in LobbyModifyInfo: the position is taken as the centre and y is flipped
	/// for GUI space.
	/// </summary>
	Rect RectTransformToScreenSpace (RectTransform transform){
		Vector2 size = transform.rect.size;
		Vector2 scaledSize = Vector2.Scale (transform.rect.size, transform.lossyScale);
		float x = transform.position.x - (scaledSize.x - size.x) / 2f;
		float y = transform.position.y + (scaledSize.y - size.y) / 2f;
		return new Rect(x - transform.rect.width / 2f, Screen.height - y - transform.rect.height /2f, scaledSize.x, scaledSize.y);
	}
}
