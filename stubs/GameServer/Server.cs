// Stand-in for the game's server (not the server): the web pages the game reads, each answer computed
// from what it is sent and from a small in-memory seed. Charges stay pending unless a caller of
// ApproveCharge (a test) approves one. Socket.cs and Stream.cs hold the game socket and the webcam stream.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer {

	public class User {
		public string id, pass, nick, device = string.Empty;
		public bool approved = true, playApproved = true, outcomeEnable = true, giftEnable = true;
		public int type = 1, vip, rate = 10, hold = 1, doubleUp = 1, coin, bonus, money, pool, pig;
		public int[] doubleRate = { 50, 50, 50, 50, 50 };
		public string bank = string.Empty, account = string.Empty, depositor = string.Empty, phone = string.Empty, exchangePass = "0000";
		public int room = -1, savedSpin, pendingCoin, pendingMoney;
		public string eventState = "0";
		// What status reports: force exit, chat, gift, notice, session error, call reels, stop-the-reel.
		public bool forceExit, chat = true, error, stop;
		public string notice = "0", call = string.Empty;
	}

	public class Record {
		public int number;
		public string user, date, status = "대기", name, bank, account;
		public int money;
	}

	public class Server : IDisposable {
		public string minVersion = "1.7.1";
		public readonly Dictionary<string, User> users = new Dictionary<string, User> ();
		public readonly List<Record> charges = new List<Record> ();
		public readonly List<Record> outcomes = new List<Record> ();
		public readonly List<string[]> notices = new List<string[]> ();
		/// <summary>Every request, as its page and its query.</summary>
		public readonly List<KeyValuePair<string, NameValueCollection>> requests = new List<KeyValuePair<string, NameValueCollection>> ();
		/// <summary>The spin data of each room: five lists (normal, two cherries, three cherries, bells, 1-bars).</summary>
		public readonly Dictionary<int, List<int[]>[]> rooms = new Dictionary<int, List<int[]>[]> ();
		public readonly SocketPart socket;
		/// <summary>Where each request is written, when set.</summary>
		public TextWriter log;
		public readonly StreamPart stream;
		readonly HttpListener listener = new HttpListener ();
		readonly List<int[]>[] tables = new List<int[]>[3];
		int nextNumber = 1;

		public Server (int webPort, int socketPort, int streamPort) {
			Seed ();
			for (int t = 0; t < 3; t++) {
				string file = Path.Combine (AppContext.BaseDirectory, "Resources", new[] { "ReelNormal", "ReelEvent", "ReelBarEvent" } [t] + ".txt");
				tables [t] = File.ReadAllLines (file).Where (l => l.Contains (',')).Select (l => l.Split (',').Select (int.Parse).ToArray ()).ToList ();
			}
			listener.Prefixes.Add ("http://127.0.0.1:" + webPort + "/");
			listener.Start ();
			new Thread (Serve) { IsBackground = true }.Start ();
			socket = new SocketPart (socketPort);
			stream = streamPort > 0 ? new StreamPart (streamPort) : null;
		}

		void Seed () {
			Add (new User { id = "test", pass = "1234", nick = "테스터", vip = 1, coin = 5000, bonus = 1000, money = 20000, bank = "국민은행",
				account = "123-456-789", depositor = "홍길동", phone = "010-1234-5678" });
			Add (new User { id = "free", pass = "1234", nick = "무료회원", type = 0, coin = 1000, hold = 0, doubleUp = 0, outcomeEnable = false, giftEnable = false });
			Add (new User { id = "wait", pass = "1234", nick = "대기회원", approved = false });
			Add (new User { id = "newbie", pass = "1234", nick = "신입", playApproved = false, coin = 1000 });
			notices.Add (new[] { "1", "점검 안내", "2026-12-01", "12월 15일 새벽 점검이 있습니다." });
			notices.Add (new[] { "2", "이벤트 안내", "2026-12-10", "연말 이벤트를 진행합니다." });
		}

		void Add (User u) {
			users [u.id] = u;
		}

		public void Dispose () {
			listener.Close ();
			socket.Dispose ();
			if (stream != null) stream.Dispose ();
		}

		void Serve () {
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception) {
					return;
				}
				string raw = context.Request.RawUrl;
				int q = raw.IndexOf ('?');
				string page = (q < 0 ? raw : raw.Substring (0, q)).Trim ('/');
				NameValueCollection query = HttpUtility.ParseQueryString (q < 0 ? string.Empty : raw.Substring (q + 1), Encoding.UTF8);
				string answer;
				lock (this) {
					requests.Add (new KeyValuePair<string, NameValueCollection> (page, query));
					answer = Answer (page, query);
				}
				if (log != null) log.WriteLine ("web: {0} -> {1}", Uri.UnescapeDataString (raw), answer != null && answer.Length > 80 ? answer.Substring (0, 80) + "…" : answer);
				context.Response.StatusCode = answer == null ? 404 : 200;
				byte[] body = Encoding.UTF8.GetBytes (answer ?? "not found");
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.OutputStream.Write (body, 0, body.Length);
				context.Response.Close ();
			}
		}

		/// <summary>The requests made to one page.</summary>
		public List<NameValueCollection> Requests (string page) {
			lock (this) return requests.Where (r => r.Key == page).Select (r => r.Value).ToList ();
		}

		public User Find (string id) {
			User u;
			return id != null && users.TryGetValue (id, out u) ? u : null;
		}

		/// <summary>Approves a pending charge: its coins (money / 10) reach the player at the next spin log while in a room.</summary>
		public void ApproveCharge (int number) {
			lock (this) {
				Record r = charges.First (c => c.number == number);
				User u = users [r.user];
				r.status = "완료";
				if (u.room >= 0) u.pendingCoin += r.money / 10;
				else u.coin += r.money / 10;
			}
		}

		public static string Md5 (string text) {
			return Convert.ToHexString (MD5.HashData (Encoding.ASCII.GetBytes (text))).ToLower ();
		}

		static int Number (string s) {
			int n;
			return int.TryParse (s, out n) ? n : 0;
		}

		string Answer (string page, NameValueCollection q) {
			User u = Find (q ["user_id"]);
			switch (page) {
			case "ip":
				return "127.0.0.1";
			case "getSetting":
				return "카톡 ID: slot119";
			case "login":
				if (u == null) return "0";
				if (u.pass != q ["user_pwd"]) return "1";
				if (new Version (q ["version_code"] ?? "0.0") < new Version (minVersion)) return "3";
				if (!u.approved) return "4";
				if (u.device.Length > 0 && u.device != q ["device_key"]) return "2";
				u.device = q ["device_key"];
				return string.Join ("^", "1", u.nick, u.coin, u.bonus, u.bank, u.rate,
					string.Join ("_", u.type, u.hold, u.doubleUp, string.Join ("_", u.doubleRate)), 6, u.money, u.vip);
			case "logout":
				if (u != null) u.device = string.Empty;
				return "1";
			case "requestCharge":
				if (u == null) return null;
				return string.Join ("^", u.coin, u.type, u.outcomeEnable ? 1 : 0, u.giftEnable ? 1 : 0, u.money, u.bonus);
			case "roomPre":
				return u != null && !u.playApproved ? "5" : "0";
			case "charge":
				if (u == null) return null;
				charges.Add (new Record { number = nextNumber++, user = u.id, date = DateTime.Now.ToString ("yyyy-MM-dd"), money = Number (q ["point"]), name = q ["name"] ?? string.Empty });
				return "1";
			case "chargeList":
				charges.RemoveAll (r => r.user == q ["user_id"] && r.number.ToString () == q ["del"]);
				return string.Concat (charges.Where (r => r.user == q ["user_id"]).Select (r => string.Join ("|", r.date, r.money, r.status, r.name, r.number) + "#"));
			case "requestChange": {
				if (u == null) return "1";
				int point = Number (q ["point"]);
				if (point <= 0) return "3";
				if (point > u.bonus) return "2";
				u.bonus -= point;
				u.coin += point;
				return string.Join ("^", 1, 0, u.coin, u.bonus);
			}
			case "requestBank":
				if (u == null) return null;
				return string.Join ("^", u.bank, u.account, u.depositor, u.phone);
			case "outcome":
				if (u == null) return null;
				if (q ["pass"] != u.exchangePass) return "2";
				outcomes.Add (new Record { number = nextNumber++, user = u.id, date = DateTime.Now.ToString ("yyyy-MM-dd"), money = Number (q ["point"]),
					bank = q ["bank"], account = q ["account"], name = q ["name"] });
				return "1";
			case "outcomeList":
				outcomes.RemoveAll (r => r.user == q ["user_id"] && r.number.ToString () == q ["del"]);
				return string.Concat (outcomes.Where (r => r.user == q ["user_id"]).Select (r => string.Join ("|", r.date, r.money, r.status, r.bank, r.account, r.name, r.number) + "#"));
			case "saveGift":
				if (u == null || Md5 ((Number (q ["money"]) + Number (q ["gift"]) + 1234).ToString ()) != q ["armho"]) return "2";
				u.money = Number (q ["money"]);
				u.bonus = Number (q ["gift"]);
				return "1";
			case "modifyUser":
				u = Find (q ["device_id"]);
				if (u == null) return null;
				u.bank = q ["bank"];
				u.depositor = q ["bname"];
				u.account = q ["account"];
				return "1";
			case "noticeList":
				return notices.Count + "@#" + string.Concat (notices.Select (n => n [0] + "^^" + n [1] + "^^" + n [2] + "@#"));
			case "noticeText":
				return notices.Where (n => n [0] == q ["seqn"]).Select (n => n [3]).FirstOrDefault () ?? string.Empty;
			case "roomIn":
				return RoomIn (u, Number (q ["room_id"]));
			case "lotterySpin":
				return SpinText (null, Number (q ["room_id"]));
			case "setLog":
				return SetLog (u, q);
			case "status":
				if (u == null) return null;
				string call = u.call;
				u.call = string.Empty;
				return string.Join ("^", u.forceExit ? 1 : 0, u.chat ? 1 : 0, u.giftEnable ? 1 : 0, u.notice, u.error ? 1 : 0, call, u.stop ? 1 : 0);
			case "roomOut":
				if (u == null || u.room != Number (q ["room_id"])) return "0";
				u.room = -1;
				return "1";
			case "errorLog":
				return "1";
			}
			return null;
		}

		/// <summary>Rooms 0 to 3 are open to all, 100 to 103 to VIP players.</summary>
		string RoomIn (User u, int roomID) {
			if (u == null || roomID < 0 || roomID % 100 > 3 || roomID / 100 > 1 || (roomID >= 100 && u.vip == 0)) return "3";
			if (!u.playApproved) return "5";
			u.room = roomID;
			return SpinText (u, roomID);
		}

		/// <summary>
		/// "list0|list1|list2|list3|list4|spin|event|pool|pig": each list is "pos,score[,flags]^…", pos
		/// the spins since the one before; numbers go out as n^5000^5800.
		/// </summary>
		string SpinText (User u, int roomID) {
			List<int[]>[] lists;
			if (!rooms.TryGetValue (roomID, out lists)) rooms [roomID] = lists = Plan (roomID);
			StringBuilder sb = new StringBuilder ();
			for (int l = 0; l < 5; l++) {
				int last = 0;
				foreach (int[] e in lists [l]) {
					sb.Append ((e [0] - last) ^ 5000 ^ 5800).Append (',').Append (e [1] ^ 5000 ^ 5800);
					if (e [2] + e [3] + e [4] + e [5] > 0) sb.Append (',').Append (e [2]).Append (e [3]).Append (e [4]).Append (e [5]);
					sb.Append ('^');
					last = e [0];
				}
				sb.Length--;
				sb.Append ('|');
			}
			if (u == null) return sb.Append ("0|0|0|0").ToString ();
			sb.Append (u.savedSpin == 0 ? "0" : (u.savedSpin ^ 5000 ^ 5800).ToString ()).Append ('|');
			return sb.Append (u.eventState).Append ('|').Append (u.pool).Append ('|').Append (u.pig).ToString ();
		}

		/// <summary>
		/// A room's spins, from its number: about one normal spin in four wins a board of the normal
		/// table, and half the event spins win one of their table. Each entry is spin, score, flags.
		/// </summary>
		List<int[]>[] Plan (int roomID) {
			System.Random random = new System.Random (roomID);
			List<int[]>[] lists = new List<int[]>[5];
			for (int l = 0; l < 5; l++) {
				lists [l] = new List<int[]> ();
				List<int[]> table = tables [l == 0 ? 0 : l == 4 ? 2 : 1].Where (t => t [9] > 0).ToList ();
				int end = l == 0 ? 20100 : 200;
				for (int spin = 1; spin <= end; spin++) {
					if (random.Next (l == 0 ? 4 : 2) > 0) continue;
					int[] t = table [random.Next (table.Count)];
					lists [l].Add (l == 0 ? new[] { spin, t [9], t [10], t [11], t [12], t [13] } : new[] { spin, t [9], 0, 0, 0, 0 });
				}
			}
			return lists;
		}

		string SetLog (User u, NameValueCollection q) {
			if (u == null) return "4";
			if (u.room != Number (q ["room_id"])) return "3";
			int coins = Number (q ["coins"]), gifts = Number (q ["gifts"]), spin = Number (q ["spin_count"]);
			if (Md5 ((coins + gifts - spin).ToString ()) != q ["A23_54"]) return "2";
			u.coin = coins + u.pendingCoin;
			u.bonus = gifts;
			u.pool = Number (q ["pool"]);
			u.pig = Number (q ["pig"]);
			u.money = Number (q ["money"]) + u.pendingMoney;
			u.savedSpin = spin;
			u.eventState = q ["event_count"];
			string answer = string.Join ("|", 1, u.pendingMoney, u.pendingCoin);
			u.pendingCoin = 0;
			u.pendingMoney = 0;
			return answer;
		}
	}
}
