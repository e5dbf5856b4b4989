/*
 * On start, tells the server to turn heartbeats on (1) or off (0) according to heartBeatOn, and
 * records the same setting in GameInfo.
 */
using UnityEngine;

public class HeartBeatCtrl : MonoBehaviour {

	public bool heartBeatOn;
	// Use this for initialization
	void Start () {
		if(heartBeatOn){
			NStream buffer = WritePackets.WRITE_PT_HEARTBEAT_ON_OFF(1);
			ClientSession.Instance.WritePacket((uint)TCP_PT.PT_HEARTBEAT_ON_OFF,buffer.Packets,buffer.PacketSize);
			GameInfo.Instance.heartBeatOn = true;
		}else{
			NStream buffer = WritePackets.WRITE_PT_HEARTBEAT_ON_OFF(0);
			ClientSession.Instance.WritePacket((uint)TCP_PT.PT_HEARTBEAT_ON_OFF,buffer.Packets,buffer.PacketSize);
			GameInfo.Instance.heartBeatOn = false;			
		}
	}
}
