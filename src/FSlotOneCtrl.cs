using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// One reel of the 3×3 board. Its Image shows the symbol; Run spins it until it stops on finalResult,
/// later the higher its index, or at once on Finish. A held reel keeps its symbol through the spin.
/// </summary>
public class FSlotOneCtrl : MonoBehaviour {
	public int index;
	public FruitsImgPack imgPack;
	public Image backImage;

	[NonSerialized]
	public FruitsAttr finalResult = FruitsAttr.F_BLANK;
	[NonSerialized]
	public bool hold;

	bool spinning;
	float timer;
	float stepTimer;

	void Show (FruitsAttr fruit) {
		GetComponent<Image> ().sprite = imgPack.fruitsImgs [(int)fruit];
	}

	public void InitSetting () {
		hold = false;
		SetBackColor (Color.white);
	}

	public void SetStartMix () {
		finalResult = (FruitsAttr)UnityEngine.Random.Range (0, (int)FruitsAttr.F_NONE);
		Show (finalResult);
	}

	/// <summary>
	/// The event's own symbol on every reel: cherries, bells or 1-bars.
	/// </summary>
	public void SetStartEventMix (REventAttr ea) {
		if (ea == REventAttr.체리) finalResult = FruitsAttr.F_CHERRY;
		if (ea == REventAttr.벨) finalResult = FruitsAttr.F_JONG;
		if (ea == REventAttr._1바) finalResult = FruitsAttr.F_BAR1;
		Show (finalResult);
	}

	public void SetBackColor (Color color) {
		backImage.color = color;
	}

	public void GameReset () {
		GetComponent<CrBaseOnOff> ().SetAction (false);
	}

	public void Run () {
		spinning = true;
		timer = 0;
	}

	public void Finish () {
		if (spinning) Stop ();
	}

	public bool GetAction () {
		return spinning;
	}

	void Stop () {
		spinning = false;
		hold = false;
		Show (finalResult);
	}

	void Update () {
		if (!spinning) return;
		timer += Time.deltaTime;
		stepTimer += Time.deltaTime;
		if (!hold && stepTimer >= 0.05f) {
			stepTimer = 0;
			Show ((FruitsAttr)UnityEngine.Random.Range (0, (int)FruitsAttr.F_NONE));
		}
		if (timer >= 0.6f + index * 0.15f) Stop ();
	}
}
