/*
 * Builds outgoing message bodies through static methods, one per packet kind, all filling the same
 * NStream. Each method calls Reset on that stream and writes its arguments in parameter order
 * (CREATE_TYPE moves gametype to the front), using the NStream write call that matches each
 * argument's C# type. Strings and byte arrays are written with an explicit length argument, so
 * these calls alone fix each body's layout, which must match whatever parses it. Every method
 * returns the shared stream itself, so a result stays valid only until the next call to any method
 * here.
 */
using UnityEngine;


public class WritePackets
{
	/// <summary>
	/// Created once by the static initializer and reused by every writer. Reset at the top of each
	/// method discards the previous body, so a caller still holding an earlier result sees it
	/// replaced.
	/// </summary>
	static private NStream stream = new NStream ();
	/// <summary>
	/// Simplest shape: Reset, then one Int16. Many writers below (room numbers, slots, codes,
	/// flags) repeat this one-field pattern, and their bodies are identical for equal values.
	/// </summary>
	static	public NStream	WRITE_PT_CONNECTED_ERROR ( short	 errorcode	 )
	{
		stream.Reset ();
		stream.WriteInt16 ( errorcode );
		return	stream;
	}
	/// <summary>
	/// The Int16 passkey goes first, then ip with length argument 16. Swapping these two writes
	/// would change the layout the receiver reads.
	/// </summary>
	static	public NStream	WRITE_PT_START_PACKET ( short	 passkey	, string ip)
	{
		stream.Reset ();
		stream.WriteInt16 ( passkey );
		stream.WriteString ( ip, 16 );
		return	stream;
	}
	/// <summary>
	/// Field order is READ byte, SENDTO, NAME (length 64), QUERY (length 256), then the two
	/// doubles. QUERY2 and QUERY3 below drop NAME and both doubles.
	/// </summary>
	static	public NStream	WRITE_PT_DB_QUERY ( byte READ	, short 	 SENDTO	 , string NAME	,  string QUERY	, double TEMP1	, double TEMP2 )
	{
		stream.Reset ();
		stream.WriteByte ( READ );
		stream.WriteInt16 ( SENDTO );
		stream.WriteString ( NAME, 64 );
		stream.WriteString ( QUERY, 256 );
		stream.WriteDouble ( TEMP1 );
		stream.WriteDouble ( TEMP2 );
		return	stream;
	}
	static	public NStream	WRITE_PT_DB_QUERY2 ( byte READ	, short 	 SENDTO, string QUERY )
	{
		stream.Reset ();
		stream.WriteByte ( READ );
		stream.WriteInt16 ( SENDTO );
		// 3060 is the largest length passed anywhere in this class. The packed payloads and the
		// game log text use 2000.
		stream.WriteString ( QUERY, 3060 );
		return	stream;
	}
	static	public NStream	WRITE_PT_DB_QUERY3 ( byte READ	, short 	 SENDTO	, string QUERY )
	{
		stream.Reset ();
		stream.WriteByte ( READ );
		stream.WriteInt16 ( SENDTO );
		// Apart from its name, QUERY3 differs from QUERY2 only in the QUERY length, 512 instead of
		// 3060, so the same query text may fit one and not the other.
		stream.WriteString ( QUERY, 512 );
		return	stream;
	}
	/// <summary>
	/// User record: userid and username (length 20 each), money and save doubles, six Int16
	/// counters, distributor as the only Int32, three bank strings of length 20, and degree last.
	/// The five string length arguments sum to 5 × 20 = 100.
	/// </summary>
	static	public NStream	WRITE_PT_QUERY_USER_RESULT ( string userid	, string username	, double money	, double save	, short avata	, short reward	, short win	, short lose	, short cwin	, short money_channel	, int distributor	, string bankmaster	, string bank_account	, string bank_name	, short degree )
	{
		stream.Reset ();
		stream.WriteString ( userid, 20 );
		stream.WriteString ( username, 20 );
		stream.WriteDouble ( money );
		stream.WriteDouble ( save );
		stream.WriteInt16 ( avata );
		stream.WriteInt16 ( reward );
		stream.WriteInt16 ( win );
		stream.WriteInt16 ( lose );
		stream.WriteInt16 ( cwin );
		stream.WriteInt16 ( money_channel );
		stream.WriteInt32 ( distributor );
		stream.WriteString ( bankmaster, 20 );
		stream.WriteString ( bank_account, 20 );
		stream.WriteString ( bank_name, 20 );
		stream.WriteInt16 ( degree );
		return	stream;
	}
	/// <summary>
	/// Three Int16 counters, then money and smoney as doubles. WRITE_PT_CHANGE_MONEY_NOTIFY writes
	/// the same two doubles with no counters before them.
	/// </summary>
	static	public NStream	WRITE_PT_USER_WIN_RESULT ( short win	, short lose	, short cwin	, double money	, double smoney )
	{
		stream.Reset ();
		stream.WriteInt16 ( win );
		stream.WriteInt16 ( lose );
		stream.WriteInt16 ( cwin );
		stream.WriteDouble ( money );
		stream.WriteDouble ( smoney );
		return	stream;
	}
	static	public NStream	WRITE_PT_HEARTBEAT_ON_OFF ( short on )
	{
		stream.Reset ();
		stream.WriteInt16 ( on );
		return	stream;
	}
	/// <summary>
	/// Writes only roomnum, as do QUERY_INFO, CREATE_DONE and the join writers. For the same room
	/// number their bodies are byte-for-byte equal, so nothing in the body tells them apart.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_INFO_ALL ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// currentpage is written before pagecount. Callers must pass them in that order, because both
	/// are short and a swap compiles without error.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_INFO_PAGE ( short 	 currentpage	,short pagecount )
	{
		stream.Reset ();
		stream.WriteInt16 ( currentpage );
		stream.WriteInt16 ( pagecount );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_INFO ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_CREATE_DONE ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// Room info record: roomnum, title (32), usercount, bcount, pass (10), div, choice, half, then
	/// eight Int32 userdist values in order 1 to 8, then gametype, flag, reserved and free. Most
	/// neighbouring parameters share a type, so only the positional order guards against a swapped
	/// argument.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_INFO_RESULT ( short 	 roomnum	, string title	, short usercount	, short bcount	, string pass	, short div	,  short choice	, short half	, int userdist1	, int userdist2	, int userdist3 	, int userdist4	, int userdist5	, int userdist6 	, int userdist7	, int userdist8	, short gametype	, short flag, short reserved	, short free )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		stream.WriteString ( title, 32 );
		stream.WriteInt16 ( usercount );
		stream.WriteInt16 ( bcount );
		stream.WriteString ( pass, 10 );
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( choice );
		stream.WriteInt16 ( half );
		stream.WriteInt32 ( userdist1 );
		stream.WriteInt32 ( userdist2 );
		stream.WriteInt32 ( userdist3 );
		stream.WriteInt32 ( userdist4 );
		stream.WriteInt32 ( userdist5 );
		stream.WriteInt32 ( userdist6 );
		stream.WriteInt32 ( userdist7 );
		stream.WriteInt32 ( userdist8 );
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( reserved );
		stream.WriteInt16 ( free );
		return	stream;
	}
	/// <summary>
	/// Count plus a byte payload written with length argument 2000. The user-list, money-log and
	/// game-logs packs use the same shape. If data is built from records returned by other methods
	/// here, their bytes must be copied out first, because this call resets the shared stream they
	/// live in.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_INFO_RESULT_PACKAGE ( short 	 count	, byte[] data )
	{
		stream.Reset ();
		stream.WriteInt16 ( count );
		stream.WriteBytes ( data, 2000 );
		return	stream;
	}
	/// <summary>
	/// Create request: roomnum, title (32), pass (10), then six Int16 values ending in free. The
	/// CREATE_TYPE variant below writes the same fields but puts gametype first, before roomnum,
	/// instead of after half.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_CREATE ( short 	 roomnum	, string title	, string 	 pass	,  short div	,  short choice	, short half	, short gametype	, short reserved	, short free )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		stream.WriteString ( title, 32 );
		stream.WriteString ( pass, 10 );
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( choice );
		stream.WriteInt16 ( half );
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( reserved );
		stream.WriteInt16 ( free );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_CREATE_TYPE ( short 	 gametype	, short 	 roomnum	, string title	, string 	 pass	,  short div	,  short choice	, short half	, short reserved	, short free )
	{
		stream.Reset ();
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( roomnum );
		stream.WriteString ( title, 32 );
		stream.WriteString ( pass, 10 );
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( choice );
		stream.WriteInt16 ( half );
		stream.WriteInt16 ( reserved );
		stream.WriteInt16 ( free );
		return	stream;
	}
	/// <summary>
	/// Ten Int16 fields in the order slot, roomnum, errorcode, div, choice, half, channel,
	/// gametype, reserved, free. WRITE_PT_ROOM_QUERY_JOIN_RESULT writes exactly the same sequence,
	/// so a create result and a join result share one layout.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_CREATE_RESULT ( short	 slot	,  short 	 roomnum	,  short	 errorcode	,  short div	,  short choice	, short	 half	, short 	 channel	, short gametype	, short reserved	, short free)
	{
		stream.Reset ();
		stream.WriteInt16   ( slot );
		stream.WriteInt16 ( roomnum);
		stream.WriteInt16 ( errorcode);
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( choice );
		stream.WriteInt16 ( half );
		stream.WriteInt16 ( channel );
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( reserved );
		stream.WriteInt16 ( free );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN_ENABLE ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// Carries only the enable value, with no room number, so the answer must be matched to its
	/// request by context outside the body.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN_ENABLE_RESULT ( short enable )
	{
		stream.Reset ();
		stream.WriteInt16 ( enable );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// The beholder enable and beholder join writers below both carry only roomnum, like the plain
	/// join writers.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE ( short roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN_BEHOLDER ( short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// eventnum, then slot. The DETAIL variant below adds num and flag after these two, keeping the
	/// same prefix.
	/// </summary>
	static	public NStream	WRITE_PT_EVENT_NOTIFY ( short eventnum	,  short slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( eventnum );
		stream.WriteInt16 ( slot );
		return	stream;
	}
	static	public NStream	WRITE_PT_EVENT_DETAIL_NOTIFY ( short	 eventnum	,  short 	 slot	,  short num	, short flag )
	{
		stream.Reset ();
		stream.WriteInt16 ( eventnum );
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( num );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_JOIN_RESULT ( short	 slot	,  short 	 roomnum	,  short	 errorcode	,  short div	,  short choice	, short	 half	, short 	 channel	, short gametype	, short reserved	, short free)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( roomnum );
		stream.WriteInt16 ( errorcode );
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( choice );
		stream.WriteInt16 ( half );
		stream.WriteInt16 ( channel );
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( reserved );
		stream.WriteInt16 ( free );
		return	stream;
	}
	/// <summary>
	/// page is written before roomnum. The ALL_REQUEST variant below omits page and writes roomnum
	/// alone.
	/// </summary>
	static	public NStream	WRITE_PT_CONNECTED_USERLIST_REQUEST ( short	 page	, short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( page );
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_CONNECTED_USERLIST_ALL_REQUEST ( 	short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_CONNECTED_USERLIST_RESULT_PACK ( short	 count	, byte[] data )
	{
		stream.Reset ();
		stream.WriteInt16 ( count );
		stream.WriteBytes ( data, 2000 );
		return	stream;
	}
	/// <summary>
	/// Seven fixed name/money pairs, interleaved rather than all names first. Each name has length
	/// 20. A list with fewer than seven entries still has to supply all fourteen arguments.
	/// </summary>
	static	public NStream	WRITE_PT_CONNECTED_USERLIST_RESULT ( string name1	, double money1	, string name2	, double money2	, string name3	, double money3	, string name4	, double money4	, string name5	, double money5	, string name6	, double money6	, string name7	, double money7)
	{
		stream.Reset ();
		stream.WriteString ( name1, 20 );
		stream.WriteDouble ( money1 );
		stream.WriteString ( name2, 20 );
		stream.WriteDouble ( money2 );
		stream.WriteString ( name3, 20 );
		stream.WriteDouble ( money3 );
		stream.WriteString ( name4, 20 );
		stream.WriteDouble ( money4 );
		stream.WriteString ( name5, 20 );
		stream.WriteDouble ( money5 );
		stream.WriteString ( name6, 20 );
		stream.WriteDouble ( money6 );
		stream.WriteString ( name7, 20 );
		stream.WriteDouble ( money7 );
		return	stream;
	}
	static	public NStream	WRITE_PT_ROOM_QUERY_OUT ( 	short 	 roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_PLAYER_QUERY_INFO ( short roomnum )
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// name uses length 32 here, not the 20 used by the user-list writers. The ROOMIN variant below
	/// writes the same first four fields and stops before ready and attrib.
	/// </summary>
	static	public NStream	WRITE_PT_PLAYER_QUERY_INFO_RESULT ( string name	,  short 	 slot	,  short 	 abata	, double money	, short ready	, short attrib)
	{
		stream.Reset ();
		stream.WriteString ( name, 32 );
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( abata );
		stream.WriteDouble ( money );
		stream.WriteInt16 ( ready );
		stream.WriteInt16 ( attrib );
		return	stream;
	}
	static	public NStream	WRITE_PT_PLAYER_ROOMIN_INFO_RESULT ( string name	,  short 	 slot	,  short 	 abata	, double money	)
	{
		stream.Reset ();
		stream.WriteString ( name, 32 );
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( abata );
		stream.WriteDouble ( money );
		return	stream;
	}
	static	public NStream	WRITE_PT_PLAYER_GAME_READY ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// slot then ready, both Int16. The request above it sends only the slot.
	/// </summary>
	static	public NStream	WRITE_PT_PLAYER_GAME_READY_RESULT ( short 	 slot	, short 	 ready )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( ready );
		return	stream;
	}
	/// <summary>
	/// Single user-list entry: name (20), then grade, sex and roomnum as Int16, with money as a
	/// trailing double.
	/// </summary>
	static	public NStream	WRITE_PT_CONNECTED_USERLIST_ONE_RESULT ( string name	,  short 	 grade	, short 	 sex	, short roomnum	, double money)
	{
		stream.Reset ();
		stream.WriteString ( name, 20 );
		stream.WriteInt16 ( grade );
		stream.WriteInt16 ( sex );
		stream.WriteInt16 ( roomnum );
		stream.WriteDouble ( money );
		return	stream;
	}
	/// <summary>
	/// name (20) then roomnum. The name uses the same length as in the one-result record, so
	/// removal can refer to a name written there.
	/// </summary>
	static	public NStream	WRITE_PT_USER_REMOVE_USERLIST ( string name	, short roomnum )
	{
		stream.Reset ();
		stream.WriteString ( name, 20 );
		stream.WriteInt16 ( roomnum );
		return	stream;
	}
	/// <summary>
	/// Two doubles, panmoney then roundmoney. The jackpot result below has the same two-double
	/// shape.
	/// </summary>
	static	public NStream	WRITE_PT_TABLE_MONEY_RESULT ( double panmoney	, double roundmoney )
	{
		stream.Reset ();
		stream.WriteDouble ( panmoney );
		stream.WriteDouble ( roundmoney );
		return	stream;
	}
	static	public NStream	WRITE_PT_PLAYER_MONEY_RESULT ( short slot	, double money)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteDouble ( money );
		return	stream;
	}
	/// <summary>
	/// Same layout as the player money result above, slot then a double, so only the packet kind
	/// distinguishes a total from an added amount.
	/// </summary>
	static	public NStream	WRITE_PT_CHIP_MONEY_RESULT ( short slot	, double addmoney)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteDouble ( addmoney );
		return	stream;
	}
	static	public NStream	WRITE_PT_JACKPOT_MONEY_RESULT ( double money1	, double money2 )
	{
		stream.Reset ();
		stream.WriteDouble ( money1 );
		stream.WriteDouble ( money2 );
		return	stream;
	}
	/// <summary>
	/// A single double. Compare the two-double jackpot result just above.
	/// </summary>
	static	public NStream	WRITE_PT_JACKPOT_MONEY2_RESULT ( double money )
	{
		stream.Reset ();
		stream.WriteDouble ( money );
		return	stream;
	}
	/// <summary>
	/// slot, then result.
	/// </summary>
	static	public NStream	WRITE_PT_PREHALF_NOTIFY ( short	 slot	, short result)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( result );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_START ( short	 num )
	{
		stream.Reset ();
		stream.WriteInt16 ( num );
		return	stream;
	}
	/// <summary>
	/// firstnum, then four byte arrays with lengths 5, 20, 20 and 20 (65 in total), then code, div
	/// and eventnum as Int16.
	/// </summary>
	static	public NStream	WRITE_PT_CARD_EVENT_RESULT ( 	short firstnum	, byte[] playerslot	, byte[] cardloc	, byte[] attrib	, byte[] cardnum	, short code	, short div	, short eventnum)
	{
		stream.Reset ();
		stream.WriteInt16 ( firstnum );
		stream.WriteBytes ( playerslot, 5 );
		stream.WriteBytes ( cardloc, 20 );
		stream.WriteBytes ( attrib, 20 );
		stream.WriteBytes ( cardnum, 20 );
		stream.WriteInt16 ( code );
		stream.WriteInt16 ( div );
		stream.WriteInt16 ( eventnum );
		return	stream;
	}
	static	public NStream	WRITE_PT_CARD_EVENT_DONE_NOTIFY ( short 	 code )
	{
		stream.Reset ();
		stream.WriteInt16 ( code );
		return	stream;
	}
	/// <summary>
	/// slot then what, both Int16. The race menu done notify below starts with the same pair.
	/// </summary>
	static	public NStream	WRITE_PT_SEQUENCE_PLAYER_NOTIFY ( short slot	, short what)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( what );
		return	stream;
	}

	static	public NStream	WRITE_PT_RACEMENU_ACTIVE_START ( short 	 code )
	{
		stream.Reset ();
		stream.WriteInt16 ( code );
		return	stream;
	}
	/// <summary>
	/// slot, then eight byte flags (check, bbing, ttadang, quater, half, full, call, die), then six
	/// doubles for bbing through call. check and die get a flag but no amount, so eight flags pair
	/// with only six amounts.
	/// </summary>
	static	public NStream	WRITE_PT_RACEMENU_ACTIVE_RESULT ( short slot	, byte check	, byte bbing	, byte ttadang	, byte quater	, byte half	, byte full	, byte call	, byte die	, double bbing_money	, double ttadang_money	, double quater_money	, double half_money	, double full_money	, double call_money)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteByte ( check );
		stream.WriteByte ( bbing );
		stream.WriteByte ( ttadang );
		stream.WriteByte ( quater );
		stream.WriteByte ( half );
		stream.WriteByte ( full );
		stream.WriteByte ( call );
		stream.WriteByte ( die );
		stream.WriteDouble ( bbing_money );
		stream.WriteDouble ( ttadang_money );
		stream.WriteDouble ( quater_money );
		stream.WriteDouble ( half_money );
		stream.WriteDouble ( full_money );
		stream.WriteDouble ( call_money );
		return	stream;
	}
	/// <summary>
	/// chip_money sits between the Int16 pairs, so the layout is short, short, double, short.
	/// </summary>
	static	public NStream	WRITE_PT_RACEMENU_DONE_NOTIFY ( short slot	, short what	,   double chip_money	, short allin)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( what );
		stream.WriteDouble ( chip_money );
		stream.WriteInt16 ( allin );
		return	stream;
	}
	
	/// <summary>
	/// when, written as a single Int16.
	/// </summary>
	static	public NStream	WRITE_PT_MORNING_EVENT_START ( short when )
	{
		stream.Reset ();
		stream.WriteInt16 ( when );
		return	stream;
	}

	static	public NStream	WRITE_PT_CHANGE_CARD_MENU_START ( short 	 code )
	{
		stream.Reset ();
		stream.WriteInt16 ( code );
		return	stream;
	}
	static	public NStream	WRITE_PT_CHANGE_CARD_MENU_ACTIVE ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// slot, button, then cardindex with length 4.
	/// </summary>
	static	public NStream	WRITE_PT_CHANGE_CARD_RESULT_NOTIFY ( short slot	, short button	,  byte[] cardindex )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( button );
		stream.WriteBytes ( cardindex, 4 );
		return	stream;
	}
	static	public NStream	WRITE_PT_PASS_CARD_RESULT ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// One flag, ending the change/pass card exchange written by the writers above.
	/// </summary>
	static	public NStream	WRITE_PT_CHANGE_PASS_CARD_DONE ( short flag )
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// The trace byte array (16) comes first, ahead of the two Int16 values top and result.
	/// </summary>
	static	public NStream	WRITE_PT_ROBOT_CARD_TRACE ( byte[]  trace	, short top	,  short result )
	{
		stream.Reset ();
		stream.WriteBytes ( trace, 16 );
		stream.WriteInt16 ( top );
		stream.WriteInt16 ( result );
		return	stream;
	}		
	/// <summary>
	/// slot then str with length 32.
	/// </summary>
	static	public NStream	WRITE_PT_CARD_TRACE ( 	short slot	, string str )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteString ( str, 32 );
		return	stream;
	}
	/// <summary>
	/// Per-player result: slot, win, money, earn_money, trace (32), cardnum bytes (4), die,
	/// event_money, then three Int16/double pairs (golf, jackpot, jackpot2 with their money), then
	/// diewin and trace2 (32). Each flag is immediately followed by its amount.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_RESULT_PER_PLAYER ( short slot	, short 	 win	, double money	, double earn_money	, string trace	, byte[] cardnum	, short 	 die	, double event_money	, short golf	, double golfmoney	, short jackpot	, double jackpot_money	 , short jackpot2	, double jackpot_money2, short diewin	, string trace2 )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( win );
		stream.WriteDouble ( money );
		stream.WriteDouble ( earn_money );
		stream.WriteString ( trace, 32 );
		stream.WriteBytes ( cardnum, 4 );
		stream.WriteInt16 ( die );
		stream.WriteDouble ( event_money );
		stream.WriteInt16 ( golf );
		stream.WriteDouble ( golfmoney );
		stream.WriteInt16 ( jackpot );
		stream.WriteDouble ( jackpot_money );
		stream.WriteInt16 ( jackpot2 );
		stream.WriteDouble ( jackpot_money2 );
		stream.WriteInt16 ( diewin );
		stream.WriteString ( trace2, 32 );
		return	stream;
	}
	/// <summary>
	/// slot, eventnum, then the money double.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_RESULT_EVENT ( short slot	 , short eventnum	, double money)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( eventnum );
		stream.WriteDouble ( money );
		return	stream;
	}
	static	public NStream	WRITE_PT_DELETE_PLAYER ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// slot then exit. The exit result below carries slot alone.
	/// </summary>
	static	public NStream	WRITE_PT_EXIT_PLAYER_NOTIFY ( short slot	, short 	 exit )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( exit);
		return	stream;
	}
	static	public NStream	WRITE_PT_EXIT_PLAYER_RESULT ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// One code value, like the game exit writer further down.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_RESET ( 	short code )
	{
		stream.Reset ();
		stream.WriteInt16 ( code );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_READY_REQUEST ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// tot, then five groups of str (128), shape (16) and num (16). Each group's lengths sum to
	/// 160, so the five groups total 800.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_TRACE_RESULT ( short tot	, byte[] str1	, byte[] shape1	, byte[] num1	, byte[] str2	, byte[] shape2	, byte[] num2	, byte[] str3	, byte[] shape3	, byte[] num3	, byte[] str4	, byte[] shape4	, byte[] num4	, byte[] str5	, byte[] shape5	, byte[] num5 )
	{
		stream.Reset ();
		stream.WriteInt16 ( tot );
		stream.WriteBytes ( str1, 128 );
		stream.WriteBytes ( shape1, 16 );
		stream.WriteBytes ( num1, 16 );
		stream.WriteBytes ( str2, 128 );
		stream.WriteBytes ( shape2, 16 );
		stream.WriteBytes ( num2, 16 );
		stream.WriteBytes ( str3, 128 );
		stream.WriteBytes ( shape3, 16 );
		stream.WriteBytes ( num3, 16 );
		stream.WriteBytes ( str4, 128 );
		stream.WriteBytes ( shape4, 16 );
		stream.WriteBytes ( num4, 16 );
		stream.WriteBytes ( str5, 128 );
		stream.WriteBytes ( shape5, 16 );
		stream.WriteBytes ( num5, 16 );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_RESULT_VIEW ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	static	public NStream	WRITE_PT_WINNER_VIEW ( short 	 slot )
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		return	stream;
	}
	/// <summary>
	/// Chat text (128) then flag. The chat variants below put the sender name (32) before the same
	/// text length.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_CHAT ( string str	, short flag)
	{
		stream.Reset ();
		stream.WriteString ( str, 128 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// who (32), str (128), flag, chanel, room, sendnick (32), notice. A second string follows the
	/// three Int16 values, so the layout is not grouped by type.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_CHAT2 ( string who	, string str	, short flag	, short chanel	, short room	, string sendnick	, short notice )
	{
		stream.Reset ();
		stream.WriteString ( who, 32 );
		stream.WriteString ( str, 128 );
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( chanel );
		stream.WriteInt16 ( room );
		stream.WriteString ( sendnick, 32 );
		stream.WriteInt16 ( notice );
		return	stream;
	}
	/// <summary>
	/// chanel here is a byte array of length 10, not the single Int16 used by the other chat
	/// writers, and notice comes before flag.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_CHATALL ( string who	, string str	,  byte[] chanel	, short notice	, short 	 flag )
	{
		stream.Reset ();
		stream.WriteString ( who, 32 );
		stream.WriteString ( str, 128 );
		stream.WriteBytes ( chanel, 10 );
		stream.WriteInt16 ( notice );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// Same start as CHAT2 through room, but ends with p2pid instead of sendnick and notice.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_CHAT_USER ( string who	, string str	 , short flag	, short chanel	, short room	, short p2pid )
	{
		stream.Reset ();
		stream.WriteString ( who, 32 );
		stream.WriteString ( str, 128 );
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( chanel );
		stream.WriteInt16 ( room );
		stream.WriteInt16 ( p2pid );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_CHAT_P2PID ( string sendnick	,  short p2pid )
	{
		stream.Reset ();
		stream.WriteString ( sendnick, 32 );
		stream.WriteInt16 ( p2pid );
		return	stream;
	}
	/// <summary>
	/// A single string with length 256.
	/// </summary>
	static	public NStream	WRITE_PT_NOTICE_MSG ( string str )
	{
		stream.Reset ();
		stream.WriteString ( str, 256 );
		return	stream;
	}
	static	public NStream	WRITE_PT_CHANGE_MONEY_NOTIFY ( double money	, double smoney )
	{
		stream.Reset ();
		stream.WriteDouble ( money );
		stream.WriteDouble ( smoney );
		return	stream;
	}
	/// <summary>
	/// slot, cardnum (4), then trace with length 20, shorter than the 32 used by the other trace
	/// fields.
	/// </summary>
	static	public NStream	WRITE_PT_CARD_NATIVE ( short slot	, byte[] cardnum	, string trace)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteBytes ( cardnum, 4 );
		stream.WriteString ( trace, 20 );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_EXIT ( 	short code )
	{
		stream.Reset ();
		stream.WriteInt16 ( code );
		return	stream;
	}
	/// <summary>
	/// Same count-plus-2000 payload shape as the room and user-list packs.
	/// </summary>
	static	public NStream	WRITE_PT_MONEY_CHANGE_LOG ( 	short 	 count	,  byte[] data )
	{
		stream.Reset ();
		stream.WriteInt16 ( count );
		stream.WriteBytes ( data, 2000 );
		return	stream;
	}
	/// <summary>
	/// date (32), money, then status.
	/// </summary>
	static	public NStream	WRITE_PT_MONEY_CHANGE_LOG_DATA ( 	string date	, double money	, short status )
	{
		stream.Reset ();
		stream.WriteString ( date, 32 );
		stream.WriteDouble ( money );
		stream.WriteInt16 ( status );
		return	stream;
	}
	/// <summary>
	/// Unlike the other packs, a div Int16 sits between count and the 2000-length payload.
	/// </summary>
	static	public NStream	WRITE_PT_BOARD_DATA ( short count	,  short div	, byte[] data )
	{
		stream.Reset ();
		stream.WriteInt16 ( count );
		stream.WriteInt16 ( div );
		stream.WriteBytes ( data, 2000 );
		return	stream;
	}
	/// <summary>
	/// number is written as an Int32, then id (20), str (64) and date (32).
	/// </summary>
	static	public NStream	WRITE_PT_BOARD_ONE_DATA ( int number	, string id	, string str	, string date )
	{
		stream.Reset ();
		stream.WriteInt32 ( number );
		stream.WriteString ( id, 20 );
		stream.WriteString ( str, 64 );
		stream.WriteString ( date, 32 );
		return	stream;
	}
	/// <summary>
	/// username arrives as bytes and is written with WriteBytes (32), unlike the string user names
	/// elsewhere.
	/// </summary>
	static	public NStream	WRITE_PT_LOBBY_EXIT ( byte[] username)
	{
		stream.Reset ();
		stream.WriteBytes ( username, 32 );
		return	stream;
	}
	/// <summary>
	/// flag, playernum, then cardnum, all Int16.
	/// </summary>
	static	public NStream	WRITE_PT_SELECT_CHEAT_CARD ( short	 flag	, short	 playernum	, short cardnum)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( playernum );
		stream.WriteInt16 ( cardnum );
		return	stream;
	}
	/// <summary>
	/// flag followed by four card values c1 to c4, all Int16.
	/// </summary>
	static	public NStream	WRITE_PT_START_OUT_CARD ( short	 flag	, short	 c1	, short c2	, short c3	, short 	 c4)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( c1 );
		stream.WriteInt16 ( c2 );
		stream.WriteInt16 ( c3 );
		stream.WriteInt16 ( c4 );
		return	stream;
	}
	/// <summary>
	/// page, then str with length 2000.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_LOG ( short	 page	,  string str)
	{
		stream.Reset ();
		stream.WriteInt16 ( page );
		stream.WriteString ( str, 2000 );
		return	stream;
	}
	/// <summary>
	/// roomnum, eventnum and flag, then money. The pan event result below uses the same shape with
	/// slot in place of roomnum.
	/// </summary>
	static	public NStream	WRITE_PT_JACKPOT_EVENT_START ( short	 roomnum, short eventnum	, short flag	 , double money)
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		stream.WriteInt16 ( eventnum );
		stream.WriteInt16 ( flag );
		stream.WriteDouble ( money );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_PAN_EVENT_RESULT ( short slot	, short eventnum	, short flag	 , double money)
	{
		stream.Reset ();
		stream.WriteInt16 ( slot );
		stream.WriteInt16 ( eventnum );
		stream.WriteInt16 ( flag );
		stream.WriteDouble ( money );
		return	stream;
	}
	/// <summary>
	/// num, flag, then data, all Int16.
	/// </summary>
	static	public NStream	WRITE_PT_MAKE_GHOST_ROOM ( short	 num	, short flag	, short data)
	{
		stream.Reset ();
		stream.WriteInt16 ( num );
		stream.WriteInt16 ( flag );
		stream.WriteInt16 ( data );
		return	stream;
	}
	static	public NStream	WRITE_PT_JOIN_GHOST_ROOM ( short	 roomnum	, short flag)
	{
		stream.Reset ();
		stream.WriteInt16 ( roomnum );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// name (20) then flag.
	/// </summary>
	static	public NStream	WRITE_PT_USER_BLACK_LIST ( string name	, short flag)
	{
		stream.Reset ();
		stream.WriteString ( name, 20 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_GAME_LOGS_PACK ( short	 count	, byte[] data )
	{
		stream.Reset ();
		stream.WriteInt16 ( count );
		stream.WriteBytes ( data, 2000 );
		return	stream;
	}
	/// <summary>
	/// before_money and after_money, trace (32), game_id and game_time (30 each), then game_type as
	/// a single byte at the end.
	/// </summary>
	static	public NStream	WRITE_PT_ONE_GAME_LOG_HEADER ( double before_money	, double after_money	, string trace	, string game_id	, string game_time	, byte 	 game_type )
	{
		stream.Reset ();
		stream.WriteDouble ( before_money );
		stream.WriteDouble ( after_money );
		stream.WriteString ( trace, 32 );
		stream.WriteString ( game_id, 30 );
		stream.WriteString ( game_time, 30 );
		stream.WriteByte ( game_type );
		return	stream;
	}
	/// <summary>
	/// game_id uses length 30, the same as the log header, so an id taken from a header fits here.
	/// </summary>
	static	public NStream	WRITE_PT_REQUEST_GAME_LOG ( string game_id	, short flag )
	{
		stream.Reset ();
		stream.WriteString ( game_id, 30 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_SHORT_NEWS_REQUEST ( short	 flag)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_SHORT_NEWS ( short	 flag	, string str)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		stream.WriteString ( str, 128 );
		return	stream;
	}
	/// <summary>
	/// flag, then command with length 256.
	/// </summary>
	static	public NStream	WRITE_PT_COMMAND ( short	 flag	, string command)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		stream.WriteString ( command, 256 );
		return	stream;
	}
	/// <summary>
	/// type, gametype, ratio and flag, all Int16.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_RECOVERY_RATIO ( short type	, short 	 gametype	, short	 ratio	, short flag)
	{
		stream.Reset ();
		stream.WriteInt16 ( type );
		stream.WriteInt16 ( gametype );
		stream.WriteInt16 ( ratio );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// chan and roomnum, then userid and usernick (32 each), then flag. The login writer below
	/// keeps the last three fields without the two leading shorts.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_IN_USER ( short chan	, short roomnum	, string userid	, string usernick	, short 	 flag)
	{
		stream.Reset ();
		stream.WriteInt16 ( chan );
		stream.WriteInt16 ( roomnum );
		stream.WriteString ( userid, 32 );
		stream.WriteString ( usernick, 32 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_EVENT_MSG ( string msg  	, short flag )
	{
		stream.Reset ();
		stream.WriteString ( msg, 128 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_USER_LOGIN ( string userid	, string usernick	, short 	 flag)
	{
		stream.Reset ();
		stream.WriteString ( userid, 32 );
		stream.WriteString ( usernick, 32 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
	static	public NStream	WRITE_PT_USER_OUT ( short	 flag)
	{
		stream.Reset ();
		stream.WriteInt16 ( flag );
		return	stream;
	}
	/// <summary>
	/// chanel, roomnum, reserve.
	/// </summary>
	static	public NStream	WRITE_PT_CHANNEL_INFO ( short	 chanel	, short roomnum	, short reserve)
	{
		stream.Reset ();
		stream.WriteInt16 ( chanel );
		stream.WriteInt16 ( roomnum );
		stream.WriteInt16 ( reserve );
		return	stream;
	}
	/// <summary>
	/// chanel, roomnum, then result.
	/// </summary>
	static	public NStream	WRITE_PT_ROOM_IN_ENABLE ( short chanel	, short 	 roomnum	, short	 result)
	{
		stream.Reset ();
		stream.WriteInt16 ( chanel );
		stream.WriteInt16 ( roomnum );
		stream.WriteInt16 ( result );
		return	stream;
	}
	/// <summary>
	/// chanel and roomnum, then usernick (32) and flag, like WRITE_PT_ROOM_IN_USER without userid.
	/// </summary>
	static	public NStream	WRITE_PT_GAME_CONNECTED_USER ( short chanel	,  short 	 roomnum	, string usernick	, short	 flag )
	{
		stream.Reset ();
		stream.WriteInt16 ( chanel );
		stream.WriteInt16 ( roomnum );
		stream.WriteString ( usernick, 32 );
		stream.WriteInt16 ( flag );
		return	stream;
	}
}
