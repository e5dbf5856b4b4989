/*
 * Runs the login screen. Start shows the version, loads or creates a persistent device ID, fills
 * in saved credentials, starts the shared music and shows the setting text fetched by
 * ReadGameInfo. PressLogin checks the fields, saves the ID and starts ReadLoginInfo. On success,
 * ReadLoginInfo fills MyInfo and GameInfo from the '^' fields of the reply and loads LobbyMain; a
 * single-value reply is read as a status code.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class LobbyLogin : MonoBehaviour {
	public InputField inputId;
	public InputField inputPass;
	public Text version;
	public Text catokIDText;
	public LobbyAlertDlg alertDlg;

	/// <summary>
	/// Sent with every login request and shown on screen.
	/// </summary>
	string versionCode = "1.7.1";
	string deviceID = string.Empty;

	// Use this for initialization
	void Start () {
		catokIDText.text = string.Empty;
		UUIRootWindow.Instance.InitRootUICanvas ("Canvas");
		version.text = "Version " + versionCode;

		if (PlayerPrefs.HasKey ("deviceID")) {
			MyInfo.Instance.deviceID = PlayerPrefs.GetString ("deviceID");
		} else {
			// Eight digits, each from Random.Range(0,10), whose integer upper bound is exclusive,
			// so each digit is 0 to 9; it is a string, so leading zeros are kept. It is saved to
			// PlayerPrefs, so later launches reuse it.
			string devStr = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", 
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10),
				UnityEngine.Random.Range(0,10)
				);

			MyInfo.Instance.deviceID = devStr;
			PlayerPrefs.SetString("deviceID", devStr);
		}

		if (PlayerPrefs.HasKey ("UserID")) {
			inputId.text = PlayerPrefs.GetString ("UserID");
			// GetString returns an empty string when UserPass is absent, which is the case after
			// any PressLogin call, since that deletes it.
			inputPass.text = PlayerPrefs.GetString ("UserPass");
		}

		// A Global object with an Audio child is required here; the music is started only if it is
		// not already playing.
		GameObject globalO = GameObject.Find ("Global");
		Transform sound = globalO.transform.FindChild ("Audio");
		if (sound.GetComponent<AudioSource> ().isPlaying == false) {
			sound.GetComponent<AudioSource> ().Play ();
		}

		StartCoroutine (ReadGameInfo ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PressRegisterUser()
	{
		StartCoroutine (NextLevel("LobbyRegisterUser"));
	}

	public void PressLogin()
	{
		if (inputId.text.Length == 0) {
			alertDlg.contText.text = "아이디를 입력해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		if (inputPass.text.Length == 0) {
			alertDlg.contText.text = "비밀번호를 입력해 주세요";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			return;
		}

		PlayerPrefs.SetString ("UserID", inputId.text);
		PlayerPrefs.DeleteKey ("UserPass");

		// The ID is saved before the request, so it is kept even if the login fails.
		StartCoroutine (ReadLoginInfo(inputId.text, inputPass.text));
	}

	IEnumerator NextLevel(string name)
	{
		yield return Application.LoadLevelAsync (name);
	}

	IEnumerator ReadLoginInfo(string id, string pass)
	{
		int type = 0;
		// type_gu is 1 on Android and 0 on every other platform.
		if (Application.platform == RuntimePlatform.Android )
		{
			type = 1;
		}
		deviceID = MyInfo.Instance.deviceID;

		string login_url = string.Format ("{0}?user_id={1}&user_pwd={2}&type_gu={3}&device_key={4}&version_code={5}",
			WWWLocated.Instance.login,
			WWW.EscapeURL(id), WWW.EscapeURL(pass), type, deviceID, versionCode );
		WWW www = new WWW(login_url);
		yield return www;
		Debug.Log ("Login:" + www.text);

		if (www.error == null) {
			char[] temp = new char[] {'^'};
			string[] va = www.text.Split(temp, System.StringSplitOptions.None);
			// A reply with no '^' is a status code. "0" and "1" show the credentials alert. "2",
			// "3" and "4" set CallExit as the callback, which quits the app. Any other single
			// value shows nothing.
			if( va.Length == 1 ) {
				int error = 0;
				if( www.text == "0" ) {
					error = 1;
				}
				if( www.text == "1" ) {
					error = 2;
				}

				if (error > 0) {
					alertDlg.contText.text = "아이디 패스워드가 일치하지 않습니다";
					alertDlg.callFunc = null;
					alertDlg.WindowOpen ();
				}

				if( www.text == "3" ) {
					alertDlg.contText.text = "새로운 업데이트가 있습니다\n새버젼을 설치해 주세요";
					alertDlg.callFunc = CallExit;
					alertDlg.WindowOpen ();
				}

				if( www.text == "2" ) {
					alertDlg.contText.text = "중복 접속자가 접속중입니다.\n잠시후 다시 접속해 주세요.";
					alertDlg.callFunc = CallExit;
					alertDlg.WindowOpen ();
				}

				if( www.text == "4" ) {
					alertDlg.contText.text = "미승인 회원입니다.\n문의하세요.";
					alertDlg.callFunc = CallExit;
					alertDlg.WindowOpen ();
				}
			} else {
				// This is the same text as the id argument, since the field is read when the
				// request starts.
				MyInfo.Instance.userID = inputId.text;
				MyInfo.Instance.nickName = va [1];

				// An empty coin or bonus field sets 0; any other non-numeric field throws.
				if (va [2].Length == 0) {
					MyInfo.Instance.SetCoin (0);	
				} else {
					MyInfo.Instance.SetCoin (Convert.ToInt32 (va [2]));	
				}

				if (va [3].Length == 0) {
					MyInfo.Instance.SetBonus (0);
				} else {
					MyInfo.Instance.SetBonus (Convert.ToInt32 (va [3]));
				}

				GameInfo.Instance.bankName = va [4];
				GameInfo.Instance.outComeRate = Convert.ToInt32 (va [5]);

				char[] temp2 = new char[]{'_'};
				// Field 6 is split on '_' into userType, a hold flag, a double flag and five
				// doubleRate values: "1_1_0_2_3_4_5_6" gives userType 1, hold on, double off and
				// rates 2,3,4,5,6.
				string[] va2 = va [6].Split (temp2, System.StringSplitOptions.None);

				MyInfo.Instance.userType = Convert.ToInt32 (va2 [0]);
				GameInfo.Instance.holdEnable = false;
				if (Convert.ToInt32 (va2 [1]) == 1)
					GameInfo.Instance.holdEnable = true;
				
				GameInfo.Instance.doubleEnable = false;
				if (Convert.ToInt32 (va2 [2]) == 1)
					GameInfo.Instance.doubleEnable = true;

				for (int i = 0; i < 5; i++) {
					GameInfo.Instance.doubleRate [i] = Convert.ToInt32 (va2 [3 + i]);
				}

				// The room page total is field 7 minus 2, so 5 gives 3.
				GameInfo.Instance.roomPagerTot = Convert.ToInt32(va[7]) - 2;
				MyInfo.Instance.SetMoney( Convert.ToInt32(va[8]) );
				int vip = Convert.ToInt32 (va [9]);
				MyInfo.Instance.VIP = vip;
				StartCoroutine (NextLevel ("LobbyMain"));
			}
		} else {
			alertDlg.contText.text = "로그인 중 에러가 발생했습니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			Debug.Log (www.error);
		}
	}

	void CallExit()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Shows the reply text as it comes; on error the label stays empty, as Start set it.
	/// </summary>
	IEnumerator ReadGameInfo()
	{
		string url = WWWLocated.Instance.getSetting;
		Debug.Log(url);
		WWW www = new WWW (url);
		yield return www;

		if (www.error == null) {
			catokIDText.text = www.text;
		}

	}
}
