/*
 * Shows the bet-slot image for the current bet multiplier and hides it when the multiplier is
 * zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BetSlotCtrl : MonoBehaviour {

	public Sprite[] betSlotImg;
	public Image betSlot;
	[NonSerialized]
	public int betMulti;

	// Use this for initialization
	void Start () {
		betSlot.enabled = false;
	}

	public void SetBetting () {
		if (betMulti == 0) {
			betSlot.enabled = false;
		}else{
			// Multiplier 1 uses betSlotImg[0], 2 uses [1], and so on.
			betSlot.sprite = betSlotImg[betMulti-1];
			betSlot.enabled = true;
		}
	}

	public void ReClear () {
		betSlot.enabled = false;
	}
}
