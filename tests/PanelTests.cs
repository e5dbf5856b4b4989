/*
 * These tests check the double-up panel, the coin exchange panel, the chat list and the
 * network-error exit panel. Each test drives a Game through text commands (click, wait, type, key)
 * and then reads UI text along with the MyInfo, GameInfo and ClientSession singletons. Most tests
 * start from Won, which plans a room whose first normal spin scores 40, enters that room and spins
 * once with one bet. Every Game sits in a using block, so each test gets its own disposed harness.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.SlotTests;

namespace Tests {

	public class PanelTests {
		/// <summary>A room whose first spin wins 40 with a bet of one.</summary>
		static Game Won () {
			Game game = new Game ();
			Plan (game, 0, new[] { new[] { 1, 40, 0, 0, 0, 0 } });
			game.EnterRoom ();
			Spin (game, 1);
			return game;
		}

		/// <summary>
		/// Scores only the lines on the current board. The planned 40 can be split between line
		/// score and pool, so the tests take their expected payouts from this value rather than
		/// from 40.
		/// </summary>
		static int Lines () {
			return Game.Find<FSlotsResultCheck> ("Canvas/Game").CheckScore (true);
		}

		[Fact]
		public void AWonPickDoublesTheWinAndTakingPaysItThenTheGameGoesOn () {
			using (Game game = Won ()) {
				int win = Lines ();
				game.Do ("click Canvas/ButtonDouble");
				Assert.Equal ("DOUBLE " + win, Text ("Canvas/DoubleUp/Panel/Score"));
				// The first double round's rate is set only after the panel opens. A value of 100
				// makes the pick of 홀 win, so the shown score doubles.
				GameInfo.Instance.doubleRate [0] = 100;
				game.Do ("click 홀");
				Assert.Equal ("DOUBLE " + win * 2, Text ("Canvas/DoubleUp/Panel/Score"));
				game.Do ("click Canvas/DoubleUp/Panel/ButtonTake", "wait 2");
				Assert.False (Example.Player.Find ("Canvas/DoubleUp/Panel").activeSelf);
				// The bonus starts at 1000, and taking pays the doubled win times ten. For
				// example, lines of 40 double to 80 and add 800, giving 1800.
				Assert.Equal (1000 + win * 2 * 10, MyInfo.Instance.GetBonus ());
				Assert.Equal (MyInfo.Instance.WriteBonus (), Text ("Canvas/Bonus"));
				// Only spin 1 is planned as a win, and this spin places no new bet, so the round
				// ends in GAME OVER.
				Spin (game);
				Assert.Equal ("GAME OVER", Text ("Canvas/Win"));
			}
		}

		[Fact]
		public void ALostPickPaysNothingAndFiveWonRoundsPayThemselves () {
			using (Game game = Won ()) {
				// A rate of 0 makes the pick of 짝 lose. The panel closes and the bonus stays at
				// its starting 1000.
				GameInfo.Instance.doubleRate [0] = 0;
				game.Do ("click Canvas/ButtonDouble", "click 짝", "wait 2");
				Assert.False (Example.Player.Find ("Canvas/DoubleUp/Panel").activeSelf);
				Assert.Equal (1000, MyInfo.Instance.GetBonus ());
				Spin (game);
				Assert.Equal ("GAME OVER", Text ("Canvas/Win"));
			}
			using (Game game = Won ()) {
				int win = Lines ();
				// With every round at 100, five winning picks double the win five times (32x). The
				// panel then closes on its own and pays: a win of 40 becomes 1280, which adds
				// 12800 to the bonus.
				GameInfo.Instance.doubleRate = new[] { 100, 100, 100, 100, 100 };
				game.Do ("click Canvas/ButtonDouble");
				for (int i = 0; i < 5; i++) game.Do ("click 홀");
				Assert.False (Example.Player.Find ("Canvas/DoubleUp/Panel").activeSelf);
				Assert.Equal (1000 + win * 32 * 10, MyInfo.Instance.GetBonus ());
			}
		}

		[Fact]
		public void WithDoubleDisabledTheButtonDoesNothing () {
			using (Game game = Won ()) {
				// Disabling double after the win leaves the panel shut and the Take button shown.
				GameInfo.Instance.doubleEnable = false;
				game.Do ("click Canvas/ButtonDouble");
				Assert.False (Example.Player.Find ("Canvas/DoubleUp/Panel").activeSelf);
				Assert.True (Example.Player.Find ("Canvas/ButtonTake").activeSelf);
			}
		}

		[Fact]
		public void ShortOfCoinsRunOffersTheExchangeWhichTurnsTheBonusIntoCoins () {
			using (Game game = new Game ()) {
				game.EnterRoom ();
				// Five coins is below the ten-coin stake of one bet, so Run opens the exchange
				// panel instead of spinning. OK moves the 1000 bonus into coins, giving 5 + 1000 =
				// 1005 coins and a bonus of 0.
				MyInfo.Instance.SetCoin (5);
				game.Do ("click Canvas/ButtonBet", "click Canvas/ButtonRun");
				Assert.Equal ("1,000", Text ("Canvas/CoinChange/Panel/Bonus"));
				game.Do ("click Canvas/CoinChange/Panel/ButtonOK");
				Assert.False (Example.Player.Find ("Canvas/CoinChange/Panel").activeSelf);
				Assert.Equal (new[] { 1005, 0 }, new[] { MyInfo.Instance.GetCoin (), MyInfo.Instance.GetBonus () });
				Assert.Equal (new[] { "1,005", "0" }, new[] { Text ("Canvas/Coin"), Text ("Canvas/Bonus") });
			}
		}

		static string[] ChatLines () {
			// Returns the text of each child under Chat/Contents in child order, oldest first, as
			// the asserts below read it.
			Transform contents = Example.Player.Find ("Canvas/Chat/Contents").transform;
			return Enumerable.Range (0, contents.childCount).Select (i => contents.GetChild (i).GetComponent<Text> ().text).ToArray ();
		}

		[Fact]
		public void ChatSendsTypedLinesKeepsFortyAndShowsTopUps () {
			using (Game game = new Game ()) {
				Plan (game, 0, new[] { new[] { 1, 40, 0, 0, 0, 0 } });
				game.EnterRoom ();
				game.Do ("type Canvas/Chat/Box 안녕", "key Return");
				// Return on an empty box adds no line, so only the two typed lines appear.
				game.Do ("key Return");
				game.Do ("type Canvas/Chat/Box 반가워", "click 보냄");
				Assert.Equal (new[] { "나:안녕", "나:반가워" }, ChatLines ());
				game.Do ("key A", "key D");
				Assert.StartsWith ("나:반가워", ChatLines () [0]);
				Assert.StartsWith ("플레이어1 : ", ChatLines () [1]);
				// After 45 more sends the list holds only 40 lines, and the newest ("나:44") is
				// last.
				for (int i = 0; i < 45; i++) game.Do ("type Canvas/Chat/Box " + i, "key Return");
				Assert.Equal (40, ChatLines ().Length);
				Assert.Equal ("나:44", ChatLines ().Last ());

				// An approved charge of 30000 money shows in chat as 3,000 coins after the next
				// spin. Coins end at 5000, minus the 10 stake, plus 3000.
				game.server.charges.Add (new GameServer.Record { number = 1, user = "test", money = 30000 });
				game.server.ApproveCharge (1);
				Spin (game, 1);
				Assert.Equal ("코인충전 3,000", ChatLines ().Last ());
				Assert.Equal (5000 - 10 + 3000, MyInfo.Instance.GetCoin ());
			}
		}

		[Fact]
		public void ASessionErrorShowsTheExitPanelStopsRunAndItsButtonLeavesTheRoom () {
			using (Game game = new Game ()) {
				game.EnterRoom ();
				game.Do ("click Canvas/ButtonBet");
				game.server.socket.DropAll ();
				Thread.Sleep (200);
				// A heartbeat that came before the drop is read first, so the loss shows a frame later.
				for (int i = 0; i < 3 && !ClientSession.Instance.GetError (); i++) game.Do ("wait 0.02");
				Assert.True (Example.Player.Find ("Canvas/ExitPanel/NetworkError").activeSelf);
				// While the session error is set, Run takes no coins and reel 0 does not start.
				Slots.PressRun ();
				Assert.Equal (5000, MyInfo.Instance.GetCoin ());
				Assert.False (Slots.slotCtrls [0].GetAction ());
				// The exit button quits, sends exactly one roomOut, and the server then records
				// the user in room -1.
				game.Do ("click Canvas/ExitPanel/NetworkError/ButtonExit", "wait 2");
				Assert.True (Engine.HasQuit);
				Assert.Single (game.server.Requests ("roomOut"));
				Assert.Equal (-1, game.server.users ["test"].room);
			}
		}
	}
}
