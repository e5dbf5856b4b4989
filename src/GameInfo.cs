using UnityEngine;
using System;

/// <summary>
/// Settings of the account and of the room being played.
/// </summary>
public class GameInfo : MonoBehaviour {
	/// <summary>
	/// Coins one bet unit costs, by stake choice; choice 0 is the stake of ordinary rooms.
	/// </summary>
	static readonly int[] reelPerMoney = { 10, 20, 30, 40, 50, 100, 200, 300, 500, 1000 };

	[NonSerialized]
	public string bankName = string.Empty;
	[NonSerialized]
	public int outComeRate;
	[NonSerialized]
	public bool holdEnable;
	[NonSerialized]
	public bool doubleEnable;
	[NonSerialized]
	public int[] doubleRate = new int[5];
	[NonSerialized]
	public int holdType;
	[NonSerialized]
	public bool debugMode;
	[NonSerialized]
	public bool heartBeatOn;
	[NonSerialized]
	public int isVIPRoom;
	/// <summary>
	/// -1 while no room is held.
	/// </summary>
	[NonSerialized]
	public int roomID = -1;
	[NonSerialized]
	public int roomNum = -1;
	[NonSerialized]
	public int roomPagerTot;
	[NonSerialized]
	public int selectRPM;

	private static GameInfo m_instance;

	static public GameInfo Instance {
		get {
			if (m_instance == null) {
				m_instance = FindObjectOfType (typeof(GameInfo)) as GameInfo;
				if (m_instance == null) {
					m_instance = new GameObject ("GameInfo", typeof(GameInfo)).GetComponent<GameInfo> ();
				}
			}
			return m_instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad (this);
	}

	public static string GetMoneyString (double value) {
		return value.ToString ("#,0");
	}

	public int GetReelPerMoney () {
		return reelPerMoney [selectRPM];
	}
}
