// The example's scenes, built in code as the scene files would hold them: the game's own scripts with
// their references, buttons and placeholder art.
using UnityEngine;
using UnityEngine.UI;
using static Example.Build;

namespace Example {

	/// <summary>
	/// Load dispatches a scene name to a builder that creates the canvas, objects and components,
	/// fills the scripts' references and wires button listeners. After that it adds the Global
	/// object if none exists yet.
	/// </summary>
	public static class Scenes {
		/// <summary>The socket port the Global object's IPList connects to.</summary>
		public static int socketPort = 9000;

		/// <summary>
		/// Returns false for a name it has no builder for, building nothing.
		/// </summary>
		public static bool Load (string name) {
			switch (name) {
			case "Address": Address (); break;
			case "Intro": Intro (); break;
			case "LobbyLogin": Login (); break;
			case "LobbyMain": LobbyMain (); break;
			case "LobbyCombine": Combine (); break;
			case "LobbyRoom": Room (0, 0); break;
			case "LobbyRoomVIP": Room (100, 1); break;
			case "FruitSlot": Slot (); break;
			case "NetError": NetError (); break;
			case "Webcam": Webcam (); break;
			case "LobbyRegisterUser":
			// These two scenes get only an empty canvas.
			case "LobbyRealTimeOutList": Canvas (); break;
			default: return false;
			}
			// GameObject.Find matches only active objects by name. A Global that already exists,
			// including one Intro has just built, blocks a second one. Address and Webcam never
			// get one from here.
			if (GameObject.Find ("Global") == null && name != "Address" && name != "Webcam") Global ();
			return true;
		}

		/// <summary>Kept across scenes: the socket, its endpoint, the music, the disconnect watch and the heartbeat.</summary>
		static TCPMainSimple Global () {
			GameObject g = Obj ("Global", null);
			TCPMainSimple tcp = g.AddComponent<TCPMainSimple> ();
			IPList ip = g.AddComponent<IPList> ();
			// The port is copied when Global is built, so a later change to socketPort does not
			// reach an existing IPList.
			ip.port = socketPort;
			ip.use = true;
			Obj ("Audio", g.transform).AddComponent<AudioSource> ().clip = new AudioClip ("bgm");
			g.AddComponent<DisConnectUI> ().skin = Skin ();
			g.AddComponent<HeartBeatCtrl> ().heartBeatOn = true;
			return tcp;
		}

		/// <summary>
		/// Builds only the address lookup, which names Intro as its next level, and the process
		/// check.
		/// </summary>
		static void Address () {
			Transform c = Canvas ();
			Obj ("IPGet", c).AddComponent<TCPIpGet> ().nextLevel = "Intro";
			Obj ("CheckProcess", c).AddComponent<CheckProcess> ().productName = "FruitSlot";
		}

		static void Intro () {
			Transform c = Canvas ();
			GameObject go = Obj ("Intro", c, 0, 0, 1280, 768);
			GameIntro intro = go.AddComponent<GameIntro> ();
			go.AddComponent<Animator> ().length = 2f;
			go.AddComponent<AudioSource> ();
			Img ("Panel", go.transform, 0, 0, new Sprite ("intro_off"));
			intro.backOnSpr = new Sprite ("intro_on");
			intro.turnOnWav = new AudioClip ("turn_on");
			intro.effectClip = new AudioClip ("effect");
			// The error panel starts inactive, with its message already in place.
			intro.errorPanel = Obj ("ErrorPanel", go.transform, 0, 0, 400, 200, false);
			Label ("Text", intro.errorPanel.transform, 0, 0, "게임 데이터를 읽을 수 없습니다.");
			// The title text gets a blinker set to 0.5 for limitTime and 2 for limitCounter,
			// started at once.
			CrBaseOnOff2 blink = Label ("Title", go.transform, 0, 200, "FRUIT SLOT").gameObject.AddComponent<CrBaseOnOff2> ();
			blink.limitTime = 0.5f;
			blink.limitCounter = 2;
			blink.action = true;
			// Intro builds Global itself and keeps the result. By the time Load reaches its check,
			// Global exists, so only one is made.
			intro.tcpMain = Global ();
		}

