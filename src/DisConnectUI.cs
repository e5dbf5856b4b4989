/*
 * In OnGUI, watches the client session for an error and loads the NetError scene the first time
 * one appears. It can also draw a centred modal error window whose button quits the application.
 * The first draw of that window schedules a quit after three seconds. A single start flag guards
 * both the scene load and the delayed quit, so whichever runs first blocks the other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisConnectUI : MonoBehaviour {

	public GUISkin skin;
	bool windowOpen=false;
	Rect windowRect;
	bool start=false;

	void Start () {
	}

	void Update () {

	}

	void OnGUI () {

		// OnGUI can run several times per frame, so start keeps the scene load to a single call.
		if(ClientSession.Instance.GetError() && !start){
			StartCoroutine (NextStage ());start=true;
		}

		if (windowOpen) {
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
		
			int w = 500;
			int h = 400;
			// Centres a 500 by 400 window. On a 1280x768 screen this gives x 390 and y 184.
			int x = Screen.width /2 - w/2;
			int y = Screen.height/2 - h/2;
			windowRect = new Rect(x, y, w, h);
			windowRect = GUI.Window(1, windowRect, CreateErrorWindow, string.Empty);
		}
	}


	IEnumerator NextStage () {
		yield return Application.LoadLevelAsync("NetError");
	}

	void CreateErrorWindow(int windowID)
	{
		int depth = GUI.depth;
		GUI.depth = -100;
		
		GUIStyle mStyle = skin.FindStyle("MidText");
		string content = "네트웍 상태가 좋지않아\n서버와의 접속이 끊겼습니다..\n재접속 해주십시요..";
		float top = 40;
		GUI.Label(new Rect(20, top+40, windowRect.width-20, 80),content, mStyle);
		
		mStyle = skin.FindStyle("BigButton");
		
		int x = (int)windowRect.width/2;
		int y = (int)windowRect.height - 100; 
		if (GUI.Button(new Rect(x-70, y, 140, 60),"확인", mStyle)) {
			Application.Quit();
		}
		
		GUI.depth = depth;
		if(!start){
			StartCoroutine (QuitMsg ());
			start = true;
		}
	}

	IEnumerator QuitMsg () {
     		yield return new WaitForSeconds(3);
		Application.Quit();
	}
}
