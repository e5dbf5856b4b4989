using UnityEngine;
using System;
using System.Net.Sockets;

/// <summary>
/// The game socket. Each packet travels as [length][protocol][body]: length and protocol are 4-byte
/// NStream fields, and length counts the 8 header bytes too.
/// </summary>
public class ClientSession : MonoBehaviour
{
	public const int HeaderSize = 8;

	[NonSerialized]
	public uint outProtocol;
	[NonSerialized]
	public byte[] outData;
	[NonSerialized]
	public uint outPacketLength;

	Socket socket;
	byte[] received = new byte[8192];
	int receivedCount;
	bool error;
	int errorCode;

	private static ClientSession m_instance;

	static public ClientSession Instance {
		get {
			if (m_instance == null) {
				m_instance = new GameObject ("ClientSession", typeof(ClientSession)).GetComponent<ClientSession> ();
			}
			return m_instance;
		}
	}

	void Awake ()
	{
		DontDestroyOnLoad (this);
	}

	void OnDestroy ()
	{
		DisConnect ();
	}

	/// <summary>
	/// Throws TimeoutException when no connection is made within timeout ms, and SocketException when
	/// it is refused. A socket that is not blocking reads only what has arrived.
	/// </summary>
	public bool ConnectWithTimeout (string ip, int port, int timeout, bool blocking)
	{
		DisConnect ();
		Socket s = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		try {
			if (!s.ConnectAsync (ip, port).Wait (timeout)) {
				throw new TimeoutException ();
			}
		} catch (Exception e) {
			s.Close ();
			if (e is AggregateException) throw e.GetBaseException ();
			throw;
		}
		s.NoDelay = true;
		s.Blocking = blocking;
		socket = s;
		receivedCount = 0;
		return true;
	}

	public static byte[] Frame (uint protocol, byte[] data, uint size)
	{
		NStream stream = new NStream ();
		stream.WriteInt32 ((int)size + HeaderSize);
		stream.WriteInt32 ((int)protocol);
		stream.WriteBytes (data, (int)size);
		return stream.Packets.AsSpan (0, (int)stream.PacketSize).ToArray ();
	}

	/// <summary>
	/// Takes the first whole packet off the front of buffer, if one is in.
	/// </summary>
	public static bool TakePacket (byte[] buffer, ref int count, out uint protocol, out byte[] body)
	{
		protocol = 0;
		body = null;
		if (count < HeaderSize) return false;
		NStream stream = new NStream ();
		stream.Packets = buffer;
		int length = stream.ReadInt32 ();
		if (count < length) return false;
		protocol = (uint)stream.ReadInt32 ();
		stream.ReadBytes (out body, length - HeaderSize);
		Buffer.BlockCopy (buffer, length, buffer, 0, count - length);
		count -= length;
		return true;
	}

	public void WritePacket (uint protocol, byte[] data, uint size)
	{
		if (socket == null) return;
		try {
			socket.Send (Frame (protocol, data, size));
		} catch (SocketException) {
			Lost ();
		}
	}

	/// <summary>
	/// Takes in what has arrived without waiting; a closed connection sets the session error.
	/// </summary>
	public void OnRead ()
	{
		if (socket == null) return;
		try {
			int available = socket.Available;
			if (available == 0) {
				if (!socket.Poll (0, SelectMode.SelectRead)) return;
				// Readable with nothing to read is a closed connection; otherwise data arrived after Available.
				if ((available = socket.Available) == 0) { Lost (); return; }
			}
			if (receivedCount + available > received.Length) Array.Resize (ref received, receivedCount + available);
			receivedCount += socket.Receive (received, receivedCount, available, SocketFlags.None);
		} catch (SocketException) {
			Lost ();
		}
	}

	public bool ReadPacketProtocol ()
	{
		if (!TakePacket (received, ref receivedCount, out outProtocol, out outData)) return false;
		outPacketLength = (uint)outData.Length;
		return true;
	}

	void Lost ()
	{
		DisConnect ();
		SetError ((int)RCode.ConnectError);
	}

	public void DisConnect ()
	{
		if (socket != null) socket.Close ();
		socket = null;
	}

	public void SetError (int code)
	{
		error = true;
		errorCode = code;
	}

	public bool GetError ()
	{
		return error;
	}
}
