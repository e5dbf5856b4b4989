// Stand-in for the game's server (not the server): the webcam stream. After a client's start packet (12)
// it sends the pictures of a short H.263 clip of a test pattern, one packet each, ten a second, over and
// over; the heartbeats (30) it counts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace GameServer {

	public class StreamPart : Part {
		public const uint FramePacket = 13;
		readonly List<byte[]> frames = Pictures (File.ReadAllBytes (Path.Combine (AppContext.BaseDirectory, "data", "testpattern.h263")));
		public int starts, heartBeats;

		public StreamPart (int port) : base (port) {
		}

		/// <summary>Each picture starts at a byte-aligned picture start code: 0000 0000 0000 0000 1000 00.</summary>
		static List<byte[]> Pictures (byte[] clip) {
			List<byte[]> pictures = new List<byte[]> ();
			int start = 0;
			for (int i = 1; i + 2 < clip.Length; i++) {
				if (clip [i] == 0 && clip [i + 1] == 0 && (clip [i + 2] & 0xFC) == 0x80) {
					pictures.Add (clip.AsSpan (start, i - start).ToArray ());
					start = i;
				}
			}
			pictures.Add (clip.AsSpan (start).ToArray ());
			return pictures;
		}

		protected override void Serve (Socket client) {
			byte[] buffer = new byte[4096];
			int count = 0;
			bool sending = false;
			for (int next = 0; ; ) {
				if (client.Poll (100000, SelectMode.SelectRead)) {
					int n = client.Receive (buffer, count, buffer.Length - count, SocketFlags.None);
					if (n == 0) return;
					count += n;
					uint protocol;
					byte[] body;
					while (ClientSession.TakePacket (buffer, ref count, out protocol, out body)) {
						if (protocol == 12) {
							Interlocked.Increment (ref starts);
							sending = true;
						}
						if (protocol == 30) Interlocked.Increment (ref heartBeats);
						if (log != null) log.WriteLine ("stream: packet {0} ({1} bytes)", protocol, body.Length);
					}
				} else if (sending) {
					byte[] frame = frames [next++ % frames.Count];
					client.Send (ClientSession.Frame (FramePacket, frame, (uint)frame.Length));
				}
			}
		}
	}
}