		static void Login () {
			Transform c = Canvas ();
			LobbyLogin login = Obj ("Login", c).AddComponent<LobbyLogin> ();
			login.inputId = Field ("InputFieldID", c, 0, 60);
			login.inputId.gameObject.AddComponent<LobbyFixCarot> ();
			login.inputPass = Field ("InputFieldPass", c, 0, 10);
			login.version = Label ("Version", c, 500, -350);
			login.catokIDText = Label ("CatokID", c, -500, -350);
			// The alert dialog sits under the canvas and stays inactive until opened.
			login.alertDlg = Alert (c);
			Btn ("ButtonLogin", c, 0, -60, "로그인", login.PressLogin);
			Btn ("ButtonRegister", c, 0, -110, "회원가입", login.PressRegisterUser);
		}

		static void LobbyMain () {
			Transform c = Canvas ();
			GameObject go = Obj ("Main", c, 0, 0, 1280, 768);
			// Main carries an Image beside LobbyMain. Sprite arrays are named by prefix and index,
			// such as lobby_reel0 to lobby_reel2.
			go.AddComponent<Image> ();
			LobbyMain main = go.AddComponent<LobbyMain> ();
			main.backSpr = Sprites ("lobby_back", 2);
			main.reelSpr = Sprites ("lobby_reel", 3);
			main.vipButtonSpr = Sprites ("vip", 2);
			main.userNickText = Label ("Nick", c, -500, 340);
			main.moneyText = Label ("Coin", c, -200, 340);
			main.moneyText2 = Label ("Money", c, 100, 340);
			main.alertDlg = Alert (c);
			// The reel image is a child of the Work container, which is placed 100 above centre.
			main.work = Obj ("Work", c, 0, 100).transform;
			main.reel = Img ("Reel", main.work).gameObject;
			main.reel.AddComponent<CrReelObjCtrl> ();
			Btn ("ButtonRoom", c, -300, 0, "일반방", main.PressGameRoom);
			// Only the VIP button is kept as a field; the other buttons are reachable only through
			// their listeners.
			main.vipButton = Btn ("ButtonVIP", c, -150, 0, "VIP방", main.PressGameRoomVIP);
			Btn ("ButtonCharge", c, 0, 0, "충전", main.PressCharge);
			Btn ("ButtonOutcome", c, 150, 0, "출금", main.PressOutcome);
			Btn ("ButtonNotice", c, 300, 0, "공지", main.PressNotice);
			Btn ("ButtonQnA", c, -300, -60, "문의", main.PressQnA);
			Btn ("ButtonRealTime", c, -150, -60, "실시간", main.PressRealTimeOut);
			Btn ("ButtonMyPage", c, 0, -60, "마이페이지", main.PressMyPage);
			Btn ("ButtonScore", c, 150, -60, "점수", main.PressScore);
			Btn ("ButtonAccount", c, 300, -60, "계좌정보", main.PressMyAccountInfo);
			Btn ("ButtonExit", c, 500, 340, "종료", main.PressExit);

			GameObject account = Obj ("AccountInfo", c);
			LobbyModifyInfo modify = account.AddComponent<LobbyModifyInfo> ();
			modify.guiStyle = Skin ();
			// The account panel is a child of AccountInfo, which holds LobbyModifyInfo. It also
			// serves as LobbyMain's myAccountPanel, so both scripts reach the same panel, and it
			// starts inactive.
			main.myAccountPanel = Obj ("Panel", account.transform, 0, 0, 600, 400, false);
			Transform p = main.myAccountPanel.transform;
			modify.bankField = Field ("Bank", p, 0, 100);
			modify.accountField = Field ("Account", p, 0, 50);
			modify.depositField = Field ("Deposit", p, 0, 0);
			Btn ("ButtonOK", p, -80, -100, "확인", modify.PressOk);
			Btn ("ButtonClose", p, 80, -100, "닫기", modify.PressClose);

			GameObject page = Obj ("MyPage", c);
			main.myPage = page.AddComponent<LobbyMyPage> ();
			// The MyPage object stays active while its panel starts inactive; Close is wired to
			// LobbyMyPage.
			GameObject pagePanel = Obj ("Panel", page.transform, 0, 0, 600, 400, false);
			Label ("Title", pagePanel.transform, 0, 150, "마이페이지");
			Btn ("ButtonClose", pagePanel.transform, 0, -150, "닫기", main.myPage.PressClose);
		}

