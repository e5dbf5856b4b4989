/*
 * These are shared helpers and end-to-end tests of a slot room against the harness server. Plan
 * writes a room's spin lists into the server, Spin clicks Bet and Run, and Board, Text and Slots
 * read the scene. ScoreWith and Line search the normal reel table for a line with wanted counts or
 * score. The tests compare coins, bonus, pool, scene names and the requests the server saw
 * (setLog, status, lotterySpin, roomOut, logout). PanelTests and SlotRuleTests import these
 * helpers with using static.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests {

	public class SlotTests {
		/// <summary>The room's spin data: normal wins as {spin, score, c2, c3, bell, bar}, and each event list's wins as {spin, score}.</summary>
		public static void Plan (Game game, int roomID, int[][] normal, params int[][][] events) {
			// Index 0 holds the normal list, and indexes 1 to 4 hold the event lists.
			List<int[]>[] lists = new List<int[]>[5];
			// Every normal list ends with a spin-99999 entry scoring 4, so the list never ends at
			// the planned wins.
			lists [0] = normal.Concat (new[] { new[] { 99999, 4, 0, 0, 0, 0 } }).ToList ();
			for (int l = 1; l < 5; l++) {
				// Missing or null event lists become empty. SevensFillThePool passes null first so
				// that its wins go to list 2.
				int[][] e = l - 1 < events.Length && events [l - 1] != null ? events [l - 1] : new int[0][];
				// Event rows are padded to six values with zero counts, and each list ends with a
				// spin-999 entry scoring 10.
				lists [l] = e.Select (x => new[] { x [0], x [1], 0, 0, 0, 0 }).Concat (new[] { new[] { 999, 10, 0, 0, 0, 0 } }).ToList ();
			}
			// Replaces any earlier plan for the room, so a test can re-plan after entering to
			// change what a later reload reads.
			game.server.rooms [roomID] = lists;
		}

		/// <summary>The score of a normal table board with those event counts.</summary>
		public static int ScoreWith (int c2, int c3, int bell, int bar) {
			FruitsItemCodePack.Instance.LoadResource ();
			int score;
			ReelData d;
			// Walks the table lines from 1 until GetReelDataFromLine returns null. It returns the
			// first line with exactly these counts and throws if there is none.
			for (int line = 1; (d = FruitsItemCodePack.Instance.GetReelDataFromLine (GameReelType.노말, line, out score)) != null; line++) {
				if (d.cherry2 == c2 && d.cherry3 == c3 && d.bell == bell && d.bar == bar) return score;
			}
			throw new InvalidOperationException ();
		}

		public static FSlotsCtrl Slots {
			get { return Game.Find<FSlotsCtrl> ("Canvas/Game"); }
		}

		public static string Text (string path) {
			return Game.Find<Text> (path).text;
		}

		public static int[] Board () {
			// Each reel's finalResult as an int, in slotCtrls order.
			return Slots.slotCtrls.Select (r => (int)r.finalResult).ToArray ();
		}

		/// <summary>Bets that many units, spins, and waits for the reels to stop.</summary>
		public static void Spin (Game game, int bets = 0) {
			// With bets at 0 the spin runs at the stake already set.
			for (int i = 0; i < bets; i++) game.Do ("click Canvas/ButtonBet");
			game.Do ("click Canvas/ButtonRun", "wait 2");
		}

		[Fact]
		public void ARoomButtonReadsTheSpinDataAndOpensTheGameOrAlerts () {
			using (Game game = new Game ()) {
				// Room2 maps to room number and ID 1, and the server records the user in room 1.
				game.EnterRoom ("Canvas/Room2");
				Assert.Equal ("2번방", Text ("Canvas/RoomNum"));
				Assert.Equal (new[] { 1, 1, 0 }, new[] { GameInfo.Instance.roomNum, GameInfo.Instance.roomID, GameInfo.Instance.isVIPRoom });
				Assert.Equal ("VIP 전용", Text ("Canvas/ReelPerMoney"));
				Assert.Equal (1, game.server.users ["test"].room);
			}
			using (Game game = new Game ()) {
				// Entering through ButtonVIP gives room ID 100 and a selectable stake that starts
				// at 10 coins.
				game.EnterRoom ("Canvas/Room1", "test", "Canvas/ButtonVIP");
				Assert.Equal (new[] { 100, 1 }, new[] { GameInfo.Instance.roomID, GameInfo.Instance.isVIPRoom });
				Assert.Equal ("10 코인", Text ("Canvas/ReelPerMoney"));
			}
			using (Game game = new Game ()) {
				game.Login ();
				game.Do ("click Canvas/ButtonRoom", "wait 0.5");
				// With play not approved, the room click stays in the lobby, shows an alert and
				// leaves roomID at -1.
				game.server.users ["test"].playApproved = false;
				game.Do ("click Canvas/Room1", "wait 0.5");
				Assert.Equal ("LobbyRoom", Engine.SceneName);
				Assert.Equal ("방에 입장할 수 없습니다.", Text ("Canvas/AlertDlg/Text"));
				Assert.Equal (-1, GameInfo.Instance.roomID);
			}
		}

		[Fact]
		public void ASpinTakesTheStakeShowsThePlannedBoardAndPaysATakenWin () {
			using (Game game = new Game ()) {
				Plan (game, 0, new[] { new[] { 1, 40, 0, 0, 0, 0 } });
				game.EnterRoom ();
				// Run without a bet only shows PUSH BET and takes no coins.
				game.Do ("click Canvas/ButtonRun", "wait 0.1");
				Assert.Equal ("PUSH BET", Text ("Canvas/Win"));
				Assert.Equal (5000, MyInfo.Instance.GetCoin ());

				game.Do ("click Canvas/ButtonBet");
				Assert.Equal (1, BetSlotsCtrl.Instance.GetBetMulti ());
				// One bet costs 10 coins: 5000 becomes 4990.
				game.Do ("click Canvas/ButtonRun", "wait 0.2");
				Assert.Equal (4990, MyInfo.Instance.GetCoin ());
				Assert.True (Slots.slotCtrls.All (r => r.GetAction ()));
				// A second Run while the reels spin stops all of them at once.
				game.Do ("click Canvas/ButtonRun");
				Assert.True (Slots.slotCtrls.All (r => !r.GetAction ()));
				game.Do ("wait 0.1");

				FSlotsResultCheck check = Game.Find<FSlotsResultCheck> ("Canvas/Game");
				int lines = check.CheckScore (true);
				Assert.Equal (40, lines + check.CheckPool ());
				Assert.Equal ("YOU WIN " + lines, Text ("Canvas/Win"));
				// The spin sends exactly one setLog holding the board, the line score, call "0"
				// and resultName. The server's savedSpin then moves to 2.
				var log = game.server.Requests ("setLog").Single ();
				Assert.Equal (string.Join ("_", Board ()), log ["item_num"]);
				Assert.Equal (lines.ToString (), log ["item_score"]);
				Assert.Equal ("0", log ["call"]);
				Assert.Equal (check.resultName, log ["result_name"]);
				Assert.Equal (2, game.server.users ["test"].savedSpin);

				game.Do ("click Canvas/ButtonTake", "wait 2");
				// Taking pays the line score times ten on top of the starting 1000 bonus. For
				// example, 40 gives 1400.
				Assert.Equal (1000 + lines * 10, MyInfo.Instance.GetBonus ());
				Assert.Equal (MyInfo.Instance.WriteBonus (), Text ("Canvas/Bonus"));

				Spin (game);
				Assert.Equal (0, check.CheckScore (true) + check.CheckPool ());
				Assert.Equal ("GAME OVER", Text ("Canvas/Win"));
				// Only spin 1 is planned, so spin 2 loses and costs another 10 coins.
				Assert.Equal (4980, MyInfo.Instance.GetCoin ());
			}
		}

		[Fact]
		public void SevensFillThePoolAndEventLinesStartTheirRounds () {
			using (Game game = new Game ()) {
				int cherry3 = ScoreWith (0, 1, 0, 0);
				// Spin 1 scores 2, spin 2 lands a three-cherry line, and list 2 plans a 20 at its
				// spin 1.
				Plan (game, 0, new[] { new[] { 1, 2, 0, 0, 0, 0 }, new[] { 2, cherry3, 0, 1, 0, 0 } }, null, new[] { new[] { 1, 20 } });
				game.EnterRoom ();
				Spin (game, 16);
				// All of spin 1's 2 goes to the pool and no line wins, hence GAME OVER.
				Assert.Equal (2, MyInfo.Instance.GetPool ());
				Assert.Equal ("2", Text ("Canvas/Pool"));
				Assert.Equal ("GAME OVER", Text ("Canvas/Win"));

				// Taking the three-cherry win starts the Spin_Cherry3 round, lights event icon 1
				// and tints the reel backs.
				game.Do ("wait 1", "click Canvas/ButtonRun", "wait 2", "click Canvas/ButtonTake", "wait 3");
				Assert.Equal (SpinIndex.Spin_Cherry3, SpinCodePack.Instance.eventMode);
				Assert.True (Slots.eventIcons [1].action);
				Assert.Equal (new Color (1f, 0.64f, 1f).ToString (), Slots.slotCtrls [0].backImage.color.ToString ());
				// The event round spun by itself, from its own list, without taking coins.
				game.Do ("wait 2");
				FSlotsResultCheck check = Game.Find<FSlotsResultCheck> ("Canvas/Game");
				Assert.Equal (20, check.CheckEventScore (true, REventAttr.체리));
				// Only the two paid spins cost coins, at 16 bets times 10 each, which is 320.
				Assert.Equal (5000 - 320, MyInfo.Instance.GetCoin ());
			}
		}

		[Fact]
		public void EnteringABellEventPaysThePool () {
			using (Game game = new Game ()) {
				User user = game.server.users ["test"];
				user.pool = 5;
				user.eventState = "6_1_1_1_1_1";
				// The single planned win is a bell line. With 16 bets, taking it enters the bell
				// round, which shows a count of 2.
				Plan (game, 0, new[] { new[] { 1, ScoreWith (0, 0, 1, 0), 0, 0, 1, 0 } });
				game.EnterRoom ();
				Spin (game, 16);
				game.Do ("click Canvas/ButtonTake", "wait 3");
				Assert.Equal (SpinIndex.Spin_Bell, SpinCodePack.Instance.eventMode);
				Assert.Equal ("2", Text ("Canvas/EventCount"));
				Assert.Equal (0, MyInfo.Instance.GetPool ());
				int eaten = int.Parse (game.server.Requests ("setLog").Single () ["item_score"]) * 10;
				// The bonus gets the line win times ten plus the preset pool of 5 times ten, and
				// the pool drops to 0.
				Assert.Equal (1000 + eaten + 5 * 10, MyInfo.Instance.GetBonus ());
			}
		}
	
		[Fact]
		public void AfterALossHoldKeepsTheMarkedReelsThroughTheNextSpinButNotTwiceInARow () {
			using (Game game = new Game ()) {
				// With no wins planned, every spin loses, which is what shows the hold panel.
				Plan (game, 0, new int[0][]);
				game.EnterRoom ();
				Spin (game, 1);
				game.Do ("wait 1");
				Assert.True (Example.Player.Find ("Canvas/HoldPanel").activeSelf);
				int[] before = Board ();
				// Hold marks two reels, which keep their symbols through the next spin. After that
				// spin no reel is held, and Hold after the next loss marks none.
				game.Do ("click Canvas/ButtonHold");
				bool[] held = Slots.slotCtrls.Select (r => r.hold).ToArray ();
				Assert.Equal (2, held.Count (h => h));
				Spin (game);
				for (int i = 0; i < 9; i++) {
					if (held [i]) Assert.Equal (before [i], Board () [i]);
				}
				Assert.All (Slots.slotCtrls, r => Assert.False (r.hold));
				game.Do ("wait 1", "click Canvas/ButtonHold");
				Assert.All (Slots.slotCtrls, r => Assert.False (r.hold));
				Assert.False (Example.Player.Find ("Canvas/HoldLinePanel").activeSelf);
			}
		}

		[Fact]
		public void AutoKeepsSpinningVipStakesChangeWhenIdleAndMoneyBecomesCoins () {
			using (Game game = new Game ()) {
				game.EnterRoom ("Canvas/Room1", "test", "Canvas/ButtonVIP");
				// Stake arrows step through VIP stakes: 10, right to 20, left to 10, left again
				// wraps to 1,000, and right returns to 10.
				game.Do ("click Canvas/ButtonRPMRight");
				Assert.Equal ("20 코인", Text ("Canvas/ReelPerMoney"));
				game.Do ("click Canvas/ButtonRPMLeft", "click Canvas/ButtonRPMLeft");
				Assert.Equal ("1,000 코인", Text ("Canvas/ReelPerMoney"));
				game.Do ("click Canvas/ButtonRPMRight");
				Assert.Equal (10, GameInfo.Instance.GetReelPerMoney ());

				game.Do ("click Canvas/ButtonBet", "click Canvas/ButtonAuto", "wait 20");
				// currentSpin[0] starts at 1, so subtracting one counts the spins played. At least
				// four must fit in 20 s of auto play.
				int spins = SpinCodePack.Instance.currentSpin [0] - 1;
				Assert.True (spins >= 4, spins.ToString ());
				// While auto play runs, the arrows leave the stake at 10.
				game.Do ("click Canvas/ButtonRPMRight");
				Assert.Equal (10, GameInfo.Instance.GetReelPerMoney ());
				game.Do ("click Canvas/ButtonAuto", "wait 5");
				// After auto play is switched off, the spin counter stays put across a further 5
				// s.
				spins = SpinCodePack.Instance.currentSpin [0] - 1;
				game.Do ("wait 5");
				Assert.Equal (spins + 1, SpinCodePack.Instance.currentSpin [0]);
				// Changing the stake during a manual spin only raises the alert.
				game.Do ("click Canvas/ButtonRun", "wait 0.1", "click Canvas/ButtonRPMRight");
				Assert.Equal ("릴 회전 중에는 설정할 수 없습니다.", Text ("Canvas/AlertDlg/Text"));
				game.Do ("wait 3");

				int coin = MyInfo.Instance.GetCoin ();
				// The buttons move 100 and 1000 of the 20000 money into coins, which leaves 18900.
				// MoneyAll then moves the rest.
				game.Do ("click Canvas/ButtonMoney100", "click Canvas/ButtonMoney1000");
				Assert.Equal (new[] { coin + 1100, 18900 }, new[] { MyInfo.Instance.GetCoin (), MyInfo.Instance.GetMoney () });
				game.Do ("click Canvas/ButtonMoneyAll");
				Assert.Equal (new[] { coin + 20000, 0 }, new[] { MyInfo.Instance.GetCoin (), MyInfo.Instance.GetMoney () });
				Assert.Equal (GameInfo.GetMoneyString (coin + 20000), Text ("Canvas/Coin"));
			}
		}

		[Fact]
		public void StakeArrowsDoNothingInAnOrdinaryRoom () {
			using (Game game = new Game ()) {
				game.EnterRoom ();
				game.Do ("click Canvas/ButtonRPMRight");
				Assert.Equal (0, GameInfo.Instance.selectRPM);
				Assert.Equal ("VIP 전용", Text ("Canvas/ReelPerMoney"));
			}
		}

		[Fact]
		public void TheStatusPollBringsCallsAndStopTheReel () {
			using (Game game = new Game ()) {
				int[] call = Line (40);
				// The server's call string is the line's nine symbols and four zero counts, with
				// the score left out.
				game.server.users ["test"].call = string.Join (",", call.Take (9).Concat (call.Skip (10)));
				game.EnterRoom ();
				// After just over 10 s exactly one status poll has run, which brings the call.
				game.Do ("wait 10.1");
				Assert.Single (game.server.Requests ("status"));
				Spin (game, 1);
				// The next spin shows the called board and logs call "1". The call is used once,
				// so GetCall reads 0 after a later spin.
				Assert.Equal (call.Take (9), Board ());
				Assert.Equal ("1", game.server.Requests ("setLog").Single () ["call"]);
				game.Do ("click Canvas/ButtonTake", "wait 2");
				Spin (game);
				Assert.Equal (0, Game.Find<FSlotsRegisterCode2> ("Canvas/Game").GetCall ());

				// Once a poll brings the stop flag, a spin leaves currentSpin[0] where it was.
				game.server.users ["test"].stop = true;
				game.Do ("wait 10");
				Assert.True (SpinCodePack.Instance.stopTheReel);
				int spin = SpinCodePack.Instance.currentSpin [0];
				Spin (game);
				Assert.Equal (spin, SpinCodePack.Instance.currentSpin [0]);
			}
		}

		[Fact]
		public void ForceExitFromTheStatusLogsOutAndQuits () {
			using (Game game = new Game ()) {
				game.EnterRoom ();
				game.server.users ["test"].forceExit = true;
				// A poll within 12 s brings forceExit, which sends logout and quits.
				game.Do ("wait 12");
				Assert.True (Engine.HasQuit);
				Assert.NotEmpty (game.server.Requests ("logout"));
			}
		}

		[Fact]
		public void PastSpin20002TheLotterySpinDataIsReadAgain () {
			using (Game game = new Game ()) {
				game.server.users ["test"].savedSpin = 20002;
				Plan (game, 0, new[] { new[] { 3, 40, 0, 0, 0, 0 } });
				game.EnterRoom ();
				// Entering keeps a saved spin of 20002. The re-plan only takes effect when the
				// client reads the spin data again.
				Assert.Equal (20002, SpinCodePack.Instance.currentSpin [0]);
				Plan (game, 0, new[] { new[] { 5, 40, 0, 0, 0, 0 } });
				Spin (game, 1);
				game.Do ("wait 1");
				// The spin past 20002 sends one lotterySpin, reloads the list with spin 5 first,
				// and resets the counter to 1 with reLoading at 0.
				Assert.Single (game.server.Requests ("lotterySpin"));
				Assert.Equal (new[] { 5, 99999 }, SpinCodePack.Instance.reelSpinData [0].Select (d => d.spin));
				Assert.Equal (1, SpinCodePack.Instance.currentSpin [0]);
				Assert.Equal (0, SpinCodePack.Instance.reLoading);
			}
		}

		[Fact]
		public void QuittingLeavesTheRoomLogsOutAndEnds () {
			using (Game game = new Game ()) {
				game.EnterRoom ();
				// The quit command returns "quit" and sends a setLog with an empty board, one
				// roomOut and one logout.
				Assert.Equal ("quit", game.Do ("quit"));
				Assert.Equal ("", game.server.Requests ("setLog").Single () ["item_num"]);
				Assert.Single (game.server.Requests ("roomOut"));
				Assert.Single (game.server.Requests ("logout"));
				Assert.Equal (-1, game.server.users ["test"].room);
			}
		}

		/// <summary>A normal table line of that score with no event counts.</summary>
		static int[] Line (int score) {
			FruitsItemCodePack.Instance.LoadResource ();
			int s;
			ReelData d;
			// Returns the nine symbols of the first table line that scores exactly score and has
			// no event counts, followed by the score and four zeros.
			for (int line = 1; (d = FruitsItemCodePack.Instance.GetReelDataFromLine (GameReelType.노말, line, out s)) != null; line++) {
				if (s == score && d.cherry2 + d.cherry3 + d.bell + d.bar == 0) return d.number.Concat (new[] { s, 0, 0, 0, 0 }).ToArray ();
			}
			throw new InvalidOperationException ();
		}
	}
}
