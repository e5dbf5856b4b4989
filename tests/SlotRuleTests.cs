/*
 * These tests check the scoring and layout rules of the FruitSlot scene without a server round.
 * They write the nine reels' finalResult by hand and call FSlotsResultCheck, FSlotsRegisterCode2
 * and SpinCodePack directly. Scene loads the item tables before the first wait, so the table
 * lookups have data to read. The last two tests enter a room through the server instead, so
 * SpinCodePack's lists come from Plan and the user's saved fields.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Tests.SlotTests;

namespace Tests {

	/// <summary>The rules the spins rest on, in the slot scene without a server round.</summary>
	public class SlotRuleTests {
		/// <summary>
		/// One- and two-letter aliases let each Set call read as a 3x3 board, row by row.
		/// </summary>
		const FruitsAttr C = FruitsAttr.F_CHERRY, O = FruitsAttr.F_ORANGE, J = FruitsAttr.F_JONG, B1 = FruitsAttr.F_BAR1,
			B2 = FruitsAttr.F_BAR2, B3 = FruitsAttr.F_BAR3, S = FruitsAttr.F_7, SS = FruitsAttr.F_77, X = FruitsAttr.F_BLANK;

		static FSlotsResultCheck Check {
			get { return Game.Find<FSlotsResultCheck> ("Canvas/Game"); }
		}

		static FSlotsRegisterCode2 Register {
			get { return Game.Find<FSlotsRegisterCode2> ("Canvas/Game"); }
		}

		static void Set (params FruitsAttr[] board) {
			// Needs at least nine symbols, and symbol i goes to slotCtrls[i].
			for (int i = 0; i < 9; i++) Slots.slotCtrls [i].finalResult = board [i];
		}

		static Game Scene () {
			Game game = new Game ("FruitSlot");
			FruitsItemCodePack.Instance.LoadResource ();
			game.Do ("wait 0.1");
			return game;
		}

		[Fact]
		public void LinesPayThreeOfAKindOrTwoCherriesAndSevensFillThePool () {
			using (Scene ()) {
				// The top row of three 7s pays 30 and the two cherries add 2. The three 7s also
				// put 3 into the pool.
				Set (S, S, S, O, C, C, X, X, X);
				Assert.Equal (30 + 2, Check.CheckScore (true));
				Assert.Equal (3, Check.CheckPool ());
				// Three cherries down the left column make up the 10 here. A single 77 adds 2 to
				// the pool, against 3 for three 7s.
				Set (C, O, X, C, O, X, C, O, SS);
				Assert.Equal (10 + 4, Check.CheckScore (true));
				Assert.Equal (2, Check.CheckPool ());
				Set (X, X, J, X, J, X, J, X, X);
				Assert.Equal (10, Check.CheckScore (true));
				Set (X, X, X, X, X, X, X, X, X);
				Assert.Equal (0, Check.CheckScore (true));
				// Three BAR3 in the bottom row pay 20. Under the _1바 event the same board scores
				// 16 more, while under 체리 it scores as it does normally.
				Set (B1, B2, B3, X, X, X, B3, B3, B3);
				Assert.Equal (20, Check.CheckScore (true));
				Assert.Equal (16 + 20, Check.CheckEventScore (true, REventAttr._1바));
				Assert.Equal (20, Check.CheckEventScore (true, REventAttr.체리));

				Set (C, O, X, C, O, X, C, O, SS);
				// With false, CheckScore also lights the winning line images and sets resultName.
				// For this board only images 3 and 4 light.
				Check.CheckScore (false);
				Assert.Equal (new[] { false, false, false, true, true, false, false, false }, Check.lineCtrl.lineImg.Select (i => i.enabled));
				Assert.Equal ("세로 체리 3개", Check.resultName);
			}
		}

		[Fact]
		public void EveryTableLinesScoreIsWhatTheBoardScores () {
			using (Game game = Scene ()) {
				FSlotsCtrl slots = Slots;
				// DebugCompareReelScore is private, so it is fetched by reflection and run as a
				// coroutine. The engine is stepped until the coroutine logs that it is done, and
				// then no "Not Same Score" error may appear.
				IEnumerator compare = (IEnumerator)typeof(FSlotsCtrl).GetMethod ("DebugCompareReelScore", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (slots, null);
				slots.StartCoroutine (compare);
				while (!Engine.Log.Contains ("Debug Compare Reel Score Done!!!!")) Engine.Step ();
				Assert.DoesNotContain (Engine.Errors, e => e.StartsWith ("Not Same Score"));
			}
		}

		[Fact]
		public void ALayoutKeepsTheHeldReelsAndFallsToTheNearestLowerScore () {
			using (Scene ()) {
				// Starts from a losing board, then holds reels 0 and 4. Over 20 tries, asking for
				// a score of 0 must keep both held symbols and score nothing.
				Register.MakeNormalFail ();
				int[] board = Board ();
				Slots.slotCtrls [0].hold = true;
				Slots.slotCtrls [4].hold = true;
				for (int i = 0; i < 20; i++) {
					Register.MakeNormalContainHoldLines (0, 0, 0, 0, 0);
					Assert.Equal (new[] { board [0], board [4] }, new[] { Board () [0], Board () [4] });
					Assert.Equal (0, Check.CheckScore (true) + Check.CheckPool ());
				}

				Slots.slotCtrls [0].hold = false;
				Slots.slotCtrls [4].hold = false;
				// With nothing held, asking for 89 gives 86, the nearest lower score that lines
				// and pool can make. GetSaveReel reports the same board joined by "_".
				Register.MakeNormalContainHoldLines (89, 0, 0, 0, 0);
				int made = Check.CheckScore (true) + Check.CheckPool ();
				Assert.Equal (86, made);
				Assert.Equal (string.Join ("_", Board ()), string.Join ("_", Register.GetSaveReel ()));

				// ScoreWith returns the score of a table line with exactly one bar, so asking for
				// that score with a bar count of 1 sets those counts.
				Register.MakeNormalContainHoldLines (ScoreWith (0, 0, 0, 1), 0, 0, 0, 1);
				Assert.Equal (new[] { 0, 0, 0, 1 }, new[] { Register.cherry2, Register.cherry3, Register.bell, Register.bar });

				// MakeEventSuccess returns the event score of the board it lays out.
				Assert.Equal (Register.MakeEventSuccess (REventAttr._1바, 1000), Check.CheckEventScore (true, REventAttr._1바));
				Register.MakeEventFail (REventAttr.벨);
				Assert.Equal (0, Check.CheckEventScore (true, REventAttr.벨));
			}
		}

		[Fact]
		public void EventLinesCountOnlyWithSixteenBetAndOutsideEvents () {
			using (Game game = Scene ()) {
				SpinCodePack pack = SpinCodePack.Instance;
				// Fewer than 16 bets are placed at this point, so nothing is counted.
				pack.OutputEventData (1, 1, 1, 1);
				Assert.Equal (new int[5], pack.eventCount);
				for (int i = 0; i < 16; i++) game.Do ("click Canvas/ButtonBet");
				pack.OutputEventData (0, 1, 0, 1);
				Assert.Equal (new[] { 0, 0, 1, 0, 7 }, pack.eventCount);
				// Two cherries start a round every sixth time, bells two rounds every third.
				pack.OutputEventData (5, 0, 2, 0);
				Assert.Equal (new[] { 0, 0, 0, 0, 0 }, pack.eventCount);
				pack.OutputEventData (1, 0, 1, 0);
				Assert.Equal (new[] { 0, 1, 0, 2, 0 }, pack.eventCount);
				// After these counts, CheckEventSeq chooses the two-cherry round.
				Assert.Equal (SpinIndex.Spin_Cherry2, pack.CheckEventSeq ());
				pack.OutputEventData (0, 1, 0, 0);
				Assert.Equal (0, pack.eventCount [2]);
			}
		}

		[Fact]
		public void TheSpinDataDecodesIntoSpinsScoresAndTheSavedState () {
			using (Game game = new Game ()) {
				GameServer.User user = game.server.users ["test"];
				// The client takes these values from the server's user record when it enters the
				// room.
				user.savedSpin = 7;
				user.eventState = "2_1_3_4_5_6";
				user.pool = 9;
				user.pig = 11;
				int cherry3 = ScoreWith (0, 1, 0, 0);
				Plan (game, 0, new[] { new[] { 3, 40, 0, 0, 0, 0 }, new[] { 5, cherry3, 0, 1, 0, 0 } }, new[] { new[] { 2, 20 } });
				game.EnterRoom ();
				SpinCodePack pack = SpinCodePack.Instance;
				ReelSpinData[] normal = pack.reelSpinData [0].ToArray ();
				// The end entries that Plan adds (99999 for the normal list, 999 for event lists)
				// appear as the final spins.
				Assert.Equal (new[] { 3, 5, 99999 }, normal.Select (d => d.spin));
				Assert.Equal (new[] { 40, cherry3 }, normal.Take (2).Select (d => d.score));
				Assert.Equal (new[] { 0, 1, 0, 0 }, normal [1].eventCount);
				Assert.Equal (new[] { 2, 999 }, pack.reelSpinData [1].Select (d => d.spin));
				// Going by the asserts, savedSpin becomes currentSpin[0] and the last four fields
				// of eventState become currentSpin[1..4]. Its first two fields land in
				// abandonEvent[1] and abandonEvent[3].
				Assert.Equal (new[] { 7, 3, 4, 5, 6 }, pack.currentSpin);
				Assert.Equal (new[] { 2, 1 }, new[] { pack.abandonEvent [1], pack.abandonEvent [3] });
				Assert.Equal (new[] { 9, 11 }, new[] { MyInfo.Instance.GetPool (), MyInfo.Instance.GetPigMoney () });
			}
		}

		[Fact]
		public void AnEventListThatWrapsFindsItsFirstSpinsAgain () {
			using (Game game = new Game ()) {
				Plan (game, 0, new int[0][], new[] { new[] { 1, 20 } });
				game.EnterRoom ();
				SpinCodePack pack = SpinCodePack.Instance;
				// Pointing the cherry list at its 999 end entry reads that entry's score of 10.
				// Two AddSpin calls then bring the index back to spin 1, whose planned score is
				// 20.
				pack.eventMode = SpinIndex.Spin_Cherry2;
				pack.currentSpin [1] = 999;
				Assert.Equal (10, pack.GetCurrentReelData ().score);
				pack.AddSpin ();
				pack.AddSpin ();
				Assert.Equal (1, pack.currentSpin [1]);
				Assert.Equal (20, pack.GetCurrentReelData ().score);
			}
		}
	}
}