		/// <summary>
		/// Every dialog here is a full 1280 by 768 panel that starts inactive.
		/// </summary>
		static void Combine () {
			Transform c = Canvas ();
			LobbyCombine combine = Obj ("Combine", c).AddComponent<LobbyCombine> ();
			combine.chargeDlg = Charge (c);
			combine.outcomeDlg = Outcome (c);
			combine.qnaListDlg = Obj ("QnAListPanel", c, 0, 0, 1280, 768, false);
			combine.qnaViewDlg = Obj ("QnAViewPanel", c, 0, 0, 1280, 768, false);
			combine.qnaWriteDlg = Obj ("QnAWritePanel", c, 0, 0, 1280, 768, false);
			combine.scorePanelDlg = Obj ("ScorePanel", c, 0, 0, 1280, 768, false);

			GameObject notice = Obj ("NoticePanel", c, 0, 0, 1280, 768, false);
			LobbyNotice n = notice.AddComponent<LobbyNotice> ();
			n.root = Obj ("List", notice.transform, 0, 200).transform;
			// The notice item template is built without a parent and passed through Engine.Prefab,
			// whose result becomes itemPref. Its button has an empty label and is not
			// interactable.
			GameObject item = Obj ("Item", null, 0, 0, 800, 50);
			Label ("Date", item.transform, -300, 0);
			Btn ("Button", item.transform, 100, 0, string.Empty, null).interactable = false;
			n.itemPref = Engine.Prefab (item);
			Btn ("ButtonLobby", notice.transform, 500, 340, "로비", n.PressGoLobby);
			combine.noticeDlg = notice;

			GameObject content = Obj ("NoticeContPanel", c, 0, 0, 1280, 768, false);
			LobbyNotice2 n2 = content.AddComponent<LobbyNotice2> ();
			n2.contStr = Label ("Content", content.transform, 0, 100);
			Btn ("ButtonPrev", content.transform, 500, 340, "목록", n2.PressGoPrev);
			combine.noticeContDlg = content;
		}

		/// <summary>
		/// Builds the charge panel, which starts inactive, and returns it.
		/// </summary>
		static GameObject Charge (Transform c) {
			GameObject panel = Obj ("ChargePanel", c, 0, 0, 1280, 768, false);
			Transform p = panel.transform;
			LobbyCharge charge = panel.AddComponent<LobbyCharge> ();
			charge.guiStyle = Skin ();
			// The alert is placed inside the panel and is shared with the charge list dialog
			// below.
			charge.alertDlg = Alert (p);
			charge.MoneyField = Field ("MoneyField", p, 0, 200);
			charge.nameField = Field ("NameField", p, 0, 150);
			charge.changeField = Field ("ChangeField", p, 0, -150);
			charge.bonusText = new[] { Label ("Bonus", p, -400, 300), Label ("Bonus2", p, -400, -200) };
			charge.creditText = Label ("Credit", p, -100, 300);
			charge.mText = Label ("Money", p, 200, 300);
			charge.bankName = Label ("BankName", p, -400, 100);
			charge.convertCoinText = Label ("ConvertCoin", p, 300, 200);
			charge.depositName = Label ("DepositName", p, -100, 100);
			Btn ("Button1Man", p, -200, 50, "1만", charge.Press1Man);
			Btn ("Button5Man", p, 0, 50, "5만", charge.Press5Man);
			Btn ("Button10Man", p, 200, 50, "10만", charge.Press10Man);
			Btn ("ButtonCharge", p, 0, 0, "충전신청", charge.PressCharge);
			Btn ("ButtonChange", p, 300, -150, "포인트 전환", charge.PressChange);
			Btn ("ButtonList", p, 300, 0, "신청내역", charge.OpenChargeList);
			Btn ("ButtonLobby", p, 500, 340, "로비", charge.PressGoLobby);

			// The list dialog gets window ID 2. Alerts default to 1 and the outcome list uses 3,
			// so each has a distinct ID.
			GameObject list = Obj ("ChargeListDlg", p, 0, 0, 900, 500, false);
			LobbyChargeListDlg dlg = list.AddComponent<LobbyChargeListDlg> ();
			list.AddComponent<UUIWindowDepth> ().windowID = 2;
			dlg.alertDlg = charge.alertDlg;
			dlg.root = Obj ("List", list.transform, 0, 150).transform;
			// ListItem builds a fresh template on each call, so the charge and outcome lists do
			// not share one.
			dlg.itemPref = ListItem ();
			Btn ("ButtonClose", list.transform, 0, -220, "닫기", dlg.WindowClose);
			charge.chargeListDlg = dlg;
			return panel;
		}

