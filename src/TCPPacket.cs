/*
 * Base for objects that TCPMainSimple hands every complete message to. Its hooks do nothing by
 * default.
 */
using UnityEngine;

public class TCPPacket : MonoBehaviour {

	protected ReadPackets rpacket = new ReadPackets ();

	public virtual void ReadPacket (uint protocol,byte[] packet,uint length) {

	}

	public virtual void InitGame () {
	
	}

	public virtual void CloseGame () {

	}

	public virtual bool IsPlayerFull () {
		return false;
	}
}
