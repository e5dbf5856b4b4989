using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The double-up after a win: each pick wins with the round's chance in GameInfo.doubleRate (percent)
/// and doubles the win; a loss takes it all. Taking, or winning the fifth round, pays the win into the
/// bonus; then the game goes on.
/// </summary>
public class CrDoubleUp : MonoBehaviour {
	public FSlotsCtrl slotsCtrl;
	public GameObject panel;
	public Text scoreText;
	public Text resultText;

	int score;
	int round;

	public void GameInit (int score) {
		this.score = score;
		round = 0;
		panel.SetActive (true);
		resultText.text = string.Empty;
		ShowScore ();
	}

	void ShowScore () {
		scoreText.text = string.Format ("DOUBLE {0}", score);
	}

	/// <summary>
	/// Either pick button; the pick itself does not change the chance.
	/// </summary>
	public void PressPick () {
		if (UnityEngine.Random.Range (0, 100) < GameInfo.Instance.doubleRate [round]) {
			score *= 2;
			round++;
			resultText.text = "WIN";
			ShowScore ();
			if (round >= GameInfo.Instance.doubleRate.Length) PressTake ();
		} else {
			score = 0;
			Close ();
		}
	}

	public void PressTake () {
		MyInfo.Instance.AddBonus (score * GameInfo.Instance.GetReelPerMoney ());
		slotsCtrl.bonusText.text = MyInfo.Instance.WriteBonus ();
		Close ();
	}

	void Close () {
		panel.SetActive (false);
		slotsCtrl.StartCoroutine (slotsCtrl.RunFinish ());
	}
}
