/*
 * Acts as a router scene: the static combineAttr, set by LobbyMain before it loads this scene,
 * picks which dialog object Start activates.
 */
using UnityEngine;

public class LobbyCombine : MonoBehaviour {
	/// <summary>
	/// Because it is static, the value survives scene loads; it starts as Charge until a caller
	/// changes it.
	/// </summary>
	public static CombineAttr combineAttr = CombineAttr.Charge;
	public GameObject chargeDlg;
	public GameObject outcomeDlg;
	public GameObject qnaListDlg;
	public GameObject qnaViewDlg;
	public GameObject qnaWriteDlg;
	public GameObject noticeDlg;
	public GameObject noticeContDlg;
	public GameObject scorePanelDlg;

	// Use this for initialization
	void Start () {
		// The checks are separate ifs, but each compares the same value, so a listed value
		// activates one dialog.
		if (combineAttr == CombineAttr.Charge) {
			chargeDlg.SetActive(true);
		}

		if (combineAttr == CombineAttr.Outcome) {
			outcomeDlg.SetActive(true);
		}

		if (combineAttr == CombineAttr.QnAList) {
			qnaListDlg.SetActive(true);
		}

		if (combineAttr == CombineAttr.QnAView) {
			qnaViewDlg.SetActive(true);
		}

		if (combineAttr == CombineAttr.QnAWrite) {
			qnaWriteDlg.SetActive(true);
		}

		if (combineAttr == CombineAttr.Notice) {
			noticeDlg.SetActive (true);
		}

		if (combineAttr == CombineAttr.NoticeCont) {
			noticeContDlg.SetActive (true);
		}

		if (combineAttr == CombineAttr.ScorePanel) {
			scorePanelDlg.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
