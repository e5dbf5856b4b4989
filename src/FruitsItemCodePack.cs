/*
 * Loads three comma-separated reel tables from Resources into matching lists of boards and scores,
 * then serves them by table and 1-based line number. LoadResource must run first; until then a
 * table slot is null and every lookup returns null with score 0. The instance is found in the
 * scene or created on first access, and it lasts across scene loads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The three reel tables, one per GameReelType, from Resources. Each line of a table is
/// "n0,...,n8,score,cherry2,cherry3,bell,bar".
/// </summary>
public class FruitsItemCodePack : MonoBehaviour {
	/// <summary>
	/// Position t here is the slot that GetReelDataFromLine reaches through (int)type, so this
	/// order decides which table each GameReelType reads.
	/// </summary>
	static readonly string[] tableNames = { "ReelNormal", "ReelEvent", "ReelBarEvent" };

	/// <summary>
	/// 1 when every table loaded.
	/// </summary>
	[NonSerialized]
	public int returnCode;

	/// <summary>
	/// tables[t][k] and scores[t][k] describe the same line; the score is kept apart because
	/// ReelData has no score field.
	/// </summary>
	List<ReelData>[] tables = new List<ReelData>[3];
	List<int>[] scores = new List<int>[3];

	private static FruitsItemCodePack m_instance;

	static public FruitsItemCodePack Instance {
		get {
			// The instance is looked up once and then cached; when the scene has none, it is made
			// on a new GameObject.
			if (m_instance == null) {
				m_instance = FindObjectOfType (typeof(FruitsItemCodePack)) as FruitsItemCodePack;
				if (m_instance == null) {
					m_instance = new GameObject ("FruitsItemCodePack", typeof(FruitsItemCodePack)).GetComponent<FruitsItemCodePack> ();
				}
			}
			return m_instance;
		}
	}

	void Awake () {
		DontDestroyOnLoad (this);
	}

	public void LoadResource () {
		// returnCode stays 0 when a table is missing, and any tables read before that one stay
		// filled.
		returnCode = 0;
		for (int t = 0; t < tableNames.Length; t++) {
			TextAsset asset = Resources.Load<TextAsset> (tableNames [t]);
			if (asset == null) {
				Debug.LogError ("Reel table missing: " + tableNames [t]);
				return;
			}
			tables [t] = new List<ReelData> ();
			scores [t] = new List<int> ();
			// Trim strips the '\r' left by CRLF line ends, and lines with fewer than 14 fields,
			// such as blank ones, are skipped.
			foreach (string line in asset.text.Split ('\n')) {
				string[] va = line.Trim ().Split (',');
				if (va.Length < 14) continue;
				ReelData data = new ReelData ();
				for (int i = 0; i < 9; i++) {
					data.number [i] = Convert.ToInt32 (va [i]);
				}
				// Field 9 holds the score, so the four counts read fields 10 to 13.
				data.cherry2 = Convert.ToInt32 (va [10]);
				data.cherry3 = Convert.ToInt32 (va [11]);
				data.bell = Convert.ToInt32 (va [12]);
				data.bar = Convert.ToInt32 (va [13]);
				tables [t].Add (data);
				scores [t].Add (Convert.ToInt32 (va [9]));
			}
		}
		returnCode = 1;
	}

	/// <summary>
	/// Lines count from 1; past the end there is no data and the score is 0.
	/// </summary>
	public ReelData GetReelDataFromLine (GameReelType type, int line, out int score) {
		List<ReelData> table = tables [(int)type];
		// Past the end, or with the table unloaded, the result is null, which ends the line loop
		// in FSlotsRegisterCode2.Make.
		if (table == null || line < 1 || line > table.Count) {
			score = 0;
			return null;
		}
		score = scores [(int)type] [line - 1];
		return table [line - 1];
	}
}
