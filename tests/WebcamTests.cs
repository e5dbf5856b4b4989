/*
 * Runs the Webcam scene in a Game, with a test server in one test and none in the other, and
 * checks the WebcamTex at Canvas/Screen.
 */
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests {

	public class WebcamTests {
		static WebcamTex Screen {
			get { return Game.Find<WebcamTex> ("Canvas/Screen"); }
		}

		/// <summary>
		/// Ten 50 ms real sleeps, each followed by 0.1 s of game time, let frames arrive while the
		/// scene updates.
		/// </summary>
		static void Frames (Game game) {
			for (int i = 0; i < 10; i++) {
				Thread.Sleep (50);
				game.Do ("wait 0.1");
			}
		}

		/// <summary>The test pattern: red, green and blue stripes from top to bottom, each bright at the right; row 0 is the bottom.</summary>
		[Fact]
		public void TheSceneConnectsBeatsAndShowsEachFrameInItsColours () {
			using (Game game = new Game ("Webcam", 3000)) {
				Frames (game);
				Texture2D tex = Screen.tex;
				Color top = tex.GetPixel (168, 120), middle = tex.GetPixel (168, 72), bottom = tex.GetPixel (168, 24);
				Assert.True (top.r > 0.8f && top.g < 0.2f && top.b < 0.2f, top.ToString ());
				Assert.True (middle.g > 0.8f && middle.r < 0.2f && middle.b < 0.2f, middle.ToString ());
				Assert.True (bottom.b > 0.8f && bottom.r < 0.2f && bottom.g < 0.2f, bottom.ToString ());
				Assert.Equal (1, game.server.stream.starts);
				game.Do ("wait 6.1");
				// After 6.1 more seconds of game time the server should have counted two
				// heartbeats; Eventually retries the check until it holds.
				SocketTests.Eventually (() => game.server.stream.heartBeats == 2);

				Color[] before = tex.GetPixels ();
				// An 8-byte read must leave every pixel unchanged.
				Screen.OnRead (new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 8);
				Assert.Equal (before, tex.GetPixels ());
			}
		}

		[Fact]
		public void WithNothingToConnectToTheSceneSaysSoAndItsOkQuits () {
			using (Game game = new Game ("Webcam")) {
				game.Do ("wait 0.1");
				Assert.Contains ("[gui label 560,354] Not Connect To Server", game.Show ());
				game.Do ("click OK");
				Assert.True (Engine.HasQuit);
			}
		}
	}
}
