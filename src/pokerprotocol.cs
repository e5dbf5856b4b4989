// pokerprotocol.cs

public class S_PT_CONNECTED_ERROR
{
    public short errorcode;
}

/// <summary>
/// The passkey is a 16-bit short, so it ranges from -32768 to 32767. The ip string stays null until
/// it is assigned, so any code that reads it must set it first.
/// </summary>
public class S_PT_START_PACKET
{
    public short passkey;
    public string ip;
};

// db 문의/대답
public class S_PT_DB_QUERY
{
    /// <summary>
    /// READ is a single byte (0 to 255) and SENDTO is a 16-bit short. In a new instance NAME and
    /// QUERY are null and TEMP1 and TEMP2 are 0.0 until assigned.
    /// </summary>
    public byte READ;
    public short SENDTO;
    public string NAME;
    public string QUERY;
    public double TEMP1;
    public double TEMP2;
};

/// <summary>
/// Keeps the READ, SENDTO and QUERY fields of S_PT_DB_QUERY but drops NAME and the two doubles.
/// S_PT_DB_QUERY3 declares the identical three fields in the same order, so the two classes differ
/// only by type.
/// </summary>
public class S_PT_DB_QUERY2
{
    public byte READ;
    public short SENDTO;
    public string QUERY;
};

public class S_PT_DB_QUERY3
{
    public byte READ;
    public short SENDTO;
    public string QUERY;
};

/// <summary>
/// Gathers one user's record: identity and bank strings, two money amounts as double, several
/// 16-bit counters, and distributor as the only 32-bit int.
/// </summary>
public class S_PT_QUERY_USER_RESULT
{
    public string userid;
    public string username;
    /// <summary>
    /// Money here and in the other classes is a double. Amounts above 2^53 can no longer hold every
    /// whole unit exactly, and fractional values can round when they are added.
    /// </summary>
    public double money;
    public double save;
    public short avata;
    public short reward;
    /// <summary>
    /// win, lose and cwin are shorts, so each count tops out at 32767. Adding 1 to 32767 in
    /// unchecked arithmetic gives -32768.
    /// </summary>
    public short win;
    public short lose;
    public short cwin;
    public short money_channel;
    public int distributor;
    public string bankmaster;
    public string bank_account;
    public string bank_name;
    public short degree;
};

// 승패/승연승을 계산
public class S_PT_USER_WIN_RESULT
{
    /// <summary>
    /// Repeats the win, lose and cwin shorts of S_PT_QUERY_USER_RESULT with the same type and adds
    /// money and smoney. The same money and smoney pair also appears alone in
    /// S_PT_CHANGE_MONEY_NOTIFY.
    /// </summary>
    public short win;
    public short lose;
    public short cwin;
    public double money;
    public double smoney;
};

public class S_PT_HEARTBEAT_ON_OFF
{
    public short on;
};


public class S_PT_ROOM_QUERY_INFO_ALL
{
    public short roomnum;
};

public class S_PT_ROOM_QUERY_INFO_PAGE
{
    public short currentpage;
    public short pagecount;
};

public class S_PT_ROOM_QUERY_INFO
{
    public short roomnum;
};

public class S_PT_ROOM_CREATE_DONE
{
    public short roomnum;
};

/// <summary>
/// The eight userdist fields are separate 32-bit members, not an array. Code that walks over them
/// has to name each of userdist1 through userdist8.
/// </summary>
public class S_PT_ROOM_QUERY_INFO_RESULT
{
    public short roomnum;
    public string title;
    public short usercount;
    public short bcount;
    public string pass;
    public short div;
    public short choice;
    public short half;
    public int userdist1;
    public int userdist2;
    public int userdist3;
    public int userdist4;
    public int userdist5;
    public int userdist6;
    public int userdist7;
    public int userdist8;
    public short gametype;
    public short flag;
    public short reserved;
    public short free;
};

public class S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE
{
    public short count;
    /// <summary>
    /// The buffer is allocated at 2000 bytes when the object is built, so each instance carries it
    /// even when count is 0. Whatever packs entries into data must keep all count entries inside
    /// those 2000 bytes. The same count-plus-2000-byte pattern appears in the user list pack, the
    /// money change log, the board data and the game logs pack.
    /// </summary>
    public byte [] data = new byte[2000];
};

