/*
 * Keeps the logged-in player's account flags and five private balances in one singleton that lasts
 * across scenes and is found or made on first use. The balances change only through their Set and
 * Add methods. The Write methods format coin and bonus through GameInfo.GetMoneyString, and the
 * double-up and coin-change screens put those strings on their labels.
 */
using UnityEngine;
using System;

/// <summary>
/// The logged-in player: account flags from the web replies and the balances the screens show.
/// </summary>
public class MyInfo : MonoBehaviour {
	[NonSerialized]
	public string userID = string.Empty;
	[NonSerialized]
	public string nickName = string.Empty;
	[NonSerialized]
	public string deviceID = string.Empty;
	[NonSerialized]
	public int userType;
	[NonSerialized]
	public int VIP;
	[NonSerialized]
	public bool outcomEnable;
	[NonSerialized]
	public bool giftChageEnable;
	[NonSerialized]
	public bool chatEnable;
	[NonSerialized]
	public bool forceUserExit;
	[NonSerialized]
	public string noticeMsg = string.Empty;

	int coin;
	int bonus;
	int money;
	int pool;
	int pigMoney;

	private static MyInfo m_instance;

	static public MyInfo Instance {
		get {
			if (m_instance == null) {
				m_instance = FindObjectOfType (typeof(MyInfo)) as MyInfo;
				if (m_instance == null) {
					m_instance = new GameObject ("MyInfo", typeof(MyInfo)).GetComponent<MyInfo> ();
				}
			}
			return m_instance;
		}
	}

	/// <summary>
	/// Keeps the object alive when the lobby loads the FruitSlot scene.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad (this);
	}

	public int GetCoin () { return coin; }
	public void SetCoin (int value) { coin = value; }
	/// <summary>
	/// This takes negative values too and sets no lower bound.
	/// </summary>
	public void AddCoin (int value) { coin += value; }
	public string WriteCoin () { return GameInfo.GetMoneyString (coin); }

	public int GetBonus () { return bonus; }
	public void SetBonus (int value) { bonus = value; }
	/// <summary>
	/// The double-up pays its win in here as score times the room's coins per bet unit.
	/// </summary>
	public void AddBonus (int value) { bonus += value; }
	/// <summary>
	/// "#,0" groups thousands, so 1234567 shows as 1,234,567 under a culture whose group separator
	/// is a comma.
	/// </summary>
	public string WriteBonus () { return GameInfo.GetMoneyString (bonus); }

	public int GetMoney () { return money; }
	public void SetMoney (int value) { money = value; }
	public void AddMoney (int value) { money += value; }

	public int GetPool () { return pool; }
	public void SetPool (int value) { pool = value; }
	public void AddPool (int value) { pool += value; }

	public int GetPigMoney () { return pigMoney; }
	public void SetPigMoney (int value) { pigMoney = value; }
}
