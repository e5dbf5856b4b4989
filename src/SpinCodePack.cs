/*
 * Singleton that lives across scenes and holds the downloaded reel outcome tables and the
 * event-mode counters, all indexed by (int)SpinIndex. ReadReelSpinDataCode fills reelSpinData with
 * one list per mode, keyed by cumulative spin number, and can restore saved counters.
 * OutputEventData turns a result's cherry, bell and bar hits into pending eventCount values.
 * CheckEventSeq then picks eventMode by a fixed priority, GetCurrentReelData looks up the entry
 * for that mode's currentSpin, and AddSpin and SubEventCount advance the counters. SetLog reports
 * state to the server, and Status polls server flags and may fill callReelData.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class SpinCodePack : MonoBehaviour {

    /// <summary>
    /// Result of the last request: 0 means success, 1 means a network failure or reply "3", 5 means
    /// reply "5", and SetLog stores its own reply codes here.
    /// </summary>
    [NonSerialized]
    public int error = 0;
    /// <summary>
    /// Set by CheckEventSeq; AddSpin, GetCurrentReelData, SubEventCount and GetEventCount all use
    /// it as their array index.
    /// </summary>
    public SpinIndex eventMode = SpinIndex.Spin_Normal;
	public bool eventModeStart = false;
    /// <summary>
    /// AddSpin advances the counters only while this is 0.
    /// </summary>
    public int spinLock = 0;
    public ReelData callReelData;

    /// <summary>
    /// Invoked by a successful SetLog reply with the returned coin and money amounts.
    /// </summary>
    public ChargeCoinMoney chargeCoinMoneyCall;

    public delegate void ChargeCoinMoney( int coin, int money );

    //=================== Event Abandon ========================
    //0: normal  1: cherry2  2: cherry3  3: bell  4: bar
    public int[] eventAbandonMaxCount = { 0, 6, 1, 3, 1 };
    /// <summary>
    /// Pending spins granted per trigger in each mode; for example, one bar trigger yields 7
    /// pending spins.
    /// </summary>
    public int[] eventMaxCount = { 0, 1, 1, 2, 7 };
    /// <summary>
    /// Event spins still owed per mode; OutputEventData assigns them and SubEventCount consumes
    /// them one at a time.
    /// </summary>
    public int[] eventCount = new int[5];

    public List<SpinData>[] spinCode = new List<SpinData>[5];
    /// <summary>
    /// Per mode, the list index of the last match, so GetCurrentReelData scans forward from there
    /// instead of from the start.
    /// </summary>
    int[] reelStep = new int[5];

    /// <summary>
    /// Per mode, the entries in the order received; each entry's spin is a running sum of the
    /// decoded deltas.
    /// </summary>
    public List<ReelSpinData>[] reelSpinData = new List<ReelSpinData>[5];
    /// <summary>
    /// Per-mode spin counter, starting at 1 and compared with ReelSpinData.spin.
    /// </summary>
    public int[] currentSpin = { 1, 1, 1, 1, 1 };

    /// <summary>
    /// Per-mode countdown to the next trigger; OutputEventData decrements it once per hit.
    /// </summary>
    public int[] abandonEvent = { 0, 6, 1, 3, 1 };
    public int[] playerPos = new int[5];
    public bool[] eventOn = new bool[5];
	
	private static SpinCodePack m_instance;

	/// <summary>
	/// Finds an existing SpinCodePack in the scene, or creates a GameObject carrying one, and
	/// caches the result.
	/// </summary>
	static public SpinCodePack Instance {
		get {
			if (m_instance == null)
			{
				m_instance = FindObjectOfType(typeof(SpinCodePack)) as SpinCodePack;
				
				if ( m_instance == null )
				{
					m_instance = new GameObject("SpinCodePack", typeof(SpinCodePack)).GetComponent<SpinCodePack>();
				}
			}
			return m_instance;
		}
	}
	
	void Awake(){
		
		DontDestroyOnLoad(this);

        // Reassigning these values here overrides anything set on the public field in the
        // Inspector.
        eventAbandonMaxCount[0] = 0;
        eventAbandonMaxCount[1] = 6;
        eventAbandonMaxCount[2] = 1;
        eventAbandonMaxCount[3] = 3;
        eventAbandonMaxCount[4] = 1;

        for (int i = 0; i < 5; ++i)
        {
            spinCode[i] = new List<SpinData>();
            reelSpinData[i] = new List<ReelSpinData>();
            currentSpin[i] = 1;
            abandonEvent[i] = eventAbandonMaxCount[i];
        }
    }

    public string shotKey = "";
    public string runningKey = "";

    public string[] runningStr = { "", "", "" };

	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Applies only in debug mode or at a bet multiplier of 16 or more, and only while no event
    /// mode is running. Cherry3 and bar hits convert directly: bar1 = 2 sets eventCount for bar to
    /// 7 * 2 = 14. These counts are assigned, so they replace any earlier value.
    /// </summary>
    public void OutputEventData(int cherry2, int cherry3, int bell, int bar1)
    {
        if (!GameInfo.Instance.debugMode && BetSlotsCtrl.Instance.GetBetMulti() < 16)
        {
            return;
        }

        if (eventMode != SpinIndex.Spin_Normal)
        {
            return;
        }
        int n = (int)SpinIndex.Spin_Cherry3;
        eventCount[n] = eventMaxCount[n] * cherry3;
        n = (int)SpinIndex.Spin_Bar;
        eventCount[n] = eventMaxCount[n] * bar1;

        n = (int)SpinIndex.Spin_Cherry2;
        int count = 0;
        for (int i = 0; i < cherry2; ++i)
        {
            // With a max of 6, the countdown runs 6 to 5, 4, 3, 2, 1, 0 and the sixth hit counts.
            // The next hit goes to -1 and wraps to 5, so there is one trigger per six hits. With a
            // max of 1, every hit triggers.
            abandonEvent[n]--;
            if (abandonEvent[n] < 0) abandonEvent[n] = eventAbandonMaxCount[n] - 1;
            if (abandonEvent[n] == 0)
            {
                count++;
                eventOn[n] = true;
            }
        }
        // Cherry2 and bell pending spins equal the triggers counted in this call times their
        // per-trigger amount.
        eventCount[n] = eventMaxCount[n] * count;

        n = (int)SpinIndex.Spin_Bell;
        count = 0;

        for (int i = 0; i < bell; ++i)
        {
            abandonEvent[n]--;
            if (abandonEvent[n] < 0) abandonEvent[n] = eventAbandonMaxCount[n] - 1;
            if (abandonEvent[n] == 0)
            {
                count++;
                eventOn[n] = true;
            }
        }
        eventCount[n] = eventMaxCount[n] * count;
    }

    /// <summary>
    /// Checks cherry2, cherry3, bell and bar in that order; the first mode with pending spins wins,
    /// so lower modes wait until it is used up. When the bet check fails it returns normal without
    /// changing eventMode.
    /// </summary>
    public SpinIndex CheckEventSeq()
    {
        if (!GameInfo.Instance.debugMode && BetSlotsCtrl.Instance.GetBetMulti() < 16)
        {
            return SpinIndex.Spin_Normal;
        }
				
        if (eventCount[(int)SpinIndex.Spin_Cherry2] > 0)
        {
            eventMode = SpinIndex.Spin_Cherry2;
            return eventMode;
        }

        if (eventCount[(int)SpinIndex.Spin_Cherry3] > 0)
        {
            eventMode = SpinIndex.Spin_Cherry3;
            return eventMode;
        }

        if (eventCount[(int)SpinIndex.Spin_Bell] > 0)
        {
            eventMode = SpinIndex.Spin_Bell;
            return eventMode;
        }

        if (eventCount[(int)SpinIndex.Spin_Bar] > 0)
        {
            eventMode = SpinIndex.Spin_Bar;
            return eventMode;
        }
        eventMode = SpinIndex.Spin_Normal;
        return eventMode;
    }

    /// <summary>
    /// Consumes one pending spin of the active mode and never goes below 0.
    /// </summary>
    public void SubEventCount()
    {
        if (eventCount[(int)eventMode] > 0)
        {
            eventCount[(int)eventMode]--;
        }
    }

    public bool IsEventMode()
    {
        if (eventMode != SpinIndex.Spin_Normal)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both cherry modes map to the same REventAttr value.
    /// </summary>
    public REventAttr ConvertEventMode()
    {
        if (eventMode == SpinIndex.Spin_Cherry2)
        {
            return REventAttr.체리;
        }
        if (eventMode == SpinIndex.Spin_Cherry3)
        {
            return REventAttr.체리;
        }
        if (eventMode == SpinIndex.Spin_Bell)
        {
            return REventAttr.벨;
        }
        if (eventMode == SpinIndex.Spin_Bar)
        {
            return REventAttr._1바;
        }
        return REventAttr.노말;
    }

    public int GetEventCount()
    {
        return eventCount[(int)eventMode];
    }

    /// <summary>
    /// Last cumulative spin per mode, written by ReadReelSpinDataCode; AddSpin reads it only for
    /// event modes, as their wrap point.
    /// </summary>
    int[] finalSpin = { 50001, 0, 0, 0, 0 };

    /// <summary>
    /// The old value is compared after the increment. If finalSpin is 40, the step from 40 reaches
    /// 41, and the next call sees 41 &gt; 40 and resets the counter to 1 and reelStep to 0.
    /// </summary>
    public void AddSpin()
    {
        if (spinLock == 0)
        {
            if (eventMode == SpinIndex.Spin_Normal)
            {
                currentSpin[(int)eventMode]++;
            }
            else
            {
                int sp = currentSpin[(int)eventMode]++;
                if ( sp > finalSpin[(int)eventMode])
                {
                    currentSpin[(int)eventMode] = 1;
                    reelStep[(int)eventMode] = 0;
                }
            }
        }
    }

    /// <summary>
    /// True only in normal mode once that counter exceeds 20002.
    /// </summary>
    public bool EnableReadLotterySpin()
    {
        if (currentSpin[(int)SpinIndex.Spin_Normal] > 20002 && eventMode == SpinIndex.Spin_Normal) return true;
        return false;
    }

    /// <summary>
    /// Scans from the remembered reelStep for an entry whose spin equals the current counter and
    /// moves reelStep to the match. Entries before reelStep can no longer be found, which is why
    /// AddSpin resets reelStep when it wraps. Returns null when there is no match.
    /// </summary>
    public ReelSpinData GetCurrentReelData()
    {
        int sp = currentSpin[(int)eventMode];
        for (int i = reelStep[(int)eventMode]; i < reelSpinData[(int)eventMode].Count; ++i)
        {
            if (sp == reelSpinData[(int)eventMode][i].spin )
            {
                reelStep[(int)eventMode] = i;
                return reelSpinData[(int)eventMode][i];
            }
        }

        return null;
    }

    /// <summary>
    /// Logs the mode and its counter, the four event countdowns, the four pending counts, and the
    /// bet, coin and bonus.
    /// </summary>
    public void WriteRecordLog()
    {
        WWWLocated.Instance.Log(" ");
        string s = string.Format("================ EventMode:{0}  Spin:{1} ================", 
            eventMode, currentSpin[(int)eventMode]);
        WWWLocated.Instance.Log(s);

        //cherry2,cherry3,bell,bar,event count
        s = string.Format("   c2:{0}  c3:{1}  bell:{2}  bar:{3}  c2:{4}  c3:{5}  bell:{6}  bar:{7}",
            abandonEvent[(int)SpinIndex.Spin_Cherry2], abandonEvent[(int)SpinIndex.Spin_Cherry3],
            abandonEvent[(int)SpinIndex.Spin_Bell], abandonEvent[(int)SpinIndex.Spin_Bar],
            eventCount[(int)SpinIndex.Spin_Cherry2], eventCount[(int)SpinIndex.Spin_Cherry3],
            eventCount[(int)SpinIndex.Spin_Bell], eventCount[(int)SpinIndex.Spin_Bar]);
        WWWLocated.Instance.Log(s);

        s = string.Format("   bet:{0}  coin:{1}  bonus:{2}",
            BetSlotsCtrl.Instance.GetBetMulti(), MyInfo.Instance.GetCoin(), MyInfo.Instance.GetBonus());
        WWWLocated.Instance.Log(s);
    }

    /// <summary>
    /// Maps '1' through '9' to their digit; '0' and any other character give 0.
    /// </summary>
    short CharToShort( char d )
    {
        if (d == '1') return 1;
        if (d == '2') return 2;
        if (d == '3') return 3;
        if (d == '4') return 4;
        if (d == '5') return 5;
        if (d == '6') return 6;
        if (d == '7') return 7;
        if (d == '8') return 8;
        if (d == '9') return 9;
        return 0;
    }

    /// <summary>
    /// Makes SetLog run one request at a time; the flag is set on entry and cleared only after any
    /// error report finishes.
    /// </summary>
    public bool reading = false;
    public int reLoading = 0;

    string readText = "";

    /// <summary>
    /// With reload false it enters the room with the user id, sets startSpinOn and may restore
    /// saved counters; with reload true it fetches lotterySpin data and only resets the spin
    /// counters. The reply is split on '|'. Fields 0 to 4 hold one list per mode, and fields 5 to 8
    /// hold the saved normal spin, the event counters, the pool and the pig money.
    /// </summary>
    public IEnumerator ReadReelSpinDataCode(int roomID, bool reload)
    {
        string userid = MyInfo.Instance.userID;
        string url;
		startSpinOn = false;
        if (reload)
        {
            url = string.Format("{0}?room_id={1}&free={2}",
                   WWWLocated.Instance.lotterySpin, roomID, MyInfo.Instance.userType);
        }
        else
        {
            url = string.Format("{0}?room_id={1}&user_id={2}",
                   WWWLocated.Instance.roomIn, roomID, WWW.EscapeURL(userid));
			startSpinOn = true;
			startSpin = 0;
        }
        Debug.Log(url);
        WWW www = new WWW(url);
        yield return www;

        // These resets run on any successful HTTP reply, before the "3" and "5" replies are
        // checked.
        if (reload && www.error == null)
        {
            for (int i = 0; i < 5; ++i)
            {
                currentSpin[i] = 1;
            }
        }
        else if (www.error == null)
        {
            for (int i = 0; i < 5; ++i)
            {
                abandonEvent[i] = eventAbandonMaxCount[i];
                currentSpin[i] = 1;
            }
            MyInfo.Instance.SetPool(0);
        }

        if (www.error == null)
        {
            Debug.Log(www.text);
            readText = www.text;
            //error return
            if (readText == "3")
            {
                error = 1;
                yield break;
            }
            else if (readText == "5")
            {
                error = 5;
                yield break;
            }

            string[] temp = { "|" };
            string[] va = readText.Split(temp, StringSplitOptions.None);

            for (int i = 0; i < spinCode.Length; ++i)
            {
                spinCode[i].Clear();
                reelSpinData[i].Clear();
                reelStep[i] = 0;
            }
            // ecount sums the event digits across entries; spintot gives each mode's
            // cumulative-spin limit, with the event limits replaced once list 0 is read.
            int[] ecount = new int[5];
            //fnormal-fevent
            int[] spintot = { 20000, 100000, 100000, 100000, 100000 };

            for (int u = 0; u < 5; ++u)
            {
                string[] temp2 = { "^" };
                // Each mode's list is a '^'-separated series of "delta,score" entries with an
                // optional third field.
                string[] va2 = va[u].Split(temp2, StringSplitOptions.None);

                int score = 0;
                int offset = 0;
                int saveoff = 0;

                for (int j = 0; j < va2.Length; ++j)
                {
                    string[] temp3 = { "," };
                    string[] va3 = va2[j].Split(temp3, StringSplitOptions.None);

                    ReelSpinData sdata = new ReelSpinData();

                    int pos = Convert.ToInt32(va3[0]);
                    int money = Convert.ToInt32(va3[1]);

                    // The position delta and the score pass through the same XOR pair. Spins are
                    // cumulative, so decoded deltas 3, 5 and 2 give spin numbers 3, 8 and 10.
                    int decpos2 = pos ^ 5000 ^ 5800;

                    int decmoney2 = money ^ 5000 ^ 5800;

                    offset += decpos2;
                    sdata.spin = offset;      
                    sdata.score = decmoney2;

                    // The optional third field has four digit characters, the counts for cherry2,
                    // cherry3, bell and bar; "-" or a missing field leaves sdata.eventCount
                    // untouched.
                    if (va3.Length >= 3 && va3[2] != "-")
                    {
                        sdata.eventCount[0] = CharToShort(va3[2][0]);
                        sdata.eventCount[1] = CharToShort(va3[2][1]);
                        sdata.eventCount[2] = CharToShort(va3[2][2]);
                        sdata.eventCount[3] = CharToShort(va3[2][3]);
                    }
                    reelSpinData[u].Add(sdata);

                    // Only entries whose cumulative spin is below the mode's limit add their
                    // digits to ecount.
                    if (offset < spintot[u])
                    {
                        score += sdata.score;
                        saveoff = offset;
                        ecount[1] += sdata.eventCount[0];
                        ecount[2] += sdata.eventCount[1];
                        ecount[3] += sdata.eventCount[2];
                        ecount[4] += sdata.eventCount[3];
                    }
                }
                
                // The final cumulative spin becomes this mode's wrap point for AddSpin.
                finalSpin[u] = offset;

                // After the normal list, each event limit is set to triggers times spins per
                // trigger, using integer division. For example, 13 cherry2 digits with a countdown
                // of 6 give 13 / 6 = 2 triggers, times 1, for a limit of 2; 15 bar digits give 15
                // * 7 = 105.
                if (u == 0)
                {
                    int[] eaba = { 0, 6, 1, 3, 1 };
                    int[] etot = { 0, 1, 1, 2, 7 };
                    for (int j = 1; j < 5; ++j)
                        spintot[j] = (ecount[j] / eaba[j]) * etot[j];
                }
            }

            // Saved progress is restored only on a real room entry outside debug mode, where "0"
            // means nothing was saved; the pig money is always applied.
            if (!GameInfo.Instance.debugMode && !reload)
            {
                if (va[5] != "0")
                {
                    int sp = Convert.ToInt32(va[5]);
                    int decsp = sp ^ 5000 ^ 5800;

                    currentSpin[(int)SpinIndex.Spin_Normal] = decsp;
                    startSpin = decsp;
                }

                if (va[6] != "0")
                {
                    string[] temp10 = { "_" };
                    string[] va10 = va[6].Split(temp10, StringSplitOptions.None);

                    // The fields are laid out in the same order as the event_count string SetLog
                    // sends: the cherry2 and bell countdowns, then the four event counters.
                    abandonEvent[(int)SpinIndex.Spin_Cherry2] = Convert.ToInt32(va10[0]);
                    abandonEvent[(int)SpinIndex.Spin_Bell] = Convert.ToInt32(va10[1]);

                    currentSpin[(int)SpinIndex.Spin_Cherry2] = Convert.ToInt32(va10[2]);
                    currentSpin[(int)SpinIndex.Spin_Cherry3] = Convert.ToInt32(va10[3]);
                    currentSpin[(int)SpinIndex.Spin_Bell] = Convert.ToInt32(va10[4]);
                    currentSpin[(int)SpinIndex.Spin_Bar] = Convert.ToInt32(va10[5]);
                }

                if (va[7] != "0")
                {
                    int pool = Convert.ToInt32(va[7]);
                    MyInfo.Instance.SetPool(pool);
                    Debug.Log("POOL:" + pool);
                }
                MyInfo.Instance.SetPigMoney(Convert.ToInt32(va[8]));
            }
            error = 0;
        }
        else
        {
            error = 1;
        }
    }

    public void ReadCallSpinData()
    {
    }

    /// <summary>
    /// Parses a comma-separated list of at least 13 integers: nine go into number, then the
    /// cherry2, cherry3, bell and bar counts follow. The result is published as callReelData only
    /// after every field has parsed.
    /// </summary>
    private IEnumerator IReadCallSpinData(string wstr)
    {
        ReelData reelData = new ReelData();

        string[] temp = { "," };
        string[] va = wstr.Split(temp, StringSplitOptions.None);

        for (int i = 0; i < 9; ++i)
        {
            reelData.number[i] = Convert.ToInt16(va[i]);
        }
        reelData.cherry2 = Convert.ToInt16(va[9]);
        reelData.cherry3 = Convert.ToInt16(va[10]);
        reelData.bell = Convert.ToInt16(va[11]);
        reelData.bar = Convert.ToInt16(va[12]);

        callReelData = reelData;
        yield break;
    }

    /// <summary>
    /// Skipped outside a room (roomID &lt; 0) or while an earlier call is still running. It sends
    /// the balances, the counters, the item keys, the score, the bet, and a hash as A23_54. In
    /// reply field 0, "1" means success with money and coin amounts, while "2", "3" and "4" set
    /// error codes; any error also calls errorLog.
    /// </summary>
    public IEnumerator SetLog(int[] itemkey, int itemscore, int multibet, int call, string resultName)
    {
        if (GameInfo.Instance.roomID < 0) yield break;

        if (reading) yield break;
        reading = true;
        error = 0;

        // For example, coin 500, bonus 20 and a normal counter of 120 hash the string "400".
        int hashkey = MyInfo.Instance.GetCoin() + MyInfo.Instance.GetBonus() - currentSpin[(int)SpinIndex.Spin_Normal];
        string hashStr = MD5HashFunc(hashkey.ToString());

        string eventspin = string.Format("{0}_{1}_{2}_{3}_{4}_{5}",
            abandonEvent[(int)SpinIndex.Spin_Cherry2], abandonEvent[(int)SpinIndex.Spin_Bell],
            currentSpin[(int)SpinIndex.Spin_Cherry2],
            currentSpin[(int)SpinIndex.Spin_Cherry3],
            currentSpin[(int)SpinIndex.Spin_Bell],
            currentSpin[(int)SpinIndex.Spin_Bar]);

        string item = "";
        // When itemkey is given it needs at least nine elements; null sends an empty item field.
        if (itemkey != null)
        {
            item = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}",
                itemkey[0], itemkey[1], itemkey[2], itemkey[3], itemkey[4],
                itemkey[5], itemkey[6], itemkey[7], itemkey[8]);
        }

        string url = string.Format("{0}?room_id={1}&user_id={2}&coins={3}&gifts={4}&pool={5}&spin_count={6}&event_count={7}&item_num={8}&item_score={9}&bet_count={10}&A23_54={11}&event_mode={12}&call={13}&pig={14}&money={15}&room_num={16}&result_name={17}&vip_bet={18}",
                WWWLocated.Instance.setLog, GameInfo.Instance.roomID, WWW.EscapeURL(MyInfo.Instance.userID), 
                MyInfo.Instance.GetCoin(), MyInfo.Instance.GetBonus(), MyInfo.Instance.GetPool(),
                currentSpin[(int)SpinIndex.Spin_Normal], eventspin, item, itemscore, multibet, hashStr, (int)eventMode, call,
                MyInfo.Instance.GetPigMoney(), MyInfo.Instance.GetMoney(), GameInfo.Instance.roomNum+1, WWW.EscapeURL(resultName), GameInfo.Instance.GetReelPerMoney());
        Debug.Log(url);
        WWW www = new WWW(url);

        yield return www;

        string errorStr = "";

        if (www.error == null)
        {
            string[] temp = new string[] { "|" };
            string[] va = www.text.Split(temp, StringSplitOptions.None);
            Debug.Log("setlog:" + www.text);
            if ( va[0] == "3")
            {
                error = 3;
                errorStr = "SetLog Error 그 방에 안들어가 있는데  로그가 넘어온 경우";
                Debug.Log(errorStr);
            }
            else if (va[0] == "2")
            {
                error = (int)RCode.HashCodeError;
                errorStr = "SetLog Error A23_54 값이 제대로 계산이 안된경우";
                Debug.Log(errorStr);
            }
            else if (va[0] == "4")
            {
                error = (int)RCode.ParameterError;
                errorStr = "파라메타들이 이상한 경우" ;
                Debug.Log(errorStr);
            }
            else if (va[0] == "1")
            {
                // Amounts are added only when positive, but the callback receives the parsed
                // values as they are.
                int lastmoney = Convert.ToInt32(va[1]);
                if (lastmoney > 0) MyInfo.Instance.AddMoney(lastmoney);
                int m = Convert.ToInt32(va[2]);
                if (m > 0) MyInfo.Instance.AddCoin(m);

                if (chargeCoinMoneyCall != null)
                {
                    chargeCoinMoneyCall(m, lastmoney);
                }

                error = (int)RCode.없음;
            }
        }
        else
        {
            Debug.Log("SetLogError:" + www.error);
            errorStr = www.error;
            error = 1;
        }

        // The error report is awaited, so reading stays true until it completes.
        if (error > 0)
        {
            string errorUrl = string.Format("{0}?func={1}&str={2}", WWWLocated.Instance.errorLog, "SetLog", errorStr);

            www = new WWW(errorUrl);
            yield return www;
        }
        reading = false;
    }

    

    /// <summary>
    /// Hashes the string's ASCII bytes with MD5 and returns 32 lowercase hex characters.
    /// </summary>
    public  string MD5HashFunc(string str)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        byte[] plain = System.Text.Encoding.ASCII.GetBytes(str);

        byte[] cipher = (new System.Security.Cryptography.MD5CryptoServiceProvider()).ComputeHash(plain);

        for (int i = 0; i < cipher.Length; i++)
        {
            sb.Append(cipher[i].ToString("X2"));
        }

        return sb.ToString().ToLower();
    }

    /// <summary>
    /// Counts consecutive failed Status requests; any reply resets it, and each failure from the
    /// tenth on raises ConnectError.
    /// </summary>
    int statusError = 0;
    public int runTextState = 0;
    public bool running = false;
	public int startSpin = 0;
	public bool startSpinOn = false;

    /// <summary>
    /// Reads a '^'-separated reply: [0] is forced exit, [1] is chat and [2] is gift change, each
    /// changing only on "0" or "1". [3] is the notice unless it is "0", "1" in [4] sets session
    /// error 1, [5] is call reel data when longer than 4 characters, and [6] is stopTheReel.
    /// </summary>
    public IEnumerator Status()
    {
        if (GameInfo.Instance.roomID < 0) yield break;

        string url = string.Format("{0}?room_id={1}&user_id={2}",
                   WWWLocated.Instance.status, GameInfo.Instance.roomID, WWW.EscapeURL(MyInfo.Instance.userID));

        Debug.Log(url);
        WWW www = new WWW(url);
        yield return www;

        if (www.error == null)
        {
            Debug.Log(www.text);
            string[] temp = { "^" };
            string[] va = www.text.Split(temp, StringSplitOptions.None);

            if (va[0] == "0")
            {
                MyInfo.Instance.forceUserExit = false;
            }

            if (va[0] == "1")
            {
                MyInfo.Instance.forceUserExit = true;
            }

            if (va[1] == "0")
            {
                MyInfo.Instance.chatEnable = false;
            }
            if (va[1] == "1")
            {
                MyInfo.Instance.chatEnable = true;
            }
            if (va[2] == "0")
            {
                MyInfo.Instance.giftChageEnable = false;
            }
            if (va[2] == "1")
            {
                MyInfo.Instance.giftChageEnable = true;
            }

            if (va[3] != "0")
            {
                MyInfo.Instance.noticeMsg = va[3];
            }

            if (va[4] == "1")
            {
                ClientSession.Instance.SetError(1);
            }

            if (va[5].Length > 4)
            {
                Debug.Log(www.text);
                // Awaited, so callReelData is set before stopTheReel is updated.
                yield return StartCoroutine(IReadCallSpinData(va[5]));
            }
            statusError = 0;
            if (va[6] == "1")
            {
                stopTheReel = true;
            }
            else
            {
                stopTheReel = false;
            }
        }
        else
        {
            statusError++;
            if (statusError >= 10)
            {
                ClientSession.Instance.SetError((int)RCode.ConnectError);
            }

            string errorUrl = string.Format("{0}?func={1}&str={2}", WWWLocated.Instance.errorLog, "Status", www.error);

            www = new WWW(errorUrl);
            yield return www;
        }
    }

    /// <summary>
    /// Holds field 6 of the last successful Status reply.
    /// </summary>
    public bool stopTheReel = false;

}