public class S_PT_ROOM_QUERY_CREATE
{
    public short roomnum;
    public string title;
    public string pass;
    public short div;
    public short choice;
    public short half;
    public short gametype;
    public short reserved;
    public short free;
};
/// <summary>
/// Declares the same nine fields as S_PT_ROOM_QUERY_CREATE, but with gametype moved to the front.
/// Any serializer that follows declaration order will therefore lay the two out differently.
/// </summary>
public class S_PT_ROOM_QUERY_CREATE_TYPE
{
    public short gametype;
    public short roomnum;
    public string title;
    public string pass;
    public short div;
    public short choice;
    public short half;
    public short reserved;
    public short free;
};
/// <summary>
/// Declares ten shorts, in the same names and order as S_PT_ROOM_QUERY_JOIN_RESULT. A change to one
/// layout should be checked against the other.
/// </summary>
public class S_PT_ROOM_CREATE_RESULT
{
    public short slot;
    public short roomnum;
    public short errorcode;
    public short div;
    public short choice;
    public short half;
    public short channel;
    public short gametype;
    public short reserved;
    public short free;
};
public class S_PT_ROOM_QUERY_JOIN_ENABLE
{
    public short roomnum;
};
public class S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT
{
    public short enable;
};

public class S_PT_ROOM_QUERY_JOIN
{
    public short roomnum;
};

public class S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE
{
    public short roomnum;
};

public class S_PT_ROOM_QUERY_JOIN_BEHOLDER
{
    public short roomnum;
};

public class S_PT_EVENT_NOTIFY
{
    public short eventnum;
    public short slot;
};

public class S_PT_EVENT_DETAIL_NOTIFY
{
    public short eventnum;
    public short slot;
    public short num;
    public short flag;
};

public class S_PT_ROOM_QUERY_JOIN_RESULT
{
    public short slot;
    public short roomnum;
    public short errorcode;
    public short div;
    public short choice;
    public short half;
    public short channel;
    public short gametype;
    public short reserved;
    public short free;
};

public class S_PT_CONNECTED_USERLIST_REQUEST
{
    public short page;
    public short roomnum;
};

public class S_PT_CONNECTED_USERLIST_ALL_REQUEST
{
    public short roomnum;
};

public class S_PT_CONNECTED_USERLIST_RESULT_PACK
{
    public short count;
    public byte [] data = new byte[2000];
};

/// <summary>
/// Holds seven name and money pairs as fourteen separate fields. Any pair left unassigned keeps a
/// null name and a money of 0.0.
/// </summary>
public class S_PT_CONNECTED_USERLIST_RESULT
{
    public string name1;
    public double money1;
    public string name2;
    public double money2;
    public string name3;
    public double money3;
    public string name4;
    public double money4;
    public string name5;
    public double money5;
    public string name6;
    public double money6;
    public string name7;
    public double money7;
};

public class S_PT_ROOM_QUERY_OUT
{
    public short roomnum;
};

public class S_PT_PLAYER_QUERY_INFO
{
    public short roomnum;
};

public class S_PT_PLAYER_QUERY_INFO_RESULT
{
    public string name;
    public short slot;
    public short abata;
    public double money;
    public short ready;
    public short attrib;
};

/// <summary>
/// Matches the first four fields of S_PT_PLAYER_QUERY_INFO_RESULT in the same order, without ready
/// and attrib.
/// </summary>
public class S_PT_PLAYER_ROOMIN_INFO_RESULT
{
    public string name;
    public short slot;
    public short abata;
    public double money;
};

public class S_PT_PLAYER_GAME_READY
{
    public short slot;
};

public class S_PT_PLAYER_GAME_READY_RESULT
{
    public short slot;
    public short ready;
};

/// <summary>
/// Like S_PT_USER_REMOVE_USERLIST, it pairs a name string with a roomnum short. This class adds
/// grade, sex and money.
/// </summary>
public class S_PT_CONNECTED_USERLIST_ONE_RESULT
{
    public string name;
    public short grade;
    public short sex;
    public short roomnum;
    public double money;
};

public class S_PT_USER_REMOVE_USERLIST
{
    public string name;
    public short roomnum;
};

public class S_PT_TABLE_MONEY_RESULT
{
    public double panmoney;
    public double roundmoney;
};

public class S_PT_PLAYER_MONEY_RESULT
{
    public short slot;
    public double money;
};

public class S_PT_CHIP_MONEY_RESULT
{
    public short slot;
    public double addmoney;
};

public class S_PT_JACKPOT_MONEY_RESULT
{
    public double money1;
    public double money2;
};

public class S_PT_JACKPOT_MONEY2_RESULT
{
    public double money;
};

public class S_PT_PREHALF_NOTIFY
{
    public short slot;
    public short result;
};

public class S_PT_GAME_START
{
    public short num;
};