		/// <summary>
		/// Follows the same pattern as Charge: an inactive panel, its own alert shared with its
		/// list dialog, and a list dialog with window ID 3.
		/// </summary>
		static GameObject Outcome (Transform c) {
			GameObject panel = Obj ("OutcomePanel", c, 0, 0, 1280, 768, false);
			Transform p = panel.transform;
			LobbyOutcome outcome = panel.AddComponent<LobbyOutcome> ();
			outcome.guiStyle = Skin ();
			outcome.alertDlg = Alert (p);
			outcome.outcomeMoney2 = Field ("MoneyField", p, 0, 200);
			outcome.outcomeMoney3 = Field ("MoneyField2", p, 0, 150);
			outcome.outcomeBank = Field ("BankField", p, -300, 0);
			outcome.outcomeNumber = Field ("NumberField", p, -300, -50);
			outcome.outcomeName = Field ("NameField", p, -300, -100);
			outcome.outcomePhone = Field ("PhoneField", p, -300, -150);
			outcome.outcomePass = Field ("PassField", p, 0, 100);
			outcome.bonusText = Label ("Bonus", p, -400, 300);
			outcome.creditText = Label ("Credit", p, -100, 300);
			outcome.outMoneyText = Label ("OutMoney", p, 300, 200);
			outcome.outMoneyText2 = Label ("OutMoney2", p, 300, 150);
			outcome.rateText = Label ("Rate", p, 300, 250);
			outcome.bankText = Label ("Bank", p, 100, 0);
			outcome.accountText = Label ("Account", p, 100, -50);
			outcome.depositText = Label ("Deposit", p, 100, -100);
			outcome.phoneText = Label ("Phone", p, 100, -150);
			outcome.passText = Label ("Pass", p, 300, 100);
			Btn ("ButtonOutcome", p, 0, 50, "출금신청", outcome.PressOutcome);
			Btn ("ButtonList", p, 300, 50, "신청내역", outcome.OpenChargeList);
			Btn ("ButtonGift", p, -300, 300, "기프트 전환", outcome.GiftToCoin);
			Btn ("ButtonLobby", p, 500, 340, "로비", outcome.PressGoLobby);

			GameObject list = Obj ("OutcomeListDlg", p, 0, 0, 900, 500, false);
			LobbyOutcomeListDlg dlg = list.AddComponent<LobbyOutcomeListDlg> ();
			list.AddComponent<UUIWindowDepth> ().windowID = 3;
			dlg.alertDlg = outcome.alertDlg;
			dlg.root = Obj ("List", list.transform, 0, 150).transform;
			dlg.itemPref = ListItem ();
			Btn ("ButtonClose", list.transform, 0, -220, "닫기", dlg.WindowClose);
			outcome.outcomeListDlg = dlg;
			return panel;
		}

