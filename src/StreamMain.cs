/*
 * Connects the stream session to a fixed local endpoint at start and routes received data to the
 * webcam texture. FixedUpdate polls for data and sends a keepalive about every three seconds. A
 * quit dialog is shown if the connection failed.
 */
using UnityEngine;
using System.Net.Sockets;


public class StreamMain : MonoBehaviour {
	public WebcamTex webTex;
	
	bool connectError;
	int connectedError;
	byte[] buffer = new byte[10];
	float heartTimer;
	
	void Start () {

		string ip = "127.0.0.1";
		int port = 3000;
		
		if (!StreamClientSession.Instance.ConnectToServer (ip, port, false)) {
			connectError = true;
			return;
		} else {
			StreamClientSession.Instance.SetReadCallBack(webTex.OnRead);
			NStream stream = new NStream();
			stream.Packets = buffer;
			stream.WriteInt16(0);
			StreamClientSession.Instance.WritePacket(12,stream.Packets,(uint)stream.Position);
		}
	}
	void OnApplicationQuit () {
		StreamClientSession.Instance.DisConnect ();
	}
	
	void FixedUpdate () {
		StreamClientSession.Instance.OnReadSimple ();
		ToHeartBeat ();
	}
	
	void ToHeartBeat(){
		heartTimer += Time.deltaTime;
		if (heartTimer > 3.0f) {
			// The keepalive sends the first two bytes of buffer, the same array used for the
			// packet sent in Start.
			StreamClientSession.Instance.WritePacket (30,buffer,2);
			heartTimer = 0;
		}
	}
	
	void OnGUI () {
		
		if(connectError){
			int x = Screen.width/2-100;
			int y = Screen.height/2-50;
			GUI.BeginGroup (new Rect(x,y,200,100));
			GUI.Box (new Rect(0,0,200,100),string.Empty);
			GUI.Label(new Rect(20,20,180,50),"Not Connect To Server");
			if(GUI.Button(new Rect(60,60,80,25),"OK")){
				Application.Quit();
			}
			GUI.EndGroup();
		}
	}
}
