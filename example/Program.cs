// The example: it does the engine's part for the game's scripts. It builds each scene in code, runs the
// frames, and takes typed commands on standard input:
//   click PATH|LABEL   type PATH TEXT   key KEYCODE   wait SECONDS   show   quit
//   dotnet run --project example -- [FIRST_SCENE] [--web http://127.0.0.1:8080/] [--port 9000] [--verbose]
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

namespace Example {

	public static class Program {
		public static void Main (string[] args) {
			string scene = "Address";
			for (int i = 0; i < args.Length; i++) {
				if (args [i] == "--web") WWWLocated.baseAddress = args [++i];
				else if (args [i] == "--port") Scenes.socketPort = int.Parse (args [++i]);
				else if (args [i] == "--verbose") Engine.Verbose = true;
				else scene = args [i];
			}
			Player player = new Player (scene);
			BlockingCollection<string> commands = new BlockingCollection<string> ();
			new Thread (() => {
				string line;
				while ((line = Console.ReadLine ()) != null) commands.Add (line);
				commands.Add ("quit");
			}) { IsBackground = true }.Start ();
			// At a terminal the game runs in real time between commands; fed from a file it runs only on them.
			int idle = Console.IsInputRedirected ? Timeout.Infinite : (int)(Engine.DeltaTime * 1000);
			while (!Engine.HasQuit) {
				string command;
				if (!commands.TryTake (out command, idle)) {
					Engine.Step ();
					continue;
				}
				string said = player.Do (command);
				if (said.Length > 0) Console.WriteLine (said.TrimEnd ('\n'));
			}
		}
	}
}
