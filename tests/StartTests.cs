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
	}
}
