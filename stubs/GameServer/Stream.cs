// Stand-in for the game's server (not the server): the webcam stream. After a client's start packet (12)
// it sends the pictures of a short H.263 clip of a test pattern, one packet each, ten a second, over and
// over; the heartbeats (30) it counts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer {

	public class StreamPart : IDisposable {
		public const uint FramePacket = 13;
		readonly TcpListener listener;
		readonly List<byte[]> frames = new List<byte[]> ();
		readonly List<Socket> clients = new List<Socket> ();
		public int starts, heartBeats, framesSent;

		public StreamPart (int port) {
			byte[] clip = File.ReadAllBytes (Path.Combine (AppContext.BaseDirectory, "data", "testpattern.h263"));
			// Each picture starts at a byte-aligned picture start code: 0000 0000 0000 0000 1000 00.
			int start = 0;
			for (int i = 1; i + 2 < clip.Length; i++) {
				if (clip [i] == 0 && clip [i + 1] == 0 && (clip [i + 2] & 0xFC) == 0x80) {
					frames.Add (clip.AsSpan (start, i - start).ToArray ());
					start = i;
				}
			}
			frames.Add (clip.AsSpan (start).ToArray ());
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
				new Thread (() => Serve (client)) { IsBackground = true }.Start ();
			}
		}

		void Serve (Socket client) {
			byte[] buffer = new byte[4096];
			int count = 0;
			bool sending = false;
			try {
				for (int next = 0; ; ) {
					if (client.Poll (100000, SelectMode.SelectRead)) {
						int n = client.Receive (buffer, count, buffer.Length - count, SocketFlags.None);
						if (n == 0) break;
						count += n;
						uint protocol;
						byte[] body;
						while (ClientSession.TakePacket (buffer, ref count, out protocol, out body)) {
							if (protocol == 12) {
								Interlocked.Increment (ref starts);
								sending = true;
							}
							if (protocol == 30) Interlocked.Increment (ref heartBeats);
						}
					} else if (sending) {
						byte[] frame = frames [next++ % frames.Count];
						client.Send (ClientSession.Frame (FramePacket, frame, (uint)frame.Length));
						Interlocked.Increment (ref framesSent);
					}
				}
			} catch (Exception) {
			}
			lock (clients) clients.Remove (client);
		}

		public void Dispose () {
			listener.Stop ();
			lock (clients) {
				foreach (Socket c in clients) c.Close ();
			}
		}
	}
}
