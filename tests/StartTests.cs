/*
 * Drives a Game with scripted "wait" commands and checks start-up by its screen text, scene name,
 * static error list and quit flag.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests {

	public class StartTests {
		[Fact]
		public void TheGameGoesFromTheAddressSceneToTheLoginScreenByItself () {
			using (Game game = new Game ()) {
				game.Do ("wait 3");
				string screen = game.Show ();
				Assert.Contains ("scene: LobbyLogin", screen);
				Assert.Contains ("Canvas/Version: Version 1.7.1", screen);
				Assert.Contains ("Canvas/CatokID: 카톡 ID: slot119", screen);
				Assert.Empty (Engine.Errors);
			}
		}
	
		[Fact]
		public void WithoutTheServersAddressTheGameGoesToNetErrorAndQuits () {
			using (Game game = new Game ()) {
				// A loopback address on the port from Game.FreePort leaves the game no server to
				// reach before the first wait.
				WWWLocated.baseAddress = "http://127.0.0.1:" + Game.FreePort () + "/";
				game.Do ("wait 1");
				Assert.Equal ("NetError", Engine.SceneName);
				game.Do ("wait 5");
				Assert.True (Engine.HasQuit);
			}
		}

		[Fact]
		public void WithoutTheReelTablesTheIntroShowsItsErrorAndQuits () {
			string table = Path.Combine (AppContext.BaseDirectory, "Resources", "ReelBarEvent.txt");
			using (Game game = new Game ("Intro")) {
				// The table is moved aside only for the wait and restored in finally, so other
				// tests still find it even if the wait throws.
				File.Move (table, table + ".away");
				try {
					game.Do ("wait 1.5");
				} finally {
					File.Move (table + ".away", table);
				}
				Assert.Contains ("Canvas/Intro/ErrorPanel/Text: 게임 데이터를 읽을 수 없습니다.", game.Show ());
				Assert.NotEqual (1, FruitsItemCodePack.Instance.returnCode);
				// Engine.Errors is static, so the errors caused by the missing table are cleared
				// here.
				Engine.Errors.Clear ();
				game.Do ("wait 5");
				Assert.True (Engine.HasQuit);
			}
		}
	}
}
