/*
 * Moves the player's whole bonus into coins and refreshes FSlotsCtrl's coin and bonus labels.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns the whole bonus into coins, one for one.
/// </summary>
public class UICoinChange : MonoBehaviour {
	public FSlotsCtrl slotsCtrl;
	public GameObject panel;
	public Text bonusText;

	public void Open () {
		bonusText.text = MyInfo.Instance.WriteBonus ();
		panel.SetActive (true);
	}

	public void PressOk () {
		// Coins are added before the bonus is zeroed, so the bonus is still there to add: a bonus
		// of 500 on 100 coins leaves 600 coins and 0 bonus.
		MyInfo.Instance.AddCoin (MyInfo.Instance.GetBonus ());
		MyInfo.Instance.SetBonus (0);
		slotsCtrl.coinText.text = MyInfo.Instance.WriteCoin ();
		slotsCtrl.bonusText.text = MyInfo.Instance.WriteBonus ();
		panel.SetActive (false);
	}

	public void PressClose () {
		panel.SetActive (false);
	}
}
