using UnityEngine;
using System;

/// <summary>
/// The bet: each press of the bet button adds one unit, spread over the line slots in turn, and past
/// the most the slots' images allow it starts again from nothing. The multiplier is the units bet;
/// a spin takes as many coin units.
/// </summary>
public class BetSlotsCtrl : MonoBehaviour {
	public BetSlotCtrl[] betSlots = new BetSlotCtrl[0];

	/// <summary>
	/// The bet may change only while this is set.
	/// </summary>
	[NonSerialized]
	public bool active = true;

	int betMulti;

	private static BetSlotsCtrl m_instance;

	static public BetSlotsCtrl Instance {
		get {
			if (m_instance == null) {
				m_instance = FindObjectOfType (typeof(BetSlotsCtrl)) as BetSlotsCtrl;
				if (m_instance == null) {
					m_instance = new GameObject ("BetSlotsCtrl", typeof(BetSlotsCtrl)).GetComponent<BetSlotsCtrl> ();
				}
			}
			return m_instance;
		}
	}

	public void PressBet () {
		if (!active) return;
		int most = betSlots.Length == 0 ? 0 : betSlots.Length * betSlots [0].betSlotImg.Length;
		betMulti = betMulti >= most ? 0 : betMulti + 1;
		SetReset ();
		ReDraw ();
	}

	public int GetBetMulti () {
		return betMulti;
	}

	public int GetBetMultiScale () {
		return betMulti;
	}

	/// <summary>
	/// Spreads the bet over the slots.
	/// </summary>
	public void SetReset () {
		for (int i = 0; i < betSlots.Length; i++) {
			betSlots [i].betMulti = betMulti / betSlots.Length + (i < betMulti % betSlots.Length ? 1 : 0);
		}
	}

	public void ReDraw () {
		foreach (BetSlotCtrl slot in betSlots) slot.SetBetting ();
	}

	public void ReClear () {
		foreach (BetSlotCtrl slot in betSlots) slot.ReClear ();
	}
}
