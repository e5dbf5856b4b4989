/*
 * Shows or hides line highlight images by index, and hides all of them on Start or GameReset.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectedLineCtrl : MonoBehaviour {

	public Image[] lineImg;

	// Use this for initialization
	void Start () {
		GameReset ();
	}

	public void GameReset(){
		for ( int i = 0; i < lineImg.Length; ++i ){
			lineImg[i].enabled = false;
		}
	}

	public void SetActive(int lineindex, bool n){
		lineImg [lineindex].enabled = n;
	}
}
