// Stand-in for the Unity engine (not the engine): WWW as a real HTTP GET. The frame loop waits for the
// replies that are out before game time moves on.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class WWW : YieldInstruction {
		static readonly HttpClient client = new HttpClient (new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds (10) };
		internal static readonly List<WWW> pending = new List<WWW> ();
		readonly Task task;
		string body = string.Empty;
		string failure;

		public WWW (string url) {
			task = Get (url);
			pending.Add (this);
		}

		async Task Get (string url) {
			try {
				using (HttpResponseMessage reply = await client.GetAsync (url)) {
					body = await reply.Content.ReadAsStringAsync ();
					if (!reply.IsSuccessStatusCode) failure = (int)reply.StatusCode + " " + reply.ReasonPhrase;
				}
			} catch (Exception e) {
				failure = e.GetBaseException ().Message;
			}
		}

		public bool isDone {
			get { return task.IsCompleted; }
		}

		public string text {
			get { return isDone ? body : string.Empty; }
		}

		/// <summary>Null when the reply came in with a success status.</summary>
		public string error {
			get { return isDone ? failure : null; }
		}

		public static string EscapeURL (string s) {
			return WebUtility.UrlEncode (s);
		}

		internal static void WaitAll () {
			foreach (WWW w in pending.ToArray ()) w.task.Wait ();
			pending.Clear ();
		}
	}
}
