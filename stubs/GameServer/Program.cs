// Stand-in for the game's server (not the server), run as its own program:
//   GameServer [web port] [socket port] [stream port]   (8080 9000 3000 unless given)
// It prints what it is asked and sent, and takes commands on standard input:
//   send PROTOCOL [BYTE…]   sends a packet to every game socket;   drop   drops them.
using System;
using System.Linq;
using System.Threading;

namespace GameServer {

	public static class Program {
		public static void Main (string[] args) {
			int web = args.Length > 0 ? int.Parse (args [0]) : 8080;
			int socket = args.Length > 1 ? int.Parse (args [1]) : 9000;
			int stream = args.Length > 2 ? int.Parse (args [2]) : 3000;
			using (Server server = new Server (web, socket, stream)) {
				server.log = server.socket.log = server.stream.log = Console.Out;
				Console.WriteLine ("Stand-in game server: web http://127.0.0.1:{0}/, socket 127.0.0.1:{1}, stream 127.0.0.1:{2}", web, socket, stream);
				Console.WriteLine ("Users: test, free, wait, newbie (password 1234). Ctrl+C ends it.");
				string line;
				while ((line = Console.ReadLine ()) != null) {
					string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
					if (words.Length > 1 && words [0] == "send") server.socket.Send (uint.Parse (words [1]), words.Skip (2).Select (byte.Parse).ToArray ());
					if (words.Length > 0 && words [0] == "drop") server.socket.DropAll ();
				}
				Thread.Sleep (Timeout.Infinite);
			}
		}
	}
}
