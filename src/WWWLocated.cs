/*
 * Makes each web endpoint's address by adding a fixed path name to the static baseAddress on every
 * read. Changing baseAddress therefore moves every endpoint at once, even through an instance that
 * already exists. The singleton is a plain object, not a component, and is made on first access.
 */
using UnityEngine;

/// <summary>
/// The web addresses of the game server, all made from one base address.
/// </summary>
public class WWWLocated {
	/// <summary>
	/// The setting every address comes from; it points at this machine unless changed.
	/// </summary>
	public static string baseAddress = "http://127.0.0.1:8080/";

	private static WWWLocated m_instance;

	/// <summary>
	/// WWWLocated is not a MonoBehaviour, so new can make it directly.
	/// </summary>
	static public WWWLocated Instance {
		get {
			if (m_instance == null) {
				m_instance = new WWWLocated ();
			}
			return m_instance;
		}
	}

	/// <summary>
	/// The path is added to the base as it stands, so the base needs its trailing slash, or "ip"
	/// runs into the last part of the address.
	/// </summary>
	public string IP { get { return baseAddress + "ip"; } }
	public string login { get { return baseAddress + "login"; } }
	public string logout { get { return baseAddress + "logout"; } }
	public string getSetting { get { return baseAddress + "getSetting"; } }
	public string requestCharge { get { return baseAddress + "requestCharge"; } }
	public string roomPre { get { return baseAddress + "roomPre"; } }
	public string charge { get { return baseAddress + "charge"; } }
	public string chargeList { get { return baseAddress + "chargeList"; } }
	public string requestChange { get { return baseAddress + "requestChange"; } }
	public string requestBank { get { return baseAddress + "requestBank"; } }
	public string outcome { get { return baseAddress + "outcome"; } }
	public string outcomeList { get { return baseAddress + "outcomeList"; } }
	public string saveGift { get { return baseAddress + "saveGift"; } }
	public string modifyUser { get { return baseAddress + "modifyUser"; } }
	public string noticeList { get { return baseAddress + "noticeList"; } }
	public string noticeText { get { return baseAddress + "noticeText"; } }
	public string roomIn { get { return baseAddress + "roomIn"; } }
	public string lotterySpin { get { return baseAddress + "lotterySpin"; } }
	public string setLog { get { return baseAddress + "setLog"; } }
	public string status { get { return baseAddress + "status"; } }
	public string roomOut { get { return baseAddress + "roomOut"; } }
	public string errorLog { get { return baseAddress + "errorLog"; } }

	/// <summary>
	/// The debug log.
	/// </summary>
	public void Log (string text) {
		// This writes only to Unity's console; nothing is sent to any endpoint, errorLog included.
		Debug.Log (text);
	}
}
