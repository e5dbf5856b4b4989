/*
 * Shows the notice text left in the static content field by the previous scene and returns to
 * LobbyCombine in notice-list mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

public class LobbyNotice2 : MonoBehaviour {
	public Text contStr;
	public static string content;

	void Start () {
		contStr.text = content;
	}

	public void PressGoPrev(){
		LobbyCombine.combineAttr = CombineAttr.Notice;
		StartCoroutine (NextLevel ("LobbyCombine"));
	}
	IEnumerator NextLevel(string name){
		yield return Application.LoadLevelAsync (name);
	}

}
