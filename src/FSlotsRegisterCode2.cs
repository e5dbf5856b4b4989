using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Sets the nine finalResults before a spin from a line of the reel tables, and keeps what that line
/// holds: its event counts and its numbers for the spin log.
/// </summary>
public class FSlotsRegisterCode2 : MonoBehaviour {
	[NonSerialized]
	public int cherry2;
	[NonSerialized]
	public int cherry3;
	[NonSerialized]
	public int bell;
	[NonSerialized]
	public int bar;

	int[] saveReel = new int[9];
	int call;

	FSlotOneCtrl[] Reels {
		get { return GetComponent<FSlotsCtrl> ().slotCtrls; }
	}

	public void ResetCounter () {
		cherry2 = 0;
		cherry3 = 0;
		bell = 0;
		bar = 0;
		call = 0;
	}

	public int[] GetSaveReel () {
		return saveReel;
	}

	/// <summary>
	/// 1 when the board was the server's call.
	/// </summary>
	public int GetCall () {
		return call;
	}

	/// <summary>
	/// A 노말 line of that score and those event counts that keeps the held reels' symbols, else the
	/// nearest lower score with those counts, else a losing line. Where no line keeps the holds they
	/// are let go. The server's call, when one is waiting, is used instead, once.
	/// </summary>
	public void MakeNormalContainHoldLines (int score, int c2, int c3, int bl, int br) {
		if (UseCall ()) return;
		for (int keep = 1; keep >= 0; keep--) {
			for (int s = score; s >= 0; s--) {
				if (Make (GameReelType.노말, s, c2, c3, bl, br, keep == 1)) return;
			}
			if (Make (GameReelType.노말, 0, 0, 0, 0, 0, keep == 1)) return;
			foreach (FSlotOneCtrl reel in Reels) reel.hold = false;
		}
	}

	public void MakeNormalFail () {
		MakeNormalContainHoldLines (0, 0, 0, 0, 0);
	}

	/// <summary>
	/// A line of the event's table (이벤트 for cherries and bells, 바이벤트 for 1-bars) with that
	/// score or the nearest lower one; returns the score made.
	/// </summary>
	public int MakeEventSuccess (REventAttr ea, int score) {
		GameReelType type = ea == REventAttr._1바 ? GameReelType.바이벤트 : GameReelType.이벤트;
		for (int s = score; s > 0; s--) {
			if (Make (type, s, -1, -1, -1, -1, false)) return s;
		}
		Make (type, 0, -1, -1, -1, -1, false);
		return 0;
	}

	public void MakeEventFail (REventAttr ea) {
		MakeEventSuccess (ea, 0);
	}

	/// <summary>
	/// Picks one of the lines that fit; a count of -1 takes any count.
	/// </summary>
	bool Make (GameReelType type, int score, int c2, int c3, int bl, int br, bool keepHolds) {
		List<ReelData> fits = new List<ReelData> ();
		int s;
		ReelData data;
		for (int line = 1; (data = FruitsItemCodePack.Instance.GetReelDataFromLine (type, line, out s)) != null; line++) {
			if (s != score) continue;
			if (c2 >= 0 && (data.cherry2 != c2 || data.cherry3 != c3 || data.bell != bl || data.bar != br)) continue;
			if (keepHolds && !KeepsHolds (data)) continue;
			fits.Add (data);
		}
		if (fits.Count == 0) return false;
		Use (fits [UnityEngine.Random.Range (0, fits.Count)]);
		return true;
	}

	bool KeepsHolds (ReelData data) {
		for (int i = 0; i < 9; i++) {
			if (Reels [i].hold && data.number [i] != (int)Reels [i].finalResult) return false;
		}
		return true;
	}

	void Use (ReelData data) {
		for (int i = 0; i < 9; i++) {
			Reels [i].finalResult = (FruitsAttr)data.number [i];
			saveReel [i] = data.number [i];
		}
		cherry2 = data.cherry2;
		cherry3 = data.cherry3;
		bell = data.bell;
		bar = data.bar;
	}

	bool UseCall () {
		ReelData data = SpinCodePack.Instance.callReelData;
		if (data == null) return false;
		SpinCodePack.Instance.callReelData = null;
		foreach (FSlotOneCtrl reel in Reels) reel.hold = false;
		Use (data);
		call = 1;
		return true;
	}
}