public class S_PT_CARD_EVENT_RESULT
{
 	public short firstnum;
    public short code;
	public short div;
	public short eventnum;
    /// <summary>
    /// playerslot holds 5 bytes, while cardloc, attrib and cardnum hold 20 bytes each. Every
    /// element is limited to 0 to 255, and all start at 0 in a new instance.
    /// </summary>
    public byte [] playerslot = new byte[5];
    public byte [] cardloc = new byte[20];
    public byte [] attrib = new byte[20];
    public byte [] cardnum = new byte[20];
};

public class S_PT_CARD_EVENT_DONE_NOTIFY
{
    public short code;
};

public class S_PT_SEQUENCE_PLAYER_NOTIFY
{
    public short slot;
    public short what;
};

public class S_PT_RACEMENU_ACTIVE_START
{
    public short code;
};

/// <summary>
/// Declares eight byte flags: check, bbing, ttadang, quater, half, full, call and die. Six of them
/// have a matching double amount; check and die have no amount field.
/// </summary>
public class S_PT_RACEMENU_ACTIVE_RESULT
{
    public short slot;
	public byte 	check;
	public byte 	bbing;
	public byte 	ttadang;
	public byte 	quater;
	public byte   half;
	public byte  	full;
    public byte 	call;
	public byte   die;
	public double	bbing_money;
	public double	ttadang_money;
	public double	quater_money;
    public double	half_money;
	public double	full_money;
	public double	call_money;
};

public class S_PT_RACEMENU_DONE_NOTIFY
{
    public short slot;
    public short what;
    public double chip_money;
    /// <summary>
    /// allin is a short sent alongside chip_money, not a byte like the flags in
    /// S_PT_RACEMENU_ACTIVE_RESULT.
    /// </summary>
    public short	allin;
};

public class S_PT_MORNING_EVENT_START
{
    public short when;
};

public class S_PT_CHANGE_CARD_MENU_START
{
    public short code;
};

public class S_PT_CHANGE_CARD_MENU_ACTIVE
{
    public short slot;
};

public class S_PT_CHANGE_CARD_RESULT_NOTIFY
{
    public short slot;
    public short button;
    /// <summary>
    /// cardindex is a fixed 4-byte array. It has the same length as the cardnum arrays in
    /// S_PT_GAME_RESULT_PER_PLAYER and S_PT_CARD_NATIVE.
    /// </summary>
    public byte [] cardindex = new byte[4];
};

public class S_PT_PASS_CARD_RESULT
{
    public short slot;
};

public class S_PT_CHANGE_PASS_CARD_DONE
{
    public short flag;
};

public class S_PT_ROBOT_CARD_TRACE
{
    public short top;
    public short result;
    /// <summary>
    /// trace is a fixed 16-byte array, allocated with each instance and zero-filled until written.
    /// </summary>
    public byte [] trace = new byte[16];
};

// 개인별 족보 
public class S_PT_CARD_TRACE
{
    public short slot;
    public string str;
};

// 개인별 승패를 정산(족보,롱샵,승연승의 결과를 이용)
// 롱샵,승연승등의 이벤트금액을 계산
public class S_PT_GAME_RESULT_PER_PLAYER
{
	/// <summary>
	/// Several fields come in parallel pairs: golf with golfmoney, jackpot with jackpot_money, and
	/// jackpot2 with jackpot_money2. Each pair is a short beside a double.
	/// </summary>
	public short slot;
    public short win;
    public double money;
    public double earn_money;
    public string trace;
    public short die;
    public double event_money;
    public short golf;
    public double golfmoney;
    
    public short jackpot;
    public double jackpot_money;
    public short jackpot2;    
    public double jackpot_money2;

    /// <summary>
    /// The listed codes 1, 2 and 4 are distinct powers of two, so each one occupies its own bit.
    /// </summary>
    public short diewin;   // 재경기시...1:가족/2:광땡/4:땡
    public string trace2;
    public byte [] cardnum = new byte[4];
};

// 개인별 이벤트 금액결과 
public class S_PT_GAME_RESULT_EVENT
{
    public short slot;
    public short eventnum;
    public double money;
};

// 자의든 타의든 방에서 나간사람이 있을때
public class S_PT_DELETE_PLAYER
{
    public short slot;
};

// 오너가 강퇴했을때 모든 Player 에게 통보됨
// 오너가 직접 방에서 나갔을때 모든 Player 에게 통보됨
// 오너가 자신의 방을 파괴했을때 모든 Player 에게 통보됨
public class S_PT_EXIT_PLAYER_NOTIFY
{
    public short slot;
    public short exit;
};

