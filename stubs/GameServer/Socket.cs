// Stand-in for the game's server (not the server): the game socket. It speaks ClientSession's framing,
// answers each keep-alive with a heartbeat while the client has heartbeats on, and lets its caller send
// a packet to every client and drop the connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer {

	/// <summary>A listener on this machine that serves each client on a thread of its own.</summary>
	public abstract class Part : IDisposable {
		readonly TcpListener listener;
		protected readonly List<Socket> clients = new List<Socket> ();
		/// <summary>Where each packet received is written, when set.</summary>
		public TextWriter log;

		protected Part (int port) {
			listener = new TcpListener (IPAddress.Loopback, port);
			listener.Start ();
			new Thread (Accept) { IsBackground = true }.Start ();
		}

		void Accept () {
			while (true) {
				Socket client;
				try {
					client = listener.AcceptSocket ();
				} catch (Exception) {
					return;
				}
				lock (clients) clients.Add (client);
				new Thread (() => {
					try {
						Serve (client);
					} catch (Exception) {
					}
					lock (clients) clients.Remove (client);
				}) { IsBackground = true }.Start ();
			}
		}

		protected abstract void Serve (Socket client);

		public void DropAll () {
			lock (clients) {
				foreach (Socket c in clients) c.Close ();
				clients.Clear ();
			}
		}

		public void Dispose () {
			listener.Stop ();
			DropAll ();
		}
	}

	public class SocketPart : Part {
		/// <summary>Every packet received, as protocol and body.</summary>
		public readonly List<KeyValuePair<uint, byte[]>> received = new List<KeyValuePair<uint, byte[]>> ();

		public SocketPart (int port) : base (port) {
		}

		protected override void Serve (Socket client) {
			byte[] buffer = new byte[65536];
			int count = 0;
			bool heartBeat = false;
			int n;
			while ((n = client.Receive (buffer, count, buffer.Length - count, SocketFlags.None)) > 0) {
				count += n;
				uint protocol;
				byte[] body;
				while (ClientSession.TakePacket (buffer, ref count, out protocol, out body)) {
					lock (received) received.Add (new KeyValuePair<uint, byte[]> (protocol, body));
					if (log != null) log.WriteLine ("socket: {0} ({1} bytes)", (TCP_PT)protocol, body.Length);
					if (protocol == (uint)TCP_PT.PT_HEARTBEAT_ON_OFF) {
						NStream stream = new NStream ();
						stream.Packets = body;
						heartBeat = stream.ReadInt16 () == 1;
					}
					if (protocol == (uint)TCP_PT.PT_ON_NOT_HEARTBEAT && heartBeat) client.Send (ClientSession.Frame ((uint)TCP_PT.PT_HEARTBEAT, new byte[0], 0));
				}
			}
		}

		/// <summary>The packets received so far with that protocol.</summary>
		public List<byte[]> Received (TCP_PT protocol) {
			List<byte[]> found = new List<byte[]> ();
			lock (received) {
				foreach (KeyValuePair<uint, byte[]> p in received) {
					if (p.Key == (uint)protocol) found.Add (p.Value);
				}
			}
			return found;
		}

		public void Send (uint protocol, byte[] body) {
			lock (clients) {
				foreach (Socket c in clients) c.Send (ClientSession.Frame (protocol, body, (uint)body.Length));
			}
		}

	}
}
