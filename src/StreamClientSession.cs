/*
 * Holds the webcam stream's socket as a singleton made on first access, and connects with a 3000
 * ms timeout.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

/// <summary>
/// The webcam stream's socket.
/// </summary>
public class StreamClientSession : StreamPacketSession
{
	private static StreamClientSession m_instance;

	static public new StreamClientSession Instance {
		get {
			if (m_instance == null) {
				m_instance = new GameObject ("StreamClientSession", typeof(StreamClientSession)).GetComponent<StreamClientSession> ();
			}
			return m_instance;
		}
	}

	public bool ConnectToServer (string ip, int port, bool blocking)
	{
		// A timeout or socket error returns false; any other exception passes to the caller.
		try {
			return ConnectWithTimeout (ip, port, 3000, blocking);
		} catch (TimeoutException) {
			return false;
		} catch (SocketException) {
			return false;
		}
	}
}
