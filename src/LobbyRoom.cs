using UnityEngine;
using System.Collections;

/// <summary>
/// The room buttons of LobbyRoom and LobbyRoomVIP: a room reads its spin data and opens the slot game.
/// </summary>
public class LobbyRoom : MonoBehaviour {
	public int firstRoomID;
	public int isVIPRoom;
	public LobbyAlertDlg alertDlg;

	public void PressRoom (int num) {
		StartCoroutine (EnterRoom (num));
	}

	IEnumerator EnterRoom (int num) {
		int roomID = firstRoomID + num;
		yield return StartCoroutine (SpinCodePack.Instance.ReadReelSpinDataCode (roomID, false));
		if (SpinCodePack.Instance.error != 0) {
			alertDlg.contText.text = "방에 입장할 수 없습니다.";
			alertDlg.callFunc = null;
			alertDlg.WindowOpen ();
			yield break;
		}
		GameInfo.Instance.roomNum = num;
		GameInfo.Instance.roomID = roomID;
		GameInfo.Instance.isVIPRoom = isVIPRoom;
		yield return Application.LoadLevelAsync ("FruitSlot");
	}
}