public class S_PT_EXIT_PLAYER_RESULT
{
    public short slot;
};

// 한판이 끝나고 다시 Ready Player Menu 로 
public class S_PT_GAME_RESET
{
    public short code;
};

// 제자리로 원상복귀
public class S_PT_GAME_READY_REQUEST
{
    public short slot;
};

public class S_PT_GAME_TRACE_RESULT
{
    /// <summary>
    /// Declares five groups, each made of a 128-byte str, a 16-byte shape and a 16-byte num array.
    /// Each group takes 128 + 16 + 16 = 160 bytes, so a new instance allocates 5 × 160 = 800 bytes
    /// besides tot.
    /// </summary>
    public short tot;
    public byte [] str1 = new byte[128];
    public byte [] shape1 = new byte[16];
    public byte [] num1 = new byte[16];
    public byte [] str2 = new byte[128];
    public byte [] shape2 = new byte[16];
    public byte [] num2 = new byte[16];
    public byte [] str3 = new byte[128];
    public byte [] shape3 = new byte[16];
    public byte [] num3 = new byte[16];
    public byte [] str4 = new byte[128];
    public byte [] shape4 = new byte[16];
    public byte [] num4 = new byte[16];
    public byte [] str5 = new byte[128];
    public byte [] shape5 = new byte[16];
    public byte [] num5 = new byte[16];
};

public class S_PT_GAME_RESULT_VIEW
{
    public short slot;
};

public class S_PT_WINNER_VIEW
{
    public short slot;
};

public class S_PT_GAME_CHAT
{
    public string str;
    public short flag;
};

public class S_PT_GAME_CHAT2
{
    /// <summary>
    /// S_PT_GAME_CHAT2 and S_PT_GAME_CHAT_USER both carry who, str, flag, chanel and room. CHAT2
    /// adds sendnick and notice, and CHAT_USER adds p2pid.
    /// </summary>
    public string who;
    public string str;
    public short flag;
    public short chanel;
    public short room;
    public string sendnick;
    public short notice;
};

public class S_PT_GAME_CHATALL
{
    public string who;
    public string str;
    public short notice;
    public short flag;
    /// <summary>
    /// Here chanel is a 10-byte array, whereas S_PT_GAME_CHAT2 and S_PT_GAME_CHAT_USER store chanel
    /// as a single short.
    /// </summary>
    public byte [] chanel = new byte[10];
};

public class S_PT_GAME_CHAT_USER
{
    public string who;
    public string str;
    public short flag;
    public short chanel;
    public short room;
    public short p2pid;
};

public class S_PT_GAME_CHAT_P2PID
{
    /// <summary>
    /// Pairs a nickname with a p2pid short of the same type as the p2pid in S_PT_GAME_CHAT_USER.
    /// </summary>
    public string sendnick;
    public short p2pid;
};

public class S_PT_NOTICE_MSG
{
    public string str;
};

public class S_PT_CHANGE_MONEY_NOTIFY
{
    public double money;
    public double smoney;
};

public class S_PT_CARD_NATIVE
{
    public short slot;
    /// <summary>
    /// Like S_PT_GAME_RESULT_PER_PLAYER, it holds a slot, a trace string and a 4-byte cardnum
    /// array.
    /// </summary>
    public string trace;
    public byte [] cardnum = new byte[4];
}

public class S_PT_GAME_EXIT
{
    public short code;
};

// Money Change Log 관련
public class S_PT_MONEY_CHANGE_LOG
{
    public short count;
    public byte [] data = new byte[2000];
};

public class S_PT_MONEY_CHANGE_LOG_DATA
{
    /// <summary>
    /// date is kept as a string rather than a date type, so any ordering or comparison follows
    /// whatever text format fills it.
    /// </summary>
    public string date;
    public double money;
    public short status;
};

public class S_PT_BOARD_DATA
{
    public short count;
    public short div;
    public byte [] data = new byte[2000];
};

public class S_PT_BOARD_ONE_DATA
{
    /// <summary>
    /// number is a 32-bit int, unlike the short identifiers used by most other classes here.
    /// </summary>
    public int number;
    public string id;
    public string str;
    public string date;
};

public class S_PT_LOBBY_EXIT
{
    /// <summary>
    /// username is a fixed 32-byte buffer instead of a string. A name has to be encoded to bytes
    /// and fit in 32, and unused bytes stay 0.
    /// </summary>
    public byte [] username = new byte[32];
};

public class S_PT_SELECT_CHEAT_CARD
{
    public short flag;
    public short playernum;
    public short cardnum;
};

