using UnityEngine;
using System;

/// <summary>
/// Scores the board of FSlotsCtrl. Each of the eight lines pays for three of a kind, or 2 for exactly
/// two cherries; in the 1-bar event three bars of mixed kinds pay too. Every 7 on the board adds 1 to
/// the pool, every 77 adds 2.
/// </summary>
public class FSlotsResultCheck : MonoBehaviour {
	public SelectedLineCtrl lineCtrl;

	/// <summary>
	/// The eight lines as places on the board (row by row), in the order of SelectedLineCtrl's images.
	/// </summary>
	public static readonly int[][] lines = {
		new int[] {0, 1, 2}, new int[] {3, 4, 5}, new int[] {6, 7, 8},
		new int[] {0, 3, 6}, new int[] {1, 4, 7}, new int[] {2, 5, 8},
		new int[] {0, 4, 8}, new int[] {6, 4, 2}
	};
	static readonly LineAttr[] lineAttrs = {
		LineAttr.가로, LineAttr.가로, LineAttr.가로, LineAttr.세로, LineAttr.세로, LineAttr.세로,
		LineAttr.대각선_아래로, LineAttr.대각선_위로
	};
	/// <summary>
	/// Three of a kind, by FruitsAttr.
	/// </summary>
	static readonly int[] threePay = { 10, 4, 6, 8, 10, 12, 14, 20, 30, 40, 60, 0, 0 };
	static readonly string[] fruitNames = { "체리", "오렌지", "가지", "수박", "종", "1바", "2바", "3바", "7", "77", "슈퍼바", "", "" };
	const int cherry2Pay = 2;
	const int anyBarPay = 16;

	/// <summary>
	/// The best winning line of the last scored board.
	/// </summary>
	[NonSerialized]
	public string resultName = string.Empty;

	bool[] winReels = new bool[9];
	bool[] holdMarks = new bool[9];
	int markedLine = -1;

	FSlotOneCtrl[] Reels {
		get { return GetComponent<FSlotsCtrl> ().slotCtrls; }
	}

	public int CheckScore (bool test) {
		return Score (test, false);
	}

	public int CheckEventScore (bool test, REventAttr ea) {
		return Score (test, ea == REventAttr._1바);
	}

	/// <summary>
	/// When not a test, the winning lines light and the best one names the result.
	/// </summary>
	int Score (bool test, bool anyBar) {
		int total = 0;
		int best = 0;
		if (!test) resultName = string.Empty;
		for (int l = 0; l < lines.Length; l++) {
			FruitsAttr a = Reels [lines [l] [0]].finalResult;
			FruitsAttr b = Reels [lines [l] [1]].finalResult;
			FruitsAttr c = Reels [lines [l] [2]].finalResult;
			int cherries = (a == FruitsAttr.F_CHERRY ? 1 : 0) + (b == FruitsAttr.F_CHERRY ? 1 : 0) + (c == FruitsAttr.F_CHERRY ? 1 : 0);
			int pay = 0;
			string name = string.Empty;
			if (a == b && b == c && threePay [(int)a] > 0) {
				pay = threePay [(int)a];
				name = fruitNames [(int)a] + " 3개";
			} else if (anyBar && IsBar (a) && IsBar (b) && IsBar (c)) {
				pay = anyBarPay;
				name = "바 3개";
			} else if (cherries == 2) {
				pay = cherry2Pay;
				name = "체리 2개";
			}
			total += pay;
			if (test || pay == 0) continue;
			lineCtrl.SetActive (l, true);
			foreach (int i in lines [l]) winReels [i] = true;
			if (pay > best) {
				best = pay;
				resultName = lineAttrs [l] + " " + name;
			}
		}
		return total;
	}

	static bool IsBar (FruitsAttr f) {
		return f == FruitsAttr.F_BAR1 || f == FruitsAttr.F_BAR2 || f == FruitsAttr.F_BAR3;
	}

	public int CheckPool () {
		int pool = 0;
		foreach (FSlotOneCtrl reel in Reels) {
			if (reel.finalResult == FruitsAttr.F_7) pool += 1;
			if (reel.finalResult == FruitsAttr.F_77) pool += 2;
		}
		return pool;
	}

	public void StartGainAnimation () {
		for (int i = 0; i < 9; i++) {
			if (winReels [i]) Reels [i].GetComponent<CrBaseOnOff> ().SetAction (true);
		}
	}

	public void GameReset () {
		lineCtrl.GameReset ();
		winReels = new bool[9];
		holdMarks = new bool[9];
		markedLine = -1;
		GetComponent<FSlotsCtrl> ().holdPanel.SetActive (false);
	}

	/// <summary>
	/// After a loss, marks the first line that holds two of one symbol: those reels may be held.
	/// </summary>
	public void CheckHold () {
		if (!GameInfo.Instance.holdEnable) return;
		for (int l = 0; l < lines.Length && markedLine < 0; l++) {
			for (int p = 0; p < 3; p++) {
				int i = lines [l] [p];
				int j = lines [l] [(p + 1) % 3];
				if (Reels [i].finalResult == Reels [j].finalResult && Reels [i].finalResult != FruitsAttr.F_BLANK) {
					holdMarks [i] = true;
					holdMarks [j] = true;
					markedLine = l;
					break;
				}
			}
		}
		GetComponent<FSlotsCtrl> ().holdPanel.SetActive (markedLine >= 0);
	}

	public void HoldAction () {
		for (int i = 0; i < 9; i++) {
			if (holdMarks [i]) Reels [i].hold = true;
		}
		GetComponent<FSlotsCtrl> ().holdPanel.SetActive (false);
	}

	/// <summary>
	/// Holds the whole marked line.
	/// </summary>
	public void HoldLineAction () {
		if (markedLine < 0) return;
		HoldLineButtonAction (markedLine);
	}

	/// <summary>
	/// Holds the three reels of line i; 0 to 2 are the rows.
	/// </summary>
	public void HoldLineButtonAction (int i) {
		foreach (int r in lines [i]) Reels [r].hold = true;
		GetComponent<FSlotsCtrl> ().holdPanel.SetActive (false);
	}
}
