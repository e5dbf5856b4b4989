// Stand-in for the game's server (not the server), run as its own program:
//   GameServer [web port] [socket port] [stream port]   (8080 9000 3000 unless given)
using System;
using System.Threading;

namespace GameServer {

	public static class Program {
		public static void Main (string[] args) {
			int web = args.Length > 0 ? int.Parse (args [0]) : 8080;
			int socket = args.Length > 1 ? int.Parse (args [1]) : 9000;
			int stream = args.Length > 2 ? int.Parse (args [2]) : 3000;
			using (new Server (web, socket, stream)) {
				Console.WriteLine ("Stand-in game server: web http://127.0.0.1:{0}/, socket 127.0.0.1:{1}, stream 127.0.0.1:{2}", web, socket, stream);
				Console.WriteLine ("Users: test, free, wait, newbie (password 1234). Ctrl+C ends it.");
				Thread.Sleep (Timeout.Infinite);
			}
		}
	}
}
