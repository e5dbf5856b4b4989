/*
 * Runs the main lobby. Start fills the nickname and balances, starts the shared music when a
 * Global object exists, hides the VIP button for non-VIP users and requests the account status.
 * Update polls ReadChargeMoneyStatus every ten seconds and swaps the background between two
 * sprites every second. The menu buttons set LobbyCombine.combineAttr and then load LobbyCombine,
 * while the room buttons first pass through the NextCheckLevel server check. ReadChargeMoneyStatus
 * refreshes the userType, outcomEnable and giftChageEnable values that PressOutcome and
 * LobbyCharge test.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class LobbyMain : MonoBehaviour {
	public Text userNickText;
	public Text moneyText;
	public Text moneyText2;
	public GameObject myAccountPanel;
	public Transform work;
	public GameObject reel;
	public Sprite[] reelSpr;
	public LobbyAlertDlg alertDlg;
	public Sprite[] backSpr;
	public LobbyMyPage myPage;
	public Button vipButton;
	public Sprite[] vipButtonSpr;

	/// <summary>
	/// timer counts toward the ten-second status poll; bTimer and backNum drive the background
	/// swap.
	/// </summary>
	float timer;
	float tm;
	float tm2;
	int backNum;
	float bTimer;

	// Use this for initialization
	void Start () {
		UUIRootWindow.Instance.InitRootUICanvas ("Canvas");
		userNickText.text = MyInfo.Instance.nickName;
		moneyText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetCoin ());
		moneyText2.text = GameInfo.GetMoneyString(MyInfo.Instance.GetMoney ());

		if (GameObject.Find ("Global") != null) {
			GameObject globalO = GameObject.Find ("Global");
			Transform sound = globalO.transform.FindChild ("Audio");
			if (sound.GetComponent<AudioSource> ().isPlaying == false) {
				sound.GetComponent<AudioSource> ().Play ();
			}
		}

		StartCoroutine (ReadChargeMoneyStatus ());


		// VIP comes from the login reply; 0 hides the button.
		if (MyInfo.Instance.VIP == 0) {
			vipButton.gameObject.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		// The timer is reset to zero rather than reduced, so any time over ten seconds is lost; a
		// new request starts even if the last one is still waiting.
		if (timer > 10.0f) {
			StartCoroutine (ReadChargeMoneyStatus ());
			timer = 0.0f;
		}

		bTimer += Time.deltaTime;
		if (bTimer > 1.0f) {
			backNum++;
			// backNum alternates between 0 and 1, so backSpr needs at least two sprites, and this
			// object needs an Image.
			if (backNum >= 2) {
				backNum = 0;
			}
			bTimer = 0;

			this.GetComponent<Image> ().sprite = backSpr [backNum];
		}
	}

	public void PressGameRoom()
	{
		StartCoroutine (NextCheckLevel ("LobbyRoom"));
	}

	public void PressGameRoomVIP()
	{
		StartCoroutine (NextCheckLevel ("LobbyRoomVIP"));
	}

	public void PressCharge()
	{
		LobbyCombine.combineAttr = CombineAttr.Charge;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}

	public void PressOutcome()
	{
		// Both checks use values kept current by ReadChargeMoneyStatus, so they can lag the server
		// by up to one poll.
		if (MyInfo.Instance.userType == 0) {
			alertDlg.contText.text = "무료 회원은 이용하실 수 없습니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		if (MyInfo.Instance.outcomEnable == false) {
			alertDlg.contText.text = "출금 신청이 불가합니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		LobbyCombine.combineAttr = CombineAttr.Outcome;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}

	public void PressNotice()
	{
		LobbyCombine.combineAttr = CombineAttr.Notice;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}

	public void PressQnA()
	{
		LobbyCombine.combineAttr = CombineAttr.QnAList;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}

	public void PressRealTimeOut()
	{
		StartCoroutine (NextLevel ("LobbyRealTimeOutList"));
	}

	public void PressMyPage()
	{
		myPage.WindowOpen ();
	}

	IEnumerator NextLevel(string name)
	{
		yield return Application.LoadLevelAsync (name);
	}

	/// <summary>
	/// Only the reply "5" blocks the room; a transport error or any other reply still loads the
	/// scene.
	/// </summary>
	IEnumerator NextCheckLevel(string name)
	{
		string url = string.Format ("{0}?user_id={1}",
			WWWLocated.Instance.roomPre,
			WWW.EscapeURL(MyInfo.Instance.userID));
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			if (www.text == "5") {
				alertDlg.WindowOpen ();
				alertDlg.contText.text = "승인 대기 중입니다";
				alertDlg.callFunc = null;
				yield break;
			} 
		}

		yield return Application.LoadLevelAsync (name);
	}

	IEnumerator ReadChargeMoneyStatus()
	{
		// The request is skipped while no user ID is set.
		if (MyInfo.Instance.userID.Length == 0)
			yield break;
		
		string url = string.Format ("{0}?user_id={1}",
			WWWLocated.Instance.requestCharge,
			WWW.EscapeURL(MyInfo.Instance.userID));
		Debug.Log(url);
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			Debug.Log ("Charge:" + www.text);
			string[] temp = new string[] {"^"};
			// Fields are coin, user type, outcome flag, gift flag, money and bonus:
			// "5000^2^1^0^700^30" sets coin 5000, userType 1, outcome allowed, gift off, money 700
			// and bonus 30.
			string[] va = www.text.Split(temp, System.StringSplitOptions.None);
			int coin = Convert.ToInt32 (va [0]);
			MyInfo.Instance.SetCoin (coin);
			moneyText.text = GameInfo.GetMoneyString(MyInfo.Instance.GetCoin ());

			int type = Convert.ToInt32 (va [1]);
			if (type == 0) {
				MyInfo.Instance.userType = 0;
			} else {
				MyInfo.Instance.userType = 1;
			}

			// Flag values other than "0" or "1" leave the previous setting unchanged.
			if (va [2] == "0") {
				MyInfo.Instance.outcomEnable = false;
			}

			if (va [2] == "1") {
				MyInfo.Instance.outcomEnable = true;
			}

			if (va [3] == "0") {
				MyInfo.Instance.giftChageEnable = false;
			}

			if (va [3] == "1") {
				MyInfo.Instance.giftChageEnable = true;
			}

			MyInfo.Instance.SetMoney (Convert.ToInt32 (va [4]));
			moneyText2.text = GameInfo.GetMoneyString(MyInfo.Instance.GetMoney ());
			// The bonus is stored, but no label on this screen shows it.
			MyInfo.Instance.SetBonus (Convert.ToInt32 (va [5]));
		}
	}

	public void PressScore()
	{
		LobbyCombine.combineAttr = CombineAttr.ScorePanel;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}

	public void PressExit()
	{
		Application.Quit ();
	}

	public void PressMyAccountInfo()
	{
		myAccountPanel.SetActive (true);
	}

}
