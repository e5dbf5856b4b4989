using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests {

	public class LobbyTests {
		/// <summary>The open alert's text under that object, or null.</summary>
		static string Alert (string parent = "Canvas") {
			// The dialog is looked up by path under the given parent, so panels with their own
			// AlertDlg are read by passing that panel's path; an inactive dialog counts as no
			// alert.
			GameObject go = Example.Player.Find (parent + "/AlertDlg");
			return go.activeInHierarchy ? go.transform.FindChild ("Text").GetComponent<Text> ().text : null;
		}

		static string Text (string path) {
			return Game.Find<Text> (path).text;
		}

		[Fact]
		public void LoginAlertsOnEachMistakeAndFillsThePlayerFromTheReply () {
			using (Game game = new Game ()) {
				game.Do ("wait 3", "click Canvas/ButtonLogin");
				Assert.Equal ("아이디를 입력해 주세요", Alert ());
				// The short waits after a click give time for the login reply to arrive and be
				// handled, since the frame loop finishes outstanding requests before game time
				// moves on.
				game.Do ("type Canvas/InputFieldID test", "type Canvas/InputFieldPass 999", "click Canvas/ButtonLogin", "wait 0.1");
				Assert.Equal ("아이디 패스워드가 일치하지 않습니다", Alert ());
				game.Do ("type Canvas/InputFieldID wait", "type Canvas/InputFieldPass 1234", "click Canvas/ButtonLogin", "wait 0.1");
				Assert.Equal ("미승인 회원입니다.\n문의하세요.", Alert ());
				// The password field still holds 1234 from the step before, so only the ID is
				// retyped; with that pair correct, the raised minimum version alone decides this
				// alert.
				game.server.minVersion = "1.8.0";
				game.Do ("type Canvas/InputFieldID test", "click Canvas/ButtonLogin", "wait 0.1");
				Assert.Equal ("새로운 업데이트가 있습니다\n새버젼을 설치해 주세요", Alert ());
				Assert.Equal ("LobbyLogin", Engine.SceneName);

				game.server.minVersion = "1.7.1";
				// Lowering the minimum to 1.7.1 lets the same typed credentials through, and the
				// scene moves on to LobbyMain.
				game.Do ("click Canvas/ButtonLogin", "wait 0.5");
				Assert.Equal ("LobbyMain", Engine.SceneName);
				Assert.Equal ("test", MyInfo.Instance.userID);
				Assert.Equal ("테스터", MyInfo.Instance.nickName);
				// Coin, bonus, money, user type and VIP are checked in that order against the
				// server's test account.
				Assert.Equal (new[] { 5000, 1000, 20000, 1, 1 }, new[] { MyInfo.Instance.GetCoin (), MyInfo.Instance.GetBonus (), MyInfo.Instance.GetMoney (), MyInfo.Instance.userType, MyInfo.Instance.VIP });
				Assert.Equal ("국민은행", GameInfo.Instance.bankName);
				Assert.Equal (10, GameInfo.Instance.outComeRate);
				Assert.True (GameInfo.Instance.holdEnable && GameInfo.Instance.doubleEnable);
				Assert.Equal (new[] { 50, 50, 50, 50, 50 }, GameInfo.Instance.doubleRate);
				Assert.Equal (4, GameInfo.Instance.roomPagerTot);
				// The ID is kept in prefs after a login, and no password key is written.
				Assert.Equal ("test", PlayerPrefs.GetString ("UserID"));
				Assert.False (PlayerPrefs.HasKey ("UserPass"));
			}
		}

		[Fact]
		public void AnIdAndPasswordWithUrlCharactersReachTheServerWhole () {
			using (Game game = new Game ()) {
				// The plus sign, ampersands, equals sign and hash would break a query string if
				// sent raw: a plus would read as a space and an ampersand would start a new
				// parameter. The server seeing the ID whole shows that the client escaped it.
				game.server.users ["a+b&c"] = new GameServer.User { id = "a+b&c", pass = "p&w=1#", nick = "특수", coin = 300 };
				game.Login ("a+b&c", "p&w=1#");
				Assert.Equal ("LobbyMain", Engine.SceneName);
				Assert.Equal ("a+b&c", game.server.Requests ("requestCharge").Last () ["user_id"]);
			}
		}

		[Fact]
		public void ASecondDeviceIsRefusedWhileTheFirstIsLoggedIn () {
			using (Game game = new Game ()) {
				// A device name other than the one this player sends marks the account as already
				// in use, which brings up the duplicate-login alert.
				game.server.users ["test"].device = "someone else";
				game.Login ();
				Assert.Equal ("중복 접속자가 접속중입니다.\n잠시후 다시 접속해 주세요.", Alert ());
			}
		}

		[Fact]
		public void TheLobbyShowsThePlayerPollsTheServerAndOpensItsPanels () {
			using (Game game = new Game ()) {
				game.Login ();
				Assert.Equal ("테스터", Text ("Canvas/Nick"));
				// Amounts are shown with thousands separators, so 5000 reads "5,000", while 100
				// further down has none.
				Assert.Equal ("5,000", Text ("Canvas/Coin"));
				Assert.Equal ("20,000", Text ("Canvas/Money"));
				Assert.True (Example.Player.Find ("Canvas/ButtonVIP").activeSelf);

				game.server.users ["test"].coin = 7000;
				game.server.users ["test"].money = 100;
				// Just over ten seconds of game time are meant to cover at least one refresh from
				// the server; only after it do the coin and money set on the server show up.
				game.Do ("wait 10.1");
				Assert.Equal ("7,000", Text ("Canvas/Coin"));
				Assert.Equal ("100", Text ("Canvas/Money"));

				game.Do ("click Canvas/ButtonMyPage");
				Assert.True (Example.Player.Find ("Canvas/MyPage/Panel").activeSelf);

				game.Do ("click Canvas/ButtonAccount", "wait 0.1");
				string screen = game.Show ();
				// The account dialog's fields are matched in the shown screen by the "] " that
				// comes before each value.
				Assert.Contains ("] 국민은행", screen);
				Assert.Contains ("] 123-456-789", screen);
				Assert.Contains ("] 홍길동", screen);
				// Typing a new bank name and pressing OK saves it on the server and closes the
				// panel.
				game.Do ("type Canvas/AccountInfo/Panel/Bank 신한은행", "click Canvas/AccountInfo/Panel/ButtonOK", "wait 0.1");
				Assert.Equal ("신한은행", game.server.users ["test"].bank);
				Assert.False (Example.Player.Find ("Canvas/AccountInfo/Panel").activeSelf);

				foreach (string[] menu in new[] { new[] { "ButtonCharge", "ChargePanel" }, new[] { "ButtonOutcome", "OutcomePanel" },
					new[] { "ButtonNotice", "NoticePanel" }, new[] { "ButtonQnA", "QnAListPanel" }, new[] { "ButtonScore", "ScorePanel" } }) {
					// Each menu button loads the LobbyCombine scene with its own panel active, and
					// the loop then returns to LobbyMain before trying the next one.
					game.Do ("click Canvas/" + menu [0], "wait 0.1");
					Assert.Equal ("LobbyCombine", Engine.SceneName);
					Assert.True (Example.Player.Find ("Canvas/" + menu [1]).activeSelf, menu [1]);
					// The QnA and score panels' own scripts are not part of this code, so they have no way back.
					if (game.Do ("click 로비").Length > 0) Application.LoadLevelAsync ("LobbyMain");
					// A level load only takes effect at the end of the frame after the request, so
					// a short wait is needed before the scene name changes back.
					game.Do ("wait 0.1");
					Assert.Equal ("LobbyMain", Engine.SceneName);
				}
			}
		}

		[Fact]
		public void RoomsAndWithdrawalAreRefusedToAccountsWithoutThem () {
			using (Game game = new Game ()) {
				game.Login ("free");
				Assert.False (Example.Player.Find ("Canvas/ButtonVIP").activeSelf);
				game.Do ("click Canvas/ButtonOutcome");
				Assert.Equal ("무료 회원은 이용하실 수 없습니다.", Alert ());
			}
			// A second Game is only built after the first is disposed, so each account starts in a
			// fresh engine with a new server.
			using (Game game = new Game ()) {
				game.Login ("newbie");
				game.Do ("click Canvas/ButtonRoom", "wait 0.5");
				Assert.Equal ("승인 대기 중입니다", Alert ());
				Assert.Equal ("LobbyMain", Engine.SceneName);
			}
		}

		[Fact]
		public void AChargeRequestIsCheckedListedPendingAndDeleted () {
			using (Game game = new Game ()) {
				game.Login ();
				game.Do ("click Canvas/ButtonCharge", "wait 0.1", "click Canvas/ChargePanel/Button1Man", "click Canvas/ChargePanel/Button5Man");
				// The two amount buttons together put 60000 into the money field, and the
				// conversion below shows 6,000 coins, one coin for each 10.
				Assert.Contains ("] 60000", game.Show ());
				Assert.Equal ("Coin 6,000", Text ("Canvas/ChargePanel/ConvertCoin"));

				// The amount with a non-digit character is refused before any request, and so is
				// the empty field that follows.
				game.Do ("type Canvas/ChargePanel/MoneyField 3만", "click Canvas/ChargePanel/ButtonCharge");
				Assert.Equal ("금액은 숫자만 입력 가능합니다", Alert ("Canvas/ChargePanel"));
				// The open alert keeps the text fields from being drawn.
				game.Do ("wait 0.1");
				Assert.DoesNotContain ("[gui field", game.Show ());
				game.Do ("click Canvas/ChargePanel/AlertDlg/ButtonOK1", "type Canvas/ChargePanel/MoneyField ", "click Canvas/ChargePanel/ButtonCharge");
				Assert.Equal ("금액을 입력해 주세요", Alert ("Canvas/ChargePanel"));

				game.Do ("click Canvas/ChargePanel/AlertDlg/ButtonOK1", "type Canvas/ChargePanel/MoneyField 30000", "type Canvas/ChargePanel/NameField 김철수", "click Canvas/ChargePanel/ButtonCharge", "wait 0.1");
				Assert.Equal ("충전 신청이 완료됐습니다.", Alert ("Canvas/ChargePanel"));
				// The request is kept on the server with the status "대기" and the depositor name
				// typed in the form.
				Assert.Equal ("대기", game.server.charges.Single ().status);
				Assert.Equal ("김철수", game.server.charges.Single ().name);

				game.Do ("click Canvas/ChargePanel/ButtonList", "wait 0.1");
				// List rows are named by the charge's number on the server, which is how the test
				// reaches that row's fields and its delete button.
				string item = "Canvas/ChargePanel/ChargeListDlg/List/" + game.server.charges.Single ().number;
				Assert.Equal ("30000", Text (item + "/Money"));
				Assert.Equal ("대기", Text (item + "/Status"));
				game.Do ("click " + item + "/ButtonDel");
				Assert.Equal ("충전 기록을 삭제할까요?", Alert ("Canvas/ChargePanel"));
				// The confirm button is clicked by its label; after the reply the charge is gone
				// from the server and the list has no rows left.
				game.Do ("click 확인", "wait 0.2");
				Assert.Empty (game.server.charges);
				Assert.Equal (0, Example.Player.Find ("Canvas/ChargePanel/ChargeListDlg/List").transform.childCount);
			}
		}

		[Fact]
		public void APointChangeAnswersEachRefusalAndOtherwiseMovesBonusIntoCoins () {
			using (Game game = new Game ()) {
				game.Login ();
				game.Do ("click Canvas/ButtonCharge", "wait 0.1");
				game.Do ("click Canvas/ChargePanel/ButtonChange", "wait 0.1");
				// With the field empty, the first change is refused; 5000 is then more than the
				// 1000 bonus, so it is refused as too much.
				Assert.Equal ("전환 포인트가 없습니다.\n다시 시도해 주세요", Alert ("Canvas/ChargePanel"));
				game.Do ("click Canvas/ChargePanel/AlertDlg/ButtonOK1", "type Canvas/ChargePanel/ChangeField 5000", "click Canvas/ChargePanel/ButtonChange", "wait 0.1");
				Assert.Equal ("전환 금액이 부족합니다.\n다시 시도해 주세요", Alert ("Canvas/ChargePanel"));
				game.Do ("click Canvas/ChargePanel/AlertDlg/ButtonOK1", "type Canvas/ChargePanel/ChangeField 400", "click Canvas/ChargePanel/ButtonChange", "wait 0.1");
				Assert.Equal ("포인트 전환 완료", Alert ("Canvas/ChargePanel"));
				// 400 of the bonus moves into coins: 5000 + 400 = 5,400 coins and 1000 − 400 = 600
				// bonus.
				Assert.Equal ("5,400", Text ("Canvas/ChargePanel/Credit"));
				Assert.Equal ("600", Text ("Canvas/ChargePanel/Bonus"));
				// With the account deleted on the server, the same 400 still in the field now gets
				// the no-member alert.
				game.server.users.Remove ("test");
				game.Do ("click Canvas/ChargePanel/AlertDlg/ButtonOK1", "click Canvas/ChargePanel/ButtonChange", "wait 0.1");
				Assert.Equal ("회원정보가 없습니다.\n다시 시도해 주세요", Alert ("Canvas/ChargePanel"));
			}
		}

		[Fact]
		public void AWithdrawalIsCheckedSavedAndListed () {
			using (Game game = new Game ()) {
				game.Login ();
				game.Do ("click Canvas/ButtonOutcome", "wait 0.1");
				// The rate text shows the outComeRate of 10 that was read at login.
				Assert.Equal ("(10% 공제)", Text ("Canvas/OutcomePanel/Rate"));
				Assert.Equal ("국민은행", Text ("Canvas/OutcomePanel/Bank"));
				// The three tries are a non-numeric amount, 500 (below the 1000 minimum) and 30000
				// (above the 20000 held); each alert is closed before the next try.
				foreach (string[] c in new[] { new[] { "천원", "출금은 숫자만 가능합니다" }, new[] { "500", "최소 출금액은 천머니 이상입니다" },
					new[] { "30000", "보유 머니보다 많은 머니를 신청하셨습니다." } }) {
					game.Do ("type Canvas/OutcomePanel/MoneyField " + c [0], "click Canvas/OutcomePanel/ButtonOutcome");
					Assert.Equal (c [1], Alert ("Canvas/OutcomePanel"));
					game.Do ("click Canvas/OutcomePanel/AlertDlg/ButtonOK1");
				}
				game.Do ("type Canvas/OutcomePanel/MoneyField 5000", "type Canvas/OutcomePanel/PassField 1111", "click Canvas/OutcomePanel/ButtonOutcome", "wait 0.1");
				Assert.Equal ("환전 비밀번호 오류입니다.", Alert ("Canvas/OutcomePanel"));
				game.Do ("click Canvas/OutcomePanel/AlertDlg/ButtonOK1", "type Canvas/OutcomePanel/PassField 0000", "click Canvas/OutcomePanel/ButtonOutcome", "wait 0.1");
				Assert.Equal ("출금 신청이 완료됐습니다.", Alert ("Canvas/OutcomePanel"));
				// After the withdrawal of 5000 from 20000, both the client and the server hold
				// 15000.
				Assert.Equal (15000, MyInfo.Instance.GetMoney ());
				Assert.Equal (15000, game.server.users ["test"].money);
				Assert.Equal ("국민은행", game.server.outcomes.Single ().bank);

				game.Do ("click Canvas/OutcomePanel/ButtonList", "wait 0.1");
				Assert.Equal ("5000", Text ("Canvas/OutcomePanel/OutcomeListDlg/List/" + game.server.outcomes.Single ().number + "/Money"));
			}
		}

		[Fact]
		public void WithdrawalNeedsTheBankDataAndGiftMovesTheBonusIntoMoney () {
			using (Game game = new Game ()) {
				game.Login ();
				// The bank is cleared on the server after login, and the panel still refuses, so
				// the bank is checked against what the panel gets from the server when it opens.
				game.server.users ["test"].bank = string.Empty;
				game.Do ("click Canvas/ButtonOutcome", "wait 0.1", "type Canvas/OutcomePanel/MoneyField 5000", "click Canvas/OutcomePanel/ButtonOutcome");
				Assert.Equal ("은행명을 입력해 주세요.", Alert ("Canvas/OutcomePanel"));
				game.Do ("click Canvas/OutcomePanel/AlertDlg/ButtonOK1", "click Canvas/OutcomePanel/ButtonGift");
				Assert.Equal ("기프트머니를 머니로 변환합니다.\n 변환할까요?", Alert ("Canvas/OutcomePanel"));
				game.Do ("click 확인", "wait 0.1");
				Assert.Equal ("0", Text ("Canvas/OutcomePanel/Bonus"));
				// The gift moves the whole 1000 bonus into money: 20000 + 1000 = 21,000, leaving
				// 0.
				Assert.Equal ("21,000", Text ("Canvas/OutcomePanel/Credit"));
				Assert.Equal (new[] { 21000, 0 }, new[] { game.server.users ["test"].money, game.server.users ["test"].bonus });
			}
		}

		[Fact]
		public void NoticesListOpenTheirTextAndGoBack () {
			using (Game game = new Game ()) {
				game.Login ();
				game.Do ("click Canvas/ButtonNotice", "wait 0.2");
				string screen = game.Show ();
				// Notice rows are clones of one item template, so every row has the path
				// Item(Clone), and the shown screen is searched for each row's title and date.
				Assert.Contains ("Canvas/NoticePanel/List/Item(Clone)/Button/Text: 점검 안내", screen);
				Assert.Contains ("Canvas/NoticePanel/List/Item(Clone)/Date: 2026-12-10", screen);
				// The second notice is opened by clicking its title, which fills the content
				// panel; Prev brings the list panel back.
				game.Do ("click 이벤트 안내", "wait 0.2");
				Assert.Equal ("연말 이벤트를 진행합니다.", Text ("Canvas/NoticeContPanel/Content"));
				game.Do ("click Canvas/NoticeContPanel/ButtonPrev", "wait 0.2");
				Assert.True (Example.Player.Find ("Canvas/NoticePanel").activeSelf);
			}
		}
	}
}
