using UnityEngine;

/// <summary>
/// A session that hands each whole packet to a callback, with the game socket's framing.
/// </summary>
public class StreamPacketSession : ClientSession
{
	public delegate void FRead (byte[] data, int size);

	FRead readCallBack;

	public void SetReadCallBack (FRead callBack)
	{
		readCallBack = callBack;
	}

	public void OnReadSimple ()
	{
		OnRead ();
		while (ReadPacketProtocol ()) {
			if (readCallBack != null) readCallBack (outData, (int)outPacketLength);
		}
	}
}