public class S_PT_START_OUT_CARD
{
    public short flag;
    /// <summary>
    /// The four values are separate shorts, c1 through c4, rather than an array.
    /// </summary>
    public short c1;
    public short c2;
    public short c3;
    public short c4;
};

public class S_PT_GAME_LOG
{
    public short page;
    public string str;
};

public class S_PT_JACKPOT_EVENT_START
{
    public short roomnum;
    public short eventnum;
    public short flag;
    /// <summary>
    /// Like S_PT_GAME_PAN_EVENT_RESULT, it pairs an eventnum and a flag with a double money amount.
    /// </summary>
    public double money;
};

        public class S_PT_GAME_PAN_EVENT_RESULT
        {
                public short slot;
                public short eventnum;
                public short flag;
                public double money;
        };

        public class S_PT_MAKE_GHOST_ROOM
        {
                public short num;
                public short flag;
                public short data;
        };

        public class S_PT_JOIN_GHOST_ROOM
        {
                public short roomnum;
                public short flag;
        };

        public class S_PT_USER_BLACK_LIST
        {
                /// <summary>
                /// An explicit empty constructor behaves like the implicit default: it leaves the
                /// string null and the short 0. The later classes with empty constructors behave
                /// the same way.
                /// </summary>
                public S_PT_USER_BLACK_LIST(){}
                public string name;
                public short flag;
        };

        public class S_PT_GAME_LOGS_PACK
        {
                public short count;
                /// <summary>
                /// Follows the same count plus fixed 2000-byte buffer pattern as the other pack
                /// classes. The entries placed in data must fit within those 2000 bytes.
                /// </summary>
                public byte[] data=new byte[2000];
        };

        public class S_PT_ONE_GAME_LOG_HEADER
        {
                public double before_money;
                public double after_money;
                public string trace;
                public string game_id;
                public string game_time;
                /// <summary>
                /// game_type is a single byte (0 to 255), unlike the short gametype fields in the
                /// room and recovery classes.
                /// </summary>
                public byte game_type;
        };

        public class S_PT_REQUEST_GAME_LOG
        {
                public S_PT_REQUEST_GAME_LOG(){}
                public string game_id;
                public short flag;
        };

        public class S_PT_SHORT_NEWS_REQUEST
        {
                public S_PT_SHORT_NEWS_REQUEST(){}
                public short flag;
        };

        public class S_PT_SHORT_NEWS
        {
                public S_PT_SHORT_NEWS(){}
                public short flag;
                public string str;
        };

        public class S_PT_COMMAND
        {
                public S_PT_COMMAND(){}
                public short flag;
                public string command;
        };

        public class S_PT_GAME_RECOVERY_RATIO
        {
                public S_PT_GAME_RECOVERY_RATIO(){}
                /// <summary>
                /// All four fields are shorts, so ratio, like the others, ranges from -32768 to
                /// 32767 and starts at 0.
                /// </summary>
                public short type;
                public short gametype;
                public short ratio;
                public short flag;
        };

        public class S_PT_ROOM_IN_USER
        {
                public S_PT_ROOM_IN_USER() {}
                public short chan;
                public short roomnum;
                public string userid;
                public string usernick;
                public short flag;
        };

        public class S_PT_EVENT_MSG
        {
                public S_PT_EVENT_MSG() {}
                public string msg;
                public short flag;
        };

        public class S_PT_USER_LOGIN
        {
                public S_PT_USER_LOGIN() {}
                public string userid;
                public string usernick;
                public short flag;
        };

        public class S_PT_USER_OUT
        {
                public S_PT_USER_OUT() {}
                public short flag;
        };

        public class S_PT_CHANNEL_INFO
        {
                public S_PT_CHANNEL_INFO() {}
                /// <summary>
                /// chanel and roomnum appear together here and in S_PT_ROOM_IN_ENABLE and
                /// S_PT_GAME_CONNECTED_USER. S_PT_ROOM_IN_USER uses chan for the same pairing.
                /// </summary>
                public short chanel;
                public short roomnum;
                public short reserve;
        };

        public class S_PT_ROOM_IN_ENABLE
        {
                public S_PT_ROOM_IN_ENABLE() {}
                public short chanel;
                public short roomnum;
                /// <summary>
                /// result is a short, like the enable field of S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT.
                /// </summary>
                public short result;
        };

        public class S_PT_GAME_CONNECTED_USER
        {
                public S_PT_GAME_CONNECTED_USER() {}
                public short chanel;
                public short roomnum;
                public string usernick;
                public short flag;
        };