		/// <summary>
		/// The normal room list starts at room ID 0 with vip 0; the VIP list starts at 100 with vip
		/// 1.
		/// </summary>
		static void Room (int firstRoomID, int vip) {
			Transform c = Canvas ();
			LobbyRoom room = Obj ("Rooms", c).AddComponent<LobbyRoom> ();
			room.firstRoomID = firstRoomID;
			room.isVIPRoom = vip;
			room.alertDlg = Alert (c);
			for (int i = 0; i < 4; i++) {
				// A for-loop variable is shared by all iterations. Without this copy, every lambda
				// would see i after the loop ends and pass 4. The third button, for example, sits
				// at x 100, reads "3번방" and calls PressRoom(2).
				int num = i;
				Btn ("Room" + (i + 1), c, -300 + i * 200, 0, (i + 1) + "번방", () => room.PressRoom (num));
			}
		}

		static void Slot () {
			Transform c = Canvas ();
			GameObject game = Obj ("Game", c);
			FSlotsCtrl slots = game.AddComponent<FSlotsCtrl> ();
			FSlotsRegisterCode2 register = game.AddComponent<FSlotsRegisterCode2> ();
			FSlotsResultCheck check = game.AddComponent<FSlotsResultCheck> ();
			game.AddComponent<AudioSource> ();
			FruitsImgPack pack = game.AddComponent<FruitsImgPack> ();
			pack.fruitsImgs = new Sprite[13];
			// Each sprite takes the name of FruitsAttr value i, covering values 0 to 12.
			for (int i = 0; i < 13; i++) pack.fruitsImgs [i] = new Sprite (((FruitsAttr)i).ToString ());
			SoundClipPack sounds = game.AddComponent<SoundClipPack> ();
			// Every public field of SoundClipPack gets a clip named after the field. Any such
			// field that cannot hold an AudioClip makes SetValue throw.
			foreach (System.Reflection.FieldInfo f in typeof(SoundClipPack).GetFields ()) f.SetValue (sounds, new AudioClip (f.Name));
			slots.soundClipPack = sounds;
			slots.alertDlg = Alert (c);

			Transform board = Obj ("Board", c, -250, 100, 360, 360).transform;
			slots.slotCtrls = new FSlotOneCtrl[9];
			for (int i = 0; i < 9; i++) {
				// The nine reels form a 3 by 3 grid, with the column from i % 3 and the row from i
				// / 3. Reel 5 lands at x 120, y 0.
				Image img = Img ("Reel" + i, board, -120 + i % 3 * 120, 120 - i / 3 * 120);
				img.gameObject.AddComponent<CrBaseOnOff> ().limitTime = 0.5f;
				FSlotOneCtrl reel = img.gameObject.AddComponent<FSlotOneCtrl> ();
				reel.index = i;
				reel.imgPack = pack;
				reel.backImage = Img ("Back", img.transform);
				slots.slotCtrls [i] = reel;
			}
			Transform lines = Obj ("Lines", board).transform;
			check.lineCtrl = lines.gameObject.AddComponent<SelectedLineCtrl> ();
			check.lineCtrl.lineImg = new Image[8];
			// The eight line images all sit at the centre of Lines, with sprites line0 to line7.
			for (int i = 0; i < 8; i++) check.lineCtrl.lineImg [i] = Img ("Line" + i, lines, 0, 0, new Sprite ("line" + i));

			BetSlotsCtrl bets = Obj ("BetSlots", c, -250, -150).AddComponent<BetSlotsCtrl> ();
			bets.betSlots = new BetSlotCtrl[8];
			for (int i = 0; i < 8; i++) {
				// The bet slots are spaced 50 apart from x −175 to 175. With 8 slots of 12 images,
				// PressBet cycles the bet from 0 to 96 and back to 0. A bet of 10 is spread as 2
				// to slots 0 and 1 and 1 to each other slot.
				BetSlotCtrl slot = Obj ("Bet" + i, bets.transform, -175 + i * 50, 0).AddComponent<BetSlotCtrl> ();
				slot.betSlot = slot.gameObject.AddComponent<Image> ();
				slot.betSlotImg = Sprites ("bet", 12);
				bets.betSlots [i] = slot;
			}

			slots.coinText = Label ("Coin", c, 200, 340);
			slots.bonusText = Label ("Bonus", c, 400, 340);
			slots.bCoinText = Label ("Money", c, 0, 340);
			slots.textRoomNum = Label ("RoomNum", c, -550, 340);
			slots.textPool = Label ("Pool", c, -250, 320);
			slots.textWin = Label ("Win", c, -250, -100);
			slots.textLow = Label ("Low", c, -250, -200);
			slots.textEventCount = Label ("EventCount", c, 0, 250);
			slots.textDebug2 = Label ("Debug2", c, 0, -360);
			slots.reelPerMoneyText = Label ("ReelPerMoney", c, 300, -150);
			slots.eatPicPanel = Img ("EatPic", c, 0, 0, null, false);
			slots.eatPicSpr = Sprites ("eat", 3);

			// The order of this array is relied on below: index 2 is TAKE and index 3 is DOUBLE.
			// Both start inactive in the same spots as START and HOLD.
			slots.gameButtons = new[] {
				Btn ("ButtonRun", c, 100, -250, "START", slots.PressRun),
				Btn ("ButtonHold", c, -50, -250, "HOLD", slots.PressHold),
				Btn ("ButtonTake", c, 100, -250, "TAKE", slots.PressTake, false),
				Btn ("ButtonDouble", c, -50, -250, "DOUBLE", slots.PressDoubleUp, false)
			};
			// FindChild finds the "Text" label Btn created, and only that label blinks.
			slots.gameButtons [2].transform.FindChild ("Text").gameObject.AddComponent<CrBaseOnOff> ().limitTime = 0.5f;
			slots.gameButtons [3].transform.FindChild ("Text").gameObject.AddComponent<CrBaseOnOff> ().limitTime = 0.5f;
			// BET is wired to the bet slots' own handler, not to the slot game controller.
			Btn ("ButtonBet", c, -200, -250, "BET", bets.PressBet);
			slots.autoButton = Btn ("ButtonAuto", c, 250, -250, "AUTO", slots.PressAuto);
			slots.autoButtonSpr = Sprites ("auto", 2);
			Btn ("ButtonChangeCoin", c, 400, -250, "교환", slots.PressChangeCoin);
			Btn ("ButtonMoney100", c, 200, 280, "100", slots.PressMoneyToCoin100);
			Btn ("ButtonMoney1000", c, 330, 280, "1000", slots.PressMoneyToCoin1000);
			Btn ("ButtonMoneyAll", c, 460, 280, "ALL", slots.PressMoneyToCoinAllin);
			Btn ("ButtonRPMLeft", c, 200, -150, "<", slots.PressReelPerCoinLeft);
			Btn ("ButtonRPMRight", c, 400, -150, ">", slots.PressReelPerCoinRight);

			slots.holdPanel = Obj ("HoldPanel", c, -250, -60, 200, 40, false);
			Label ("Text", slots.holdPanel.transform, 0, 0, "HOLD");
			slots.holdLinePanel = Obj ("HoldLinePanel", c, 100, 100, 120, 360, false);
			Btn ("ButtonHoldLine1", slots.holdLinePanel.transform, 0, 120, "HOLD 1", slots.PressHoldLine1);
			Btn ("ButtonHoldLine2", slots.holdLinePanel.transform, 0, 0, "HOLD 2", slots.PressHoldLine2);
			Btn ("ButtonHoldLine3", slots.holdLinePanel.transform, 0, -120, "HOLD 3", slots.PressHoldLine3);

			Transform icons = Obj ("EventIcons", c, -250, 250).transform;
			slots.eventIcons = new CrBaseOnOff[4];
			string[] iconNames = { "Cherry2", "Cherry3", "Bell", "Bar" };
			for (int i = 0; i < 4; i++) {
				slots.eventIcons [i] = Img (iconNames [i], icons, -150 + i * 100, 0, new Sprite ("event_" + iconNames [i])).gameObject.AddComponent<CrBaseOnOff> ();
				slots.eventIcons [i].limitTime = 0.5f;
			}

			GameObject exit = Obj ("ExitPanel", c);
			slots.uiExitPanel = exit.AddComponent<UIExitPanel> ();
			slots.uiExitPanel.networkErrorPanel = Obj ("NetworkError", exit.transform, 0, 0, 500, 300, false);
			Label ("Text", slots.uiExitPanel.networkErrorPanel.transform, 0, 50, "네트워크 오류입니다.");
			Btn ("ButtonExit", slots.uiExitPanel.networkErrorPanel.transform, 0, -80, "종료", slots.uiExitPanel.PressExit);

			GameObject chat = Obj ("Chat", c, 350, 0, 400, 300);
			YUIChatBox box = chat.AddComponent<YUIChatBox> ();
			box.chatSkin = Skin ();
			box.contents = Obj ("Contents", chat.transform, 0, 30).transform;
			box.scrollBar = Obj ("Scrollbar", chat.transform, 190, 0).AddComponent<Scrollbar> ();
			// Img makes a 100 by 100 rect, which is then resized to a 340 by 30 bar.
			box.chatBox = Img ("Box", chat.transform, -20, -130);
			((RectTransform)box.chatBox.transform).sizeDelta = new Vector2 (340, 30);
			box.textPref = Engine.Prefab (Obj ("ChatLine", null));
			// The Text component is added to the object Engine.Prefab returned, which is used as
			// the chat line template.
			box.textPref.AddComponent<Text> ();
			slots.chatBox = box;

			GameObject doubleUp = Obj ("DoubleUp", c);
			slots.doubleUpCtrl = doubleUp.AddComponent<CrDoubleUp> ();
			// The double-up controller keeps a reference back to the slot game.
			slots.doubleUpCtrl.slotsCtrl = slots;
			slots.doubleUpCtrl.panel = Obj ("Panel", doubleUp.transform, 0, 0, 500, 300, false);
			Transform dp = slots.doubleUpCtrl.panel.transform;
			slots.doubleUpCtrl.scoreText = Label ("Score", dp, 0, 100);
			slots.doubleUpCtrl.resultText = Label ("Result", dp, 0, 50);
			// Odd and Even both call the same PressPick with no argument.
			Btn ("ButtonOdd", dp, -100, -50, "홀", slots.doubleUpCtrl.PressPick);
			Btn ("ButtonEven", dp, 100, -50, "짝", slots.doubleUpCtrl.PressPick);
			Btn ("ButtonTake", dp, 0, -120, "TAKE", slots.doubleUpCtrl.PressTake);

			GameObject change = Obj ("CoinChange", c);
			UICoinChange coinChange = change.AddComponent<UICoinChange> ();
			coinChange.slotsCtrl = slots;
			coinChange.panel = Obj ("Panel", change.transform, 0, 0, 500, 300, false);
			coinChange.bonusText = Label ("Bonus", coinChange.panel.transform, 0, 50);
			Btn ("ButtonOK", coinChange.panel.transform, -80, -80, "교환", coinChange.PressOk);
			Btn ("ButtonClose", coinChange.panel.transform, 80, -80, "닫기", coinChange.PressClose);
		}

		static void NetError () {
			Transform c = Canvas ();
			Obj ("NetError", c).AddComponent<TcpNetError> ();
			Label ("Text", c, 0, 0, "서버와의 접속이 끊겼습니다.");
		}

		static void Webcam () {
			Transform c = Canvas ();
			// One 176 by 144 texture is shared by WebcamTex, the RawImage and, through WebcamTex,
			// the stream. Show reports it as three bands of 48 rows.
			GameObject screen = Obj ("Screen", c, 0, 0, 176, 144);
			WebcamTex tex = screen.AddComponent<WebcamTex> ();
			tex.tex = new Texture2D (176, 144);
			screen.AddComponent<RawImage> ().texture = tex.tex;
			Obj ("Stream", c).AddComponent<StreamMain> ().webTex = tex;
		}
	}
}
