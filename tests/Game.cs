using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Example;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {

	/// <summary>A stand-in server on free ports and the example's player, started at a scene.</summary>
	public sealed class Game : IDisposable {
		public readonly Server server;
		readonly Player player;

		public Game (string scene = "Address", int streamPort = 0) {
			int web = FreePort ();
			Scenes.socketPort = FreePort ();
			server = new Server (web, Scenes.socketPort, streamPort);
			WWWLocated.baseAddress = "http://127.0.0.1:" + web + "/";
			player = new Player (scene);
		}

		public static int FreePort () {
			TcpListener l = new TcpListener (IPAddress.Loopback, 0);
			l.Start ();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop ();
			return port;
		}

		/// <summary>Runs the commands; returns the last one's output.</summary>
		public string Do (params string[] commands) {
			string said = string.Empty;
			foreach (string c in commands) said = player.Do (c);
			return said;
		}

		public string Show () {
			return player.Do ("show");
		}

		public static T Find<T> (string path) {
			return Player.Find (path).GetComponent<T> ();
		}

		public void Login (string user = "test", string pass = "1234") {
			Do ("wait 3", "type Canvas/InputFieldID " + user, "type Canvas/InputFieldPass " + pass, "click Canvas/ButtonLogin", "wait 1");
		}

		/// <summary>Logs in and opens the slot game in the room given (normal rooms by default).</summary>
		public void EnterRoom (string room = "Canvas/Room1", string user = "test", string lobbyButton = "Canvas/ButtonRoom") {
			Login (user);
			Do ("click " + lobbyButton, "wait 0.5", "click " + room, "wait 0.5");
			Assert.Equal ("FruitSlot", Engine.SceneName);
		}

		/// <summary>Ends the game; a script's exception on the way fails the test.</summary>
		public void Dispose () {
			string[] errors = Engine.Errors.ToArray ();
			Engine.Reset ();
			server.Dispose ();
			Assert.Empty (errors);
		}
	}
}
