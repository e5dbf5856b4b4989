/*
 * These tests check the TCP client against the harness's socket server. They cover start and
 * heartbeat packets, keep-alive timing, the hand-on of each packet to every TCPPacket handler,
 * fallback across IPList endpoints, and a dropped connection leading to NetError. They also
 * round-trip records through WritePackets, ReadPackets and NStream. Socket traffic arrives on
 * other threads, so the tests pair Thread.Sleep and Eventually with game.Do waits that let the
 * main loop read what came in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests {

	/// <summary>Records what TCPMainSimple hands on, as a scene's packet handler would.</summary>
	public class Probe : TCPPacket {
		/// <summary>
		/// Protocols are kept in arrival order, while bodies keeps only the latest body for each
		/// protocol, trimmed to its length.
		/// </summary>
		public readonly List<uint> protocols = new List<uint> ();
		public readonly Dictionary<uint, byte[]> bodies = new Dictionary<uint, byte[]> ();

		public override void ReadPacket (uint protocol, byte[] packet, uint length) {
			protocols.Add (protocol);
			bodies [protocol] = packet.Take ((int)length).ToArray ();
		}
	}

	public class SocketTests {
		public static void Eventually (Func<bool> condition) {
			// Polls up to 100 times at 20 ms each, about 2 s in all. It then asserts once more, so
			// a failure reports the final state.
			for (int i = 0; i < 100 && !condition (); i++) Thread.Sleep (20);
			Assert.True (condition ());
		}

		static short Short (byte[] body) {
			// Reads the first Int16 of a body, which is the on/off flag of a heartbeat packet.
			NStream s = new NStream ();
			s.Packets = body;
			return s.ReadInt16 ();
		}

		[Fact]
		public void TheIntroConnectsToTheServersAddressAndSendsTheStartPackets () {
			using (Game game = new Game ()) {
				game.Do ("wait 3");
				// Two on/off packets are expected before the start packet is read.
				Eventually (() => game.server.socket.Received (TCP_PT.PT_HEARTBEAT_ON_OFF).Count == 2);
				S_PT_START_PACKET start = new ReadPackets ().READ_PT_START_PACKET (game.server.socket.Received (TCP_PT.PT_START_PACKET).Single ());
				Assert.Equal (9162, start.passkey);
				Assert.Equal ("100.2.2.3", start.ip);
				Assert.NotEmpty (game.server.socket.Received (TCP_PT.PT_ON_NOT_HEARTBEAT));
				// Off from the connect, then on from HeartBeatCtrl.
				Assert.Equal (new short[] { 0, 1 }, game.server.socket.Received (TCP_PT.PT_HEARTBEAT_ON_OFF).Select (Short));
				Assert.True (GameInfo.Instance.heartBeatOn);
			}
		}

		[Fact]
		public void KeepAlivesGoOutEveryTwoSecondsAndPacketsReachEveryHandler () {
			using (Game game = new Game ()) {
				game.Do ("wait 3");
				// The probes are added after the intro, yet they still get every later packet
				// alongside the scene's own handler.
				Probe[] probes = { new GameObject ("Probe1").AddComponent<Probe> (), new GameObject ("Probe2").AddComponent<Probe> () };
				Thread.Sleep (100);
				int before = game.server.socket.Received (TCP_PT.PT_ON_NOT_HEARTBEAT).Count;
				game.Do ("wait 4.1");
				// Each PT_HEARTBEAT reply restarts the 2 s count, and replies land some frames later, so
				// 4.1 s holds one or two keep-alives.
				Eventually (() => game.server.socket.Received (TCP_PT.PT_ON_NOT_HEARTBEAT).Count > before);
				Thread.Sleep (100);
				Assert.InRange (game.server.socket.Received (TCP_PT.PT_ON_NOT_HEARTBEAT).Count, before + 1, before + 2);
				game.Do ("wait 0.1");
				// Heartbeats are on, so the server answered the keep-alives.
				Assert.Contains ((uint)TCP_PT.PT_HEARTBEAT, probes [0].protocols);

				// A body of protocol 600 sent once reaches both probes after a frame.
				game.server.socket.Send (600, new byte[] { 1, 2, 3 });
				Thread.Sleep (100);
				game.Do ("wait 0.1");
				foreach (Probe p in probes) Assert.Equal (new byte[] { 1, 2, 3 }, p.bodies [600]);

				// A new HeartBeatCtrl set off turns heartbeats off in GameInfo and sends a third
				// on/off packet. After that, keep-alives get no PT_HEARTBEAT reply within 4.1 s.
				new GameObject ("Off").AddComponent<HeartBeatCtrl> ().heartBeatOn = false;
				game.Do ("wait 0.1");
				Assert.False (GameInfo.Instance.heartBeatOn);
				Eventually (() => game.server.socket.Received (TCP_PT.PT_HEARTBEAT_ON_OFF).Count == 3);
				game.Do ("wait 0.1");
				probes [0].protocols.Clear ();
				game.Do ("wait 4.1");
				Thread.Sleep (100);
				game.Do ("wait 0.1");
				Assert.DoesNotContain ((uint)TCP_PT.PT_HEARTBEAT, probes [0].protocols);
			}
		}

		[Fact]
		public void WithTheSocketServerDownTheIntroGoesToNetErrorWhichQuits () {
			using (Game game = new Game ()) {
				// With the socket server gone before the intro, the client loads NetError with the
				// session error set, and quits within 5 s.
				game.server.socket.Dispose ();
				game.Do ("wait 1");
				Assert.Equal ("NetError", Engine.SceneName);
				Assert.True (ClientSession.Instance.GetError ());
				game.Do ("wait 5");
				Assert.True (Engine.HasQuit);
			}
		}

		[Fact]
		public void AFailedEndpointIsPassedOverWhenALaterOneConnects () {
			using (Game game = new Game ("Intro")) {
				TCPIpGet.ajaxIP = "127.0.0.1";
				GameObject global = GameObject.Find ("Global");
				// The first endpoint gets a free port that nothing listens on. The added second
				// one, with use set, points at the live socket port, and the client connects
				// through it to LobbyLogin.
				global.GetComponent<IPList> ().port = Game.FreePort ();
				IPList second = global.AddComponent<IPList> ();
				second.port = Example.Scenes.socketPort;
				second.use = true;
				game.Do ("wait 3");
				Assert.True (global.GetComponent<TCPMainSimple> ().Connected);
				Assert.Equal ("LobbyLogin", Engine.SceneName);
			}
		}

		[Fact]
		public void ADroppedConnectionSetsTheSessionErrorAndLoadsNetError () {
			using (Game game = new Game ()) {
				game.Do ("wait 3");
				Assert.False (ClientSession.Instance.GetError ());
				game.server.socket.DropAll ();
				Thread.Sleep (100);
				game.Do ("wait 0.5");
				Assert.True (ClientSession.Instance.GetError ());
				Assert.Equal ("NetError", Engine.SceneName);
			}
		}

		[Fact]
		public void PacketsLandingBetweenReadsKeepTheConnectionWhileIdleInTheLobby () {
			using (Game game = new Game ()) {
				game.Login ();
				bool idle = true;
				// Sends protocol 600 packets until idle is cleared. A SocketException ends the
				// thread quietly.
				Thread sender = new Thread (() => {
					try {
						while (Volatile.Read (ref idle)) {
							game.server.socket.Send (600, new byte[] { 1 });
							Thread.SpinWait (2000);
						}
					} catch (SocketException) {
					}
				});
				sender.Start ();
				// Reads as fast as it can, so that packets land between its checks.
				for (DateTime end = DateTime.Now.AddSeconds (0.5); DateTime.Now < end;) ClientSession.Instance.OnRead ();
				// After 120 s idle in the lobby under that traffic, the session has no error and
				// the scene is still LobbyMain.
				game.Do ("wait 120");
				Volatile.Write (ref idle, false);
				sender.Join ();
				Assert.False (ClientSession.Instance.GetError ());
				Assert.Equal ("LobbyMain", Engine.SceneName);
			}
		}

		[Fact]
		public void EveryRecordWrittenReadsBackFieldForField () {
			ReadPackets reader = new ReadPackets ();
			// For each public static write method, arguments are built from the parameter types
			// and written. They are then read back through the READ_ method named after the write
			// name minus its first six characters, and compared field by field.
			foreach (MethodInfo write in typeof(WritePackets).GetMethods (BindingFlags.Public | BindingFlags.Static)) {
				ParameterInfo[] ps = write.GetParameters ();
				object[] args = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++) {
					Type t = ps [i].ParameterType;
					// Values depend on the parameter index, so two fields of the same type read
					// back swapped would fail.
					args [i] = t == typeof(byte) ? (byte)(i + 1) : t == typeof(short) ? (short)(-300 - i) : t == typeof(int) ? 70000 + i
						: t == typeof(double) ? i + 0.25 : t == typeof(string) ? "값" + i : (object)new byte[] { (byte)(i + 1), 9 };
				}
				NStream written = (NStream)write.Invoke (null, args);
				byte[] body = written.Packets.Take ((int)written.PacketSize).ToArray ();
				object record = typeof(ReadPackets).GetMethod ("READ_" + write.Name.Substring (6)).Invoke (reader, new object[] { body });
				for (int i = 0; i < ps.Length; i++) {
					object read = record.GetType ().GetField (ps [i].Name).GetValue (record);
					// Read byte fields are cut to the two bytes the argument had.
					if (read is byte[]) read = ((byte[])read).Take (2).ToArray ();
					Assert.True (Equals (read, args [i]) || (read is byte[] && ((byte[])read).SequenceEqual ((byte[])args [i])), write.Name + "." + ps [i].Name);
				}
			}
		}

		[Fact]
		public void StringsAndBytesTakeTheirWholeWidthCutAtAWholeCharacterAndPaddedWithZeros () {
			NStream s = new NStream ();
			// "가나다" is nine UTF-8 bytes. Width 7 holds two whole characters (six bytes) plus one
			// zero, {1,2,3} at width 2 is cut to {1,2}, and {4} at width 3 is padded to {4,0,0}.
			// With the four-byte int that makes 7 + 2 + 3 + 4 = 16 bytes.
			s.WriteString ("가나다", 7);
			s.WriteBytes (new byte[] { 1, 2, 3 }, 2);
			s.WriteBytes (new byte[] { 4 }, 3);
			s.WriteInt32 (-5);
			Assert.Equal (16u, s.PacketSize);
			Assert.Equal (new byte[] { 0xEA, 0xB0, 0x80, 0xEB, 0x82, 0x98, 0, 1, 2, 4, 0, 0 }, s.Packets.Take (12).ToArray ());

			NStream r = new NStream ();
			r.Packets = s.Packets;
			string text;
			byte[] bytes;
			// Reading at the same widths gives back "가나", the padded bytes and -5.
			r.ReadString (out text, 7);
			r.ReadBytes (out bytes, 2);
			r.ReadBytes (out bytes, 3);
			Assert.Equal ("가나", text);
			Assert.Equal (new byte[] { 4, 0, 0 }, bytes);
			Assert.Equal (-5, r.ReadInt32 ());
		}
	}
}
