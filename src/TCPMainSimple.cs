/*
 * Owns the main game connection. ConnectToServer tries each enabled IPList on this object using
 * the address fetched by TCPIpGet, then sends the start, not-heartbeat and heartbeat-off packets.
 * If nothing connects, it loads NetError. While connected, FixedUpdate handles heartbeat and error
 * messages itself and passes every complete message to all TCPPacket objects. The first quit is
 * cancelled until IRoomExit has left the room, logged out over HTTP and disconnected.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Net.Sockets;

public class TCPMainSimple : MonoBehaviour {

	public int connectPass = 9162;
	[NonSerialized]
	public bool success = false;
	bool connected=false;
	bool connectError = false;

	int receiveCount=0;
	float heartBeatTime = 10;
	byte[] lbuffer = new byte[2];

	bool start=false;
	bool timeCheck=false;
	DateTime startDate;

	public bool Connected{
		get{return connected;}
	}

	void Awake () {
		// Keeps the object named Global alive across scene loads.
		GameObject global = GameObject.Find ("Global");
		GameObject.DontDestroyOnLoad (global);
	}

	void OnApplicationFocus(bool focusStatus) {
		if (timeCheck) {
			DateTime current = DateTime.Now;
			TimeSpan diff = current-startDate;
			// startDate is refreshed on every connected FixedUpdate, so this measures the time
			// since the last one. A gap of more than 50 s flags a session error.
			if(diff.TotalSeconds > 50){
				ClientSession.Instance.SetError(0);
			}
			Debug.Log("TimeSpna:"+diff.Seconds);
		}
	}

	bool allowQuit=false;
	void OnApplicationQuit () {
		StartCoroutine (IRoomExit ());
		// The first quit is cancelled. IRoomExit sets allowQuit before calling Quit again, so the
		// second request goes through.
		if(!allowQuit) Application.CancelQuit ();
	}

	public IEnumerator IRoomExit () {
		yield return new WaitForSeconds(0.5f);
		// Room exit steps run only when roomID is 0 or more.
		if(GameInfo.Instance.roomID >= 0){
			// Sends the final log up to five times, stopping once SpinCodePack reports error 0.
			for(int i = 0 ; i < 5 ; i++){
				yield return StartCoroutine(SpinCodePack.Instance.SetLog(null,0,0,0,string.Empty));
				if(SpinCodePack.Instance.error==0) break;
			}
			//exit room
			string roomOutUrl = string.Format ("{0}?user_id={1}&room_id={2}&yeyak=0", WWWLocated.Instance.roomOut,WWW.EscapeURL(MyInfo.Instance.userID),GameInfo.Instance.roomID);
			Debug.Log (roomOutUrl);
			for(int i = 0 ; i < 5 ; i++){
				WWW www = new WWW(roomOutUrl);
				yield return www;
				// The exit counts only when the reply body is exactly "1". That clears roomID and
				// roomNum; after five failures both are left as they were.
				if( www.error == null && www.text == "1" ){
					GameInfo.Instance.roomID = -1;
					GameInfo.Instance.roomNum = -1;		
					break;
				}
			}
		}

		Debug.Log ("CancelQuit");

		//logout
		string logoutUrl = string.Format ("{0}?user_id={1}",WWWLocated.Instance.logout, WWW.EscapeURL(MyInfo.Instance.userID));
		Debug.Log (logoutUrl);
		// Logout is sent once, and the app quits whatever its result.
		WWW www2 = new WWW(logoutUrl);
		yield return www2;

		ClientSession.Instance.DisConnect ();
		allowQuit = true;
		Application.Quit ();
	}

	/// <summary>
	/// Stops at the first endpoint with use set that connects within 10000 ms, and returns whether
	/// one connected.
	/// </summary>
	public bool ConnectToServer () {

		connected = false;
		connectError = false;

		IPList[] ipList = this.GetComponents<IPList>();
		
		
		foreach (IPList ip in ipList) {
			if(ip.use){
				// Drops any previous connection before each attempt.
				ClientSession.Instance.DisConnect();
				try{
					// Each endpoint's ip is overwritten with the address from TCPIpGet, so only
					// port and use come from the IPList itself.
					ip.ip = TCPIpGet.ajaxIP;
					// A timeout or socket exception is logged, and the loop moves on to the next
					// enabled endpoint.
					if(ClientSession.Instance.ConnectWithTimeout(ip.ip,ip.port,10000,false)){
						NStream buffer = WritePackets.WRITE_PT_START_PACKET((short)connectPass,"100.2.2.3");
						ClientSession.Instance.WritePacket((uint)TCP_PT.PT_START_PACKET,buffer.Packets,buffer.PacketSize);
						buffer.WriteByte(1);
						ClientSession.Instance.WritePacket((uint)TCP_PT.PT_ON_NOT_HEARTBEAT,buffer.Packets,buffer.PacketSize);
						buffer = WritePackets.WRITE_PT_HEARTBEAT_ON_OFF(0);
						ClientSession.Instance.WritePacket((uint)TCP_PT.PT_HEARTBEAT_ON_OFF,buffer.Packets,buffer.PacketSize);
						connected=true;
						break;
					}
				}catch(TimeoutException){
					Debug.Log("Coonection Timeout Error");
				}catch(SocketException){
					Debug.Log("Coonection Socket Exception Error");
				}
			}
			
		}
		
		
		if (!connected) {
			connectError = true;
			StartCoroutine (NextStage ());
		}
		
		// Set on every call, whether or not a connection was made.
		GameInfo.Instance.heartBeatOn = true;
		
		return connected;
	}
	

	IEnumerator NextStage () {
		yield return Application.LoadLevelAsync("NetError");
	}
	public void DisConnect () {
		connected = false;
		ClientSession.Instance.DisConnect ();
	}

	void FixedUpdate () {
		if (!connected) {
			return;
		}
		
		ClientSession.Instance.OnRead ();
		// When this returns true, the message is available in outProtocol, outData and
		// outPacketLength.
		bool complete = ClientSession.Instance.ReadPacketProtocol ();
		if (complete) {
			switch(ClientSession.Instance.outProtocol){
			case (uint)TCP_PT.PT_START_PACKET:{
				
			}break;
			case (uint)TCP_PT.PT_TCP_IN_ERROR:
				connectError=true;
				break;
			case (uint)TCP_PT.PT_HEARTBEAT:{
				receiveCount = 0;
				// A heartbeat reply clears the send count and restarts the send timer.
				heartBeatTime = 0;
			}break;
			case 543210:{
				Debug.Log("암호지적 54321");
				ClientSession.Instance.SetError(0);
				// Flags a session error and disconnects. FixedUpdate then returns early until a
				// new connection is made.
				DisConnect();
			}
				
				break;
			}
			// Every complete message, including the ones handled above, is passed to each active
			// TCPPacket found at this moment.
			TCPPacket[] packets = FindObjectsOfType<TCPPacket>();
			foreach(TCPPacket packet in packets){
				packet.ReadPacket(ClientSession.Instance.outProtocol,ClientSession.Instance.outData,ClientSession.Instance.outPacketLength);
			}
		}
		if (connected) {
			heartBeatTime += Time.deltaTime;
			// heartBeatTime starts at 10, so the first one-byte packet goes out on the first
			// connected step and then every 2 s. receiveCount rises only while heartbeats are on.
			if(heartBeatTime > 2.0f){
				ClientSession.Instance.WritePacket((uint)TCP_PT.PT_ON_NOT_HEARTBEAT,lbuffer,1);
				heartBeatTime = 0;
				if(GameInfo.Instance.heartBeatOn){
					receiveCount++;
				}else{
					receiveCount=0;
				} 
			}
		}

		// Only reached while connected, because of the early return above.
		startDate = DateTime.Now;
		timeCheck = true;
	}

	// Update is called once per frame
	void Update () {
		
	}

}
