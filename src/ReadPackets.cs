/*
 * Turns raw byte arrays into typed packet objects, with one public method per packet type. Every
 * method follows the same pattern: it creates a fresh result object, resets the single static
 * NStream, binds the caller's array to it, and pulls fields through typed reads before returning
 * the object. No read takes an offset, so the order of the read calls is the wire layout itself.
 * Numbers come from ReadByte, ReadInt16, ReadInt32 and ReadDouble, while text and raw blocks come
 * from ReadString and ReadBytes with an explicit width for each field. Apart from that shared
 * stream, the methods keep no state, and they return whatever the reads produce.
 */
using UnityEngine;

public class ReadPackets {
	/// <summary>
	/// Being static, this one stream is shared by every ReadPackets instance and every method
	/// below. Each decode depends on finishing its reads before another call resets and rebinds it.
	/// </summary>
	private static NStream stream = new NStream();
	
	/// <summary>
	/// Reads a single Int16 errorcode. This is the smallest form of the template that the rest of
	/// the class repeats: new result, Reset, bind the array, ordered reads, return. A new packet
	/// type can be added by copying this shape and listing its reads in wire order.
	/// </summary>
	public S_PT_CONNECTED_ERROR READ_PT_CONNECTED_ERROR(byte[] packet) {
		S_PT_CONNECTED_ERROR _tmp_S_PT_CONNECTED_ERROR = new S_PT_CONNECTED_ERROR();	
		// Reset runs before the new array is assigned, in every method here. As a result, each
		// decode starts from the stream's reset state rather than from wherever the previous
		// decode stopped.
		stream.Reset();
		// From this point on, every read draws from the caller's array in sequence.
		stream.Packets = packet;
		
		// Because the read takes no offset, the stream's own position decides which bytes become
		// errorcode. In longer methods, moving one read line shifts every field that follows it.
		_tmp_S_PT_CONNECTED_ERROR.errorcode = stream.ReadInt16();
		
		return _tmp_S_PT_CONNECTED_ERROR;
	}
	
	/// <summary>
	/// Reads the Int16 passkey, then the ip string read with a width of 16.
	/// </summary>
	public S_PT_START_PACKET READ_PT_START_PACKET(byte[] packet) {
		S_PT_START_PACKET _tmp_S_PT_START_PACKET = new S_PT_START_PACKET();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_START_PACKET.passkey = stream.ReadInt16();
		// The out argument means ReadString must assign ip before control returns here. It also
		// means ip has to be a field and not a property, since C# does not allow a property to be
		// passed as out.
		stream.ReadString(out _tmp_S_PT_START_PACKET.ip, 16);
		
		return _tmp_S_PT_START_PACKET;
	}
	
	/// <summary>
	/// Reads READ as a single byte through ReadByte, then the Int16 SENDTO, two strings with widths
	/// 64 and 256, and finally two doubles.
	/// </summary>
	public S_PT_DB_QUERY READ_PT_DB_QUERY(byte[] packet) {
		S_PT_DB_QUERY _tmp_S_PT_DB_QUERY = new S_PT_DB_QUERY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_DB_QUERY.READ = stream.ReadByte();
		_tmp_S_PT_DB_QUERY.SENDTO = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_DB_QUERY.NAME, 64);
		stream.ReadString(out _tmp_S_PT_DB_QUERY.QUERY, 256);
		// TEMP1 and TEMP2 come after both strings. Where they land therefore depends on the widths
		// 64 and 256 passed above, and changing either width moves both doubles.
		_tmp_S_PT_DB_QUERY.TEMP1 = stream.ReadDouble();
		_tmp_S_PT_DB_QUERY.TEMP2 = stream.ReadDouble();
		
		return _tmp_S_PT_DB_QUERY;
	}
	
	/// <summary>
	/// Begins like READ_PT_DB_QUERY with a byte READ and an Int16 SENDTO, but then reads only one
	/// QUERY string, at width 3060. There are no NAME or TEMP fields.
	/// </summary>
	public S_PT_DB_QUERY2 READ_PT_DB_QUERY2(byte[] packet) {
		S_PT_DB_QUERY2 _tmp_S_PT_DB_QUERY2 = new S_PT_DB_QUERY2();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_DB_QUERY2.READ = stream.ReadByte();
		_tmp_S_PT_DB_QUERY2.SENDTO = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_DB_QUERY2.QUERY, 3060);
		
		return _tmp_S_PT_DB_QUERY2;
	}
	
	/// <summary>
	/// Uses the same byte-then-Int16 head as the other two DB query decoders, followed by QUERY at
	/// width 512. The three differ only after SENDTO. The caller chooses which one to use, since
	/// nothing here checks which layout the array holds.
	/// </summary>
	public S_PT_DB_QUERY3 READ_PT_DB_QUERY3(byte[] packet) {
		S_PT_DB_QUERY3 _tmp_S_PT_DB_QUERY3 = new S_PT_DB_QUERY3();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_DB_QUERY3.READ = stream.ReadByte();
		_tmp_S_PT_DB_QUERY3.SENDTO = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_DB_QUERY3.QUERY, 512);
		
		return _tmp_S_PT_DB_QUERY3;
	}
	
	/// <summary>
	/// Decodes fifteen fields in this order: two strings of width 20, two doubles, six Int16
	/// values, one Int32, three more strings of width 20, and a closing Int16.
	/// </summary>
	public S_PT_QUERY_USER_RESULT READ_PT_QUERY_USER_RESULT(byte[] packet) {
		S_PT_QUERY_USER_RESULT _tmp_S_PT_QUERY_USER_RESULT = new S_PT_QUERY_USER_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_QUERY_USER_RESULT.userid, 20);
		stream.ReadString(out _tmp_S_PT_QUERY_USER_RESULT.username, 20);
		_tmp_S_PT_QUERY_USER_RESULT.money = stream.ReadDouble();
		_tmp_S_PT_QUERY_USER_RESULT.save = stream.ReadDouble();
		_tmp_S_PT_QUERY_USER_RESULT.avata = stream.ReadInt16();
		_tmp_S_PT_QUERY_USER_RESULT.reward = stream.ReadInt16();
		_tmp_S_PT_QUERY_USER_RESULT.win = stream.ReadInt16();
		_tmp_S_PT_QUERY_USER_RESULT.lose = stream.ReadInt16();
		_tmp_S_PT_QUERY_USER_RESULT.cwin = stream.ReadInt16();
		_tmp_S_PT_QUERY_USER_RESULT.money_channel = stream.ReadInt16();
		// distributor is the only Int32 in this packet. Reading it as an Int16 would misplace the
		// three bank strings and degree that follow.
		_tmp_S_PT_QUERY_USER_RESULT.distributor = stream.ReadInt32();
		stream.ReadString(out _tmp_S_PT_QUERY_USER_RESULT.bankmaster, 20);
		stream.ReadString(out _tmp_S_PT_QUERY_USER_RESULT.bank_account, 20);
		stream.ReadString(out _tmp_S_PT_QUERY_USER_RESULT.bank_name, 20);
		// degree is read last, so its value is correct only if every width and read type above it
		// matches the sender.
		_tmp_S_PT_QUERY_USER_RESULT.degree = stream.ReadInt16();
		
		return _tmp_S_PT_QUERY_USER_RESULT;
	}
	
	/// <summary>
	/// Reads three Int16 counters (win, lose, cwin) and then two doubles (money, smoney). It
	/// carries the same win/lose/cwin trio as READ_PT_QUERY_USER_RESULT, but without any strings.
	/// </summary>
	public S_PT_USER_WIN_RESULT READ_PT_USER_WIN_RESULT(byte[] packet) {
		S_PT_USER_WIN_RESULT _tmp_S_PT_USER_WIN_RESULT = new S_PT_USER_WIN_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_USER_WIN_RESULT.win = stream.ReadInt16();
		_tmp_S_PT_USER_WIN_RESULT.lose = stream.ReadInt16();
		_tmp_S_PT_USER_WIN_RESULT.cwin = stream.ReadInt16();
		_tmp_S_PT_USER_WIN_RESULT.money = stream.ReadDouble();
		_tmp_S_PT_USER_WIN_RESULT.smoney = stream.ReadDouble();
		
		return _tmp_S_PT_USER_WIN_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 into on. The value is stored exactly as read, without being mapped to
	/// true or false.
	/// </summary>
	public S_PT_HEARTBEAT_ON_OFF READ_PT_HEARTBEAT_ON_OFF(byte[] packet) {
		S_PT_HEARTBEAT_ON_OFF _tmp_S_PT_HEARTBEAT_ON_OFF = new S_PT_HEARTBEAT_ON_OFF();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_HEARTBEAT_ON_OFF.on = stream.ReadInt16();
		
		return _tmp_S_PT_HEARTBEAT_ON_OFF;
	}
	
	/// <summary>
	/// Reads only an Int16 roomnum. Several methods below have this same one-field body. Each still
	/// needs its own method because each returns a different result type.
	/// </summary>
	public S_PT_ROOM_QUERY_INFO_ALL READ_PT_ROOM_QUERY_INFO_ALL(byte[] packet) {
		S_PT_ROOM_QUERY_INFO_ALL _tmp_S_PT_ROOM_QUERY_INFO_ALL = new S_PT_ROOM_QUERY_INFO_ALL();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_INFO_ALL.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_INFO_ALL;
	}
	
	/// <summary>
	/// Reads currentpage and then pagecount, both as Int16. Since the two have the same type,
	/// swapping these lines would not break the layout but would silently exchange the two values.
	/// </summary>
	public S_PT_ROOM_QUERY_INFO_PAGE READ_PT_ROOM_QUERY_INFO_PAGE(byte[] packet) {
		S_PT_ROOM_QUERY_INFO_PAGE _tmp_S_PT_ROOM_QUERY_INFO_PAGE = new S_PT_ROOM_QUERY_INFO_PAGE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_INFO_PAGE.currentpage = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_PAGE.pagecount = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_INFO_PAGE;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum into S_PT_ROOM_QUERY_INFO, following the same body as
	/// READ_PT_ROOM_QUERY_INFO_ALL.
	/// </summary>
	public S_PT_ROOM_QUERY_INFO READ_PT_ROOM_QUERY_INFO(byte[] packet) {
		S_PT_ROOM_QUERY_INFO _tmp_S_PT_ROOM_QUERY_INFO = new S_PT_ROOM_QUERY_INFO();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_INFO.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_INFO;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum into S_PT_ROOM_CREATE_DONE.
	/// </summary>
	public S_PT_ROOM_CREATE_DONE READ_PT_ROOM_CREATE_DONE(byte[] packet) {
		S_PT_ROOM_CREATE_DONE _tmp_S_PT_ROOM_CREATE_DONE = new S_PT_ROOM_CREATE_DONE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_CREATE_DONE.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_CREATE_DONE;
	}
	
	/// <summary>
	/// Decodes twenty fields: roomnum, title at width 32, usercount, bcount, pass at width 10,
	/// three Int16 values, eight Int32 userdist values, and four trailing Int16 values.
	/// </summary>
	public S_PT_ROOM_QUERY_INFO_RESULT READ_PT_ROOM_QUERY_INFO_RESULT(byte[] packet) {
		S_PT_ROOM_QUERY_INFO_RESULT _tmp_S_PT_ROOM_QUERY_INFO_RESULT = new S_PT_ROOM_QUERY_INFO_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.roomnum = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_INFO_RESULT.title, 32);
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.usercount = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.bcount = stream.ReadInt16();
		// pass sits between two Int16 fields. Its width of 10 therefore decides where div and
		// everything after it are read.
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_INFO_RESULT.pass, 10);
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.div = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.choice = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.half = stream.ReadInt16();
		// userdist1 through userdist8 are separate Int32 fields rather than an array. That is why
		// each one gets its own read, and all eight must stay in numeric order.
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist1 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist2 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist3 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist4 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist5 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist6 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist7 = stream.ReadInt32();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.userdist8 = stream.ReadInt32();
		// These four Int16 fields (gametype, flag, reserved, free) close the record, after the 32
		// bytes of userdist widths that precede them.
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.gametype = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.flag = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.reserved = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT.free = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_INFO_RESULT;
	}
	
	/// <summary>
	/// Reads an Int16 count, then a raw block passed width 2000. Suppose count is 3: the block read
	/// is still requested at 2000, because count does not size the read. This method also leaves
	/// data unsplit and returns it next to count.
	/// </summary>
	public S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE READ_PT_ROOM_QUERY_INFO_RESULT_PACKAGE(byte[] packet) {
		S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE _tmp_S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE = new S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE.count = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE.data, 2000);
		
		return _tmp_S_PT_ROOM_QUERY_INFO_RESULT_PACKAGE;
	}
	
	/// <summary>
	/// Reads roomnum, title at width 32, pass at width 10, then six Int16 values. The title and
	/// pass widths match READ_PT_ROOM_QUERY_INFO_RESULT, but this record has no usercount, bcount,
	/// userdist or flag.
	/// </summary>
	public S_PT_ROOM_QUERY_CREATE READ_PT_ROOM_QUERY_CREATE(byte[] packet) {
		S_PT_ROOM_QUERY_CREATE _tmp_S_PT_ROOM_QUERY_CREATE = new S_PT_ROOM_QUERY_CREATE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_CREATE.roomnum = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_CREATE.title, 32);
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_CREATE.pass, 10);
		_tmp_S_PT_ROOM_QUERY_CREATE.div = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE.choice = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE.half = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE.gametype = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE.reserved = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE.free = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_CREATE;
	}
	
	/// <summary>
	/// gametype is read first here, before roomnum. In READ_PT_ROOM_QUERY_CREATE it comes after
	/// half instead. Decoding this packet with that method would put the gametype value into
	/// roomnum, even though the remaining fields match.
	/// </summary>
	public S_PT_ROOM_QUERY_CREATE_TYPE READ_PT_ROOM_QUERY_CREATE_TYPE(byte[] packet) {
		S_PT_ROOM_QUERY_CREATE_TYPE _tmp_S_PT_ROOM_QUERY_CREATE_TYPE = new S_PT_ROOM_QUERY_CREATE_TYPE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.gametype = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.roomnum = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_CREATE_TYPE.title, 32);
		stream.ReadString(out _tmp_S_PT_ROOM_QUERY_CREATE_TYPE.pass, 10);
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.div = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.choice = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.half = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.reserved = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_CREATE_TYPE.free = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_CREATE_TYPE;
	}
	
	/// <summary>
	/// Reads ten Int16 fields: slot, roomnum, errorcode, div, choice, half, channel, gametype,
	/// reserved, free. READ_PT_ROOM_QUERY_JOIN_RESULT uses the same order.
	/// </summary>
	public S_PT_ROOM_CREATE_RESULT READ_PT_ROOM_CREATE_RESULT(byte[] packet) {
		S_PT_ROOM_CREATE_RESULT _tmp_S_PT_ROOM_CREATE_RESULT = new S_PT_ROOM_CREATE_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		// Because all ten fields are Int16, a misordered line would not shift later fields. It
		// would instead swap values; for example, exchanging slot and roomnum would silently
		// report the wrong room.
		_tmp_S_PT_ROOM_CREATE_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.roomnum = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.errorcode = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.div = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.choice = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.half = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.channel = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.gametype = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.reserved = stream.ReadInt16();
		_tmp_S_PT_ROOM_CREATE_RESULT.free = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_CREATE_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the join-enable query.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN_ENABLE READ_PT_ROOM_QUERY_JOIN_ENABLE(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN_ENABLE _tmp_S_PT_ROOM_QUERY_JOIN_ENABLE = new S_PT_ROOM_QUERY_JOIN_ENABLE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN_ENABLE.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN_ENABLE;
	}
	
	/// <summary>
	/// Reads a single Int16 enable and stores it as read, without turning it into a flag type.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT READ_PT_ROOM_QUERY_JOIN_ENABLE_RESULT(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT _tmp_S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT = new S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT.enable = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN_ENABLE_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the join query.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN READ_PT_ROOM_QUERY_JOIN(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN _tmp_S_PT_ROOM_QUERY_JOIN = new S_PT_ROOM_QUERY_JOIN();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the beholder join-enable query.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE READ_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE _tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE = new S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER_ENABLE;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the beholder join query.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN_BEHOLDER READ_PT_ROOM_QUERY_JOIN_BEHOLDER(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN_BEHOLDER _tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER = new S_PT_ROOM_QUERY_JOIN_BEHOLDER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN_BEHOLDER;
	}
	
	/// <summary>
	/// Reads eventnum and then slot, both as Int16.
	/// </summary>
	public S_PT_EVENT_NOTIFY READ_PT_EVENT_NOTIFY(byte[] packet) {
		S_PT_EVENT_NOTIFY _tmp_S_PT_EVENT_NOTIFY = new S_PT_EVENT_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_EVENT_NOTIFY.eventnum = stream.ReadInt16();
		_tmp_S_PT_EVENT_NOTIFY.slot = stream.ReadInt16();
		
		return _tmp_S_PT_EVENT_NOTIFY;
	}
	
	/// <summary>
	/// Begins with the same eventnum and slot as READ_PT_EVENT_NOTIFY, then adds num and flag. All
	/// four fields are Int16.
	/// </summary>
	public S_PT_EVENT_DETAIL_NOTIFY READ_PT_EVENT_DETAIL_NOTIFY(byte[] packet) {
		S_PT_EVENT_DETAIL_NOTIFY _tmp_S_PT_EVENT_DETAIL_NOTIFY = new S_PT_EVENT_DETAIL_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_EVENT_DETAIL_NOTIFY.eventnum = stream.ReadInt16();
		_tmp_S_PT_EVENT_DETAIL_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_EVENT_DETAIL_NOTIFY.num = stream.ReadInt16();
		_tmp_S_PT_EVENT_DETAIL_NOTIFY.flag = stream.ReadInt16();
		
		return _tmp_S_PT_EVENT_DETAIL_NOTIFY;
	}
	
	/// <summary>
	/// Uses the same ten Int16 fields, in the same order, as READ_PT_ROOM_CREATE_RESULT, including
	/// slot first and errorcode third.
	/// </summary>
	public S_PT_ROOM_QUERY_JOIN_RESULT READ_PT_ROOM_QUERY_JOIN_RESULT(byte[] packet) {
		S_PT_ROOM_QUERY_JOIN_RESULT _tmp_S_PT_ROOM_QUERY_JOIN_RESULT = new S_PT_ROOM_QUERY_JOIN_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.roomnum = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.errorcode = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.div = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.choice = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.half = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.channel = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.gametype = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.reserved = stream.ReadInt16();
		_tmp_S_PT_ROOM_QUERY_JOIN_RESULT.free = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_JOIN_RESULT;
	}
	
	/// <summary>
	/// Reads page before roomnum, both as Int16.
	/// </summary>
	public S_PT_CONNECTED_USERLIST_REQUEST READ_PT_CONNECTED_USERLIST_REQUEST(byte[] packet) {
		S_PT_CONNECTED_USERLIST_REQUEST _tmp_S_PT_CONNECTED_USERLIST_REQUEST = new S_PT_CONNECTED_USERLIST_REQUEST();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CONNECTED_USERLIST_REQUEST.page = stream.ReadInt16();
		_tmp_S_PT_CONNECTED_USERLIST_REQUEST.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_CONNECTED_USERLIST_REQUEST;
	}
	
	/// <summary>
	/// Reads only roomnum, without the page field that READ_PT_CONNECTED_USERLIST_REQUEST reads
	/// first.
	/// </summary>
	public S_PT_CONNECTED_USERLIST_ALL_REQUEST READ_PT_CONNECTED_USERLIST_ALL_REQUEST(byte[] packet) {
		S_PT_CONNECTED_USERLIST_ALL_REQUEST _tmp_S_PT_CONNECTED_USERLIST_ALL_REQUEST = new S_PT_CONNECTED_USERLIST_ALL_REQUEST();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CONNECTED_USERLIST_ALL_REQUEST.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_CONNECTED_USERLIST_ALL_REQUEST;
	}
	
	/// <summary>
	/// Has the same shape as READ_PT_ROOM_QUERY_INFO_RESULT_PACKAGE: an Int16 count followed by a
	/// raw block passed width 2000. The block is returned without being split.
	/// </summary>
	public S_PT_CONNECTED_USERLIST_RESULT_PACK READ_PT_CONNECTED_USERLIST_RESULT_PACK(byte[] packet) {
		S_PT_CONNECTED_USERLIST_RESULT_PACK _tmp_S_PT_CONNECTED_USERLIST_RESULT_PACK = new S_PT_CONNECTED_USERLIST_RESULT_PACK();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CONNECTED_USERLIST_RESULT_PACK.count = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_CONNECTED_USERLIST_RESULT_PACK.data, 2000);
		
		return _tmp_S_PT_CONNECTED_USERLIST_RESULT_PACK;
	}
	
	/// <summary>
	/// Reads seven pairs, each a name string at width 20 followed by a double. Names and money
	/// values alternate on the wire rather than appearing as seven names and then seven amounts.
	/// </summary>
	public S_PT_CONNECTED_USERLIST_RESULT READ_PT_CONNECTED_USERLIST_RESULT(byte[] packet) {
		S_PT_CONNECTED_USERLIST_RESULT _tmp_S_PT_CONNECTED_USERLIST_RESULT = new S_PT_CONNECTED_USERLIST_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name1, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money1 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name2, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money2 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name3, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money3 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name4, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money4 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name5, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money5 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name6, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money6 = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_RESULT.name7, 20);
		_tmp_S_PT_CONNECTED_USERLIST_RESULT.money7 = stream.ReadDouble();
		
		return _tmp_S_PT_CONNECTED_USERLIST_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the room-out query.
	/// </summary>
	public S_PT_ROOM_QUERY_OUT READ_PT_ROOM_QUERY_OUT(byte[] packet) {
		S_PT_ROOM_QUERY_OUT _tmp_S_PT_ROOM_QUERY_OUT = new S_PT_ROOM_QUERY_OUT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_QUERY_OUT.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_QUERY_OUT;
	}
	
	/// <summary>
	/// Reads a single Int16 roomnum for the player info query.
	/// </summary>
	public S_PT_PLAYER_QUERY_INFO READ_PT_PLAYER_QUERY_INFO(byte[] packet) {
		S_PT_PLAYER_QUERY_INFO _tmp_S_PT_PLAYER_QUERY_INFO = new S_PT_PLAYER_QUERY_INFO();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PLAYER_QUERY_INFO.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_PLAYER_QUERY_INFO;
	}
	
	/// <summary>
	/// Reads a name at width 32, then slot, abata, a double money, ready and attrib. The double
	/// sits between Int16 fields.
	/// </summary>
	public S_PT_PLAYER_QUERY_INFO_RESULT READ_PT_PLAYER_QUERY_INFO_RESULT(byte[] packet) {
		S_PT_PLAYER_QUERY_INFO_RESULT _tmp_S_PT_PLAYER_QUERY_INFO_RESULT = new S_PT_PLAYER_QUERY_INFO_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_PLAYER_QUERY_INFO_RESULT.name, 32);
		_tmp_S_PT_PLAYER_QUERY_INFO_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_PLAYER_QUERY_INFO_RESULT.abata = stream.ReadInt16();
		_tmp_S_PT_PLAYER_QUERY_INFO_RESULT.money = stream.ReadDouble();
		_tmp_S_PT_PLAYER_QUERY_INFO_RESULT.ready = stream.ReadInt16();
		_tmp_S_PT_PLAYER_QUERY_INFO_RESULT.attrib = stream.ReadInt16();
		
		return _tmp_S_PT_PLAYER_QUERY_INFO_RESULT;
	}
	
	/// <summary>
	/// Its first four fields match READ_PT_PLAYER_QUERY_INFO_RESULT (name at width 32, slot, abata,
	/// money). It stops before ready and attrib.
	/// </summary>
	public S_PT_PLAYER_ROOMIN_INFO_RESULT READ_PT_PLAYER_ROOMIN_INFO_RESULT(byte[] packet) {
		S_PT_PLAYER_ROOMIN_INFO_RESULT _tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT = new S_PT_PLAYER_ROOMIN_INFO_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT.name, 32);
		_tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT.abata = stream.ReadInt16();
		_tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT.money = stream.ReadDouble();
		
		return _tmp_S_PT_PLAYER_ROOMIN_INFO_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_PLAYER_GAME_READY READ_PT_PLAYER_GAME_READY(byte[] packet) {
		S_PT_PLAYER_GAME_READY _tmp_S_PT_PLAYER_GAME_READY = new S_PT_PLAYER_GAME_READY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PLAYER_GAME_READY.slot = stream.ReadInt16();
		
		return _tmp_S_PT_PLAYER_GAME_READY;
	}
	
	/// <summary>
	/// Reads slot and then ready, both as Int16.
	/// </summary>
	public S_PT_PLAYER_GAME_READY_RESULT READ_PT_PLAYER_GAME_READY_RESULT(byte[] packet) {
		S_PT_PLAYER_GAME_READY_RESULT _tmp_S_PT_PLAYER_GAME_READY_RESULT = new S_PT_PLAYER_GAME_READY_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PLAYER_GAME_READY_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_PLAYER_GAME_READY_RESULT.ready = stream.ReadInt16();
		
		return _tmp_S_PT_PLAYER_GAME_READY_RESULT;
	}
	
	/// <summary>
	/// Reads a name at width 20, which is narrower than the 32 used by the player info decoders,
	/// then grade, sex and roomnum as Int16, and finally money as a double.
	/// </summary>
	public S_PT_CONNECTED_USERLIST_ONE_RESULT READ_PT_CONNECTED_USERLIST_ONE_RESULT(byte[] packet) {
		S_PT_CONNECTED_USERLIST_ONE_RESULT _tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT = new S_PT_CONNECTED_USERLIST_ONE_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT.name, 20);
		_tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT.grade = stream.ReadInt16();
		_tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT.sex = stream.ReadInt16();
		_tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT.roomnum = stream.ReadInt16();
		_tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT.money = stream.ReadDouble();
		
		return _tmp_S_PT_CONNECTED_USERLIST_ONE_RESULT;
	}
	
	/// <summary>
	/// Reads a name at width 20 and then an Int16 roomnum.
	/// </summary>
	public S_PT_USER_REMOVE_USERLIST READ_PT_USER_REMOVE_USERLIST(byte[] packet) {
		S_PT_USER_REMOVE_USERLIST _tmp_S_PT_USER_REMOVE_USERLIST = new S_PT_USER_REMOVE_USERLIST();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_USER_REMOVE_USERLIST.name, 20);
		_tmp_S_PT_USER_REMOVE_USERLIST.roomnum = stream.ReadInt16();
		
		return _tmp_S_PT_USER_REMOVE_USERLIST;
	}
	
	/// <summary>
	/// Reads two doubles, panmoney and then roundmoney.
	/// </summary>
	public S_PT_TABLE_MONEY_RESULT READ_PT_TABLE_MONEY_RESULT(byte[] packet) {
		S_PT_TABLE_MONEY_RESULT _tmp_S_PT_TABLE_MONEY_RESULT = new S_PT_TABLE_MONEY_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_TABLE_MONEY_RESULT.panmoney = stream.ReadDouble();
		_tmp_S_PT_TABLE_MONEY_RESULT.roundmoney = stream.ReadDouble();
		
		return _tmp_S_PT_TABLE_MONEY_RESULT;
	}
	
	/// <summary>
	/// Reads an Int16 slot followed by a double money.
	/// </summary>
	public S_PT_PLAYER_MONEY_RESULT READ_PT_PLAYER_MONEY_RESULT(byte[] packet) {
		S_PT_PLAYER_MONEY_RESULT _tmp_S_PT_PLAYER_MONEY_RESULT = new S_PT_PLAYER_MONEY_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PLAYER_MONEY_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_PLAYER_MONEY_RESULT.money = stream.ReadDouble();
		
		return _tmp_S_PT_PLAYER_MONEY_RESULT;
	}
	
	/// <summary>
	/// Has the same slot-then-double shape as READ_PT_PLAYER_MONEY_RESULT, with the double stored
	/// in addmoney.
	/// </summary>
	public S_PT_CHIP_MONEY_RESULT READ_PT_CHIP_MONEY_RESULT(byte[] packet) {
		S_PT_CHIP_MONEY_RESULT _tmp_S_PT_CHIP_MONEY_RESULT = new S_PT_CHIP_MONEY_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHIP_MONEY_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_CHIP_MONEY_RESULT.addmoney = stream.ReadDouble();
		
		return _tmp_S_PT_CHIP_MONEY_RESULT;
	}
	
	/// <summary>
	/// Reads two doubles, money1 and then money2.
	/// </summary>
	public S_PT_JACKPOT_MONEY_RESULT READ_PT_JACKPOT_MONEY_RESULT(byte[] packet) {
		S_PT_JACKPOT_MONEY_RESULT _tmp_S_PT_JACKPOT_MONEY_RESULT = new S_PT_JACKPOT_MONEY_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_JACKPOT_MONEY_RESULT.money1 = stream.ReadDouble();
		_tmp_S_PT_JACKPOT_MONEY_RESULT.money2 = stream.ReadDouble();
		
		return _tmp_S_PT_JACKPOT_MONEY_RESULT;
	}
	
	/// <summary>
	/// Reads a single double into money.
	/// </summary>
	public S_PT_JACKPOT_MONEY2_RESULT READ_PT_JACKPOT_MONEY2_RESULT(byte[] packet) {
		S_PT_JACKPOT_MONEY2_RESULT _tmp_S_PT_JACKPOT_MONEY2_RESULT = new S_PT_JACKPOT_MONEY2_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_JACKPOT_MONEY2_RESULT.money = stream.ReadDouble();
		
		return _tmp_S_PT_JACKPOT_MONEY2_RESULT;
	}
	
	/// <summary>
	/// Reads slot and then result, both as Int16.
	/// </summary>
	public S_PT_PREHALF_NOTIFY READ_PT_PREHALF_NOTIFY(byte[] packet) {
		S_PT_PREHALF_NOTIFY _tmp_S_PT_PREHALF_NOTIFY = new S_PT_PREHALF_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PREHALF_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_PREHALF_NOTIFY.result = stream.ReadInt16();
		
		return _tmp_S_PT_PREHALF_NOTIFY;
	}
	
	/// <summary>
	/// Reads a single Int16 num.
	/// </summary>
	public S_PT_GAME_START READ_PT_GAME_START(byte[] packet) {
		S_PT_GAME_START _tmp_S_PT_GAME_START = new S_PT_GAME_START();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_START.num = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_START;
	}
	
	/// <summary>
	/// Reads an Int16 firstnum, then four raw blocks with widths 5, 20, 20 and 20, and finally
	/// three Int16 values.
	/// </summary>
	public S_PT_CARD_EVENT_RESULT READ_PT_CARD_EVENT_RESULT(byte[] packet) {
		S_PT_CARD_EVENT_RESULT _tmp_S_PT_CARD_EVENT_RESULT = new S_PT_CARD_EVENT_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CARD_EVENT_RESULT.firstnum = stream.ReadInt16();
		// ReadBytes fills each block field through out, so playerslot, cardloc, attrib and cardnum
		// are whatever ReadBytes assigns for the widths passed.
		stream.ReadBytes(out _tmp_S_PT_CARD_EVENT_RESULT.playerslot, 5);
		stream.ReadBytes(out _tmp_S_PT_CARD_EVENT_RESULT.cardloc, 20);
		stream.ReadBytes(out _tmp_S_PT_CARD_EVENT_RESULT.attrib, 20);
		stream.ReadBytes(out _tmp_S_PT_CARD_EVENT_RESULT.cardnum, 20);
		// code, div and eventnum follow widths totalling 65 (5 + 20 + 20 + 20). Changing any of
		// the block widths moves all three values.
		_tmp_S_PT_CARD_EVENT_RESULT.code = stream.ReadInt16();
		_tmp_S_PT_CARD_EVENT_RESULT.div = stream.ReadInt16();
		_tmp_S_PT_CARD_EVENT_RESULT.eventnum = stream.ReadInt16();
		
		return _tmp_S_PT_CARD_EVENT_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 code.
	/// </summary>
	public S_PT_CARD_EVENT_DONE_NOTIFY READ_PT_CARD_EVENT_DONE_NOTIFY(byte[] packet) {
		S_PT_CARD_EVENT_DONE_NOTIFY _tmp_S_PT_CARD_EVENT_DONE_NOTIFY = new S_PT_CARD_EVENT_DONE_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CARD_EVENT_DONE_NOTIFY.code = stream.ReadInt16();
		
		return _tmp_S_PT_CARD_EVENT_DONE_NOTIFY;
	}
	
	/// <summary>
	/// Reads slot and then what, both as Int16.
	/// </summary>
	public S_PT_SEQUENCE_PLAYER_NOTIFY READ_PT_SEQUENCE_PLAYER_NOTIFY(byte[] packet) {
		S_PT_SEQUENCE_PLAYER_NOTIFY _tmp_S_PT_SEQUENCE_PLAYER_NOTIFY = new S_PT_SEQUENCE_PLAYER_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_SEQUENCE_PLAYER_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_SEQUENCE_PLAYER_NOTIFY.what = stream.ReadInt16();
		
		return _tmp_S_PT_SEQUENCE_PLAYER_NOTIFY;
	}
	
	/// <summary>
	/// Reads a single Int16 code.
	/// </summary>
	public S_PT_RACEMENU_ACTIVE_START READ_PT_RACEMENU_ACTIVE_START(byte[] packet) {
		S_PT_RACEMENU_ACTIVE_START _tmp_S_PT_RACEMENU_ACTIVE_START = new S_PT_RACEMENU_ACTIVE_START();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_RACEMENU_ACTIVE_START.code = stream.ReadInt16();
		
		return _tmp_S_PT_RACEMENU_ACTIVE_START;
	}
	
	/// <summary>
	/// Reads an Int16 slot, then eight single-byte values (check through die), then six doubles.
	/// </summary>
	public S_PT_RACEMENU_ACTIVE_RESULT READ_PT_RACEMENU_ACTIVE_RESULT(byte[] packet) {
		S_PT_RACEMENU_ACTIVE_RESULT _tmp_S_PT_RACEMENU_ACTIVE_RESULT = new S_PT_RACEMENU_ACTIVE_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.check = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.bbing = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.ttadang = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.quater = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.half = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.full = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.call = stream.ReadByte();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.die = stream.ReadByte();
		// The six amounts follow the order of their byte fields: bbing, ttadang, quater, half,
		// full, call. check and die have no amount, which is why eight bytes are matched by only
		// six doubles.
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.bbing_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.ttadang_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.quater_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.half_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.full_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_ACTIVE_RESULT.call_money = stream.ReadDouble();
		
		return _tmp_S_PT_RACEMENU_ACTIVE_RESULT;
	}
	
	/// <summary>
	/// Reads slot and what as Int16, then the double chip_money, then allin as Int16. The double
	/// sits between Int16 fields rather than at the end.
	/// </summary>
	public S_PT_RACEMENU_DONE_NOTIFY READ_PT_RACEMENU_DONE_NOTIFY(byte[] packet) {
		S_PT_RACEMENU_DONE_NOTIFY _tmp_S_PT_RACEMENU_DONE_NOTIFY = new S_PT_RACEMENU_DONE_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_RACEMENU_DONE_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_RACEMENU_DONE_NOTIFY.what = stream.ReadInt16();
		_tmp_S_PT_RACEMENU_DONE_NOTIFY.chip_money = stream.ReadDouble();
		_tmp_S_PT_RACEMENU_DONE_NOTIFY.allin = stream.ReadInt16();
		
		return _tmp_S_PT_RACEMENU_DONE_NOTIFY;
	}
	
	/// <summary>
	/// Reads a single Int16 when.
	/// </summary>
	public S_PT_MORNING_EVENT_START READ_PT_MORNING_EVENT_START(byte[] packet) {
		S_PT_MORNING_EVENT_START _tmp_S_PT_MORNING_EVENT_START = new S_PT_MORNING_EVENT_START();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_MORNING_EVENT_START.when = stream.ReadInt16();
		
		return _tmp_S_PT_MORNING_EVENT_START;
	}
	
	/// <summary>
	/// Reads a single Int16 code.
	/// </summary>
	public S_PT_CHANGE_CARD_MENU_START READ_PT_CHANGE_CARD_MENU_START(byte[] packet) {
		S_PT_CHANGE_CARD_MENU_START _tmp_S_PT_CHANGE_CARD_MENU_START = new S_PT_CHANGE_CARD_MENU_START();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANGE_CARD_MENU_START.code = stream.ReadInt16();
		
		return _tmp_S_PT_CHANGE_CARD_MENU_START;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_CHANGE_CARD_MENU_ACTIVE READ_PT_CHANGE_CARD_MENU_ACTIVE(byte[] packet) {
		S_PT_CHANGE_CARD_MENU_ACTIVE _tmp_S_PT_CHANGE_CARD_MENU_ACTIVE = new S_PT_CHANGE_CARD_MENU_ACTIVE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANGE_CARD_MENU_ACTIVE.slot = stream.ReadInt16();
		
		return _tmp_S_PT_CHANGE_CARD_MENU_ACTIVE;
	}
	
	/// <summary>
	/// Reads slot and button as Int16, then cardindex as a raw block passed width 4.
	/// </summary>
	public S_PT_CHANGE_CARD_RESULT_NOTIFY READ_PT_CHANGE_CARD_RESULT_NOTIFY(byte[] packet) {
		S_PT_CHANGE_CARD_RESULT_NOTIFY _tmp_S_PT_CHANGE_CARD_RESULT_NOTIFY = new S_PT_CHANGE_CARD_RESULT_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANGE_CARD_RESULT_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_CHANGE_CARD_RESULT_NOTIFY.button = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_CHANGE_CARD_RESULT_NOTIFY.cardindex, 4);
		
		return _tmp_S_PT_CHANGE_CARD_RESULT_NOTIFY;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_PASS_CARD_RESULT READ_PT_PASS_CARD_RESULT(byte[] packet) {
		S_PT_PASS_CARD_RESULT _tmp_S_PT_PASS_CARD_RESULT = new S_PT_PASS_CARD_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_PASS_CARD_RESULT.slot = stream.ReadInt16();
		
		return _tmp_S_PT_PASS_CARD_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 flag.
	/// </summary>
	public S_PT_CHANGE_PASS_CARD_DONE READ_PT_CHANGE_PASS_CARD_DONE(byte[] packet) {
		S_PT_CHANGE_PASS_CARD_DONE _tmp_S_PT_CHANGE_PASS_CARD_DONE = new S_PT_CHANGE_PASS_CARD_DONE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANGE_PASS_CARD_DONE.flag = stream.ReadInt16();
		
		return _tmp_S_PT_CHANGE_PASS_CARD_DONE;
	}
	
	/// <summary>
	/// Opens with trace, a raw block passed width 16, before any number, and then reads top and
	/// result as Int16. Most decoders here start with a number instead.
	/// </summary>
	public S_PT_ROBOT_CARD_TRACE READ_PT_ROBOT_CARD_TRACE(byte[] packet) {
		S_PT_ROBOT_CARD_TRACE _tmp_S_PT_ROBOT_CARD_TRACE = new S_PT_ROBOT_CARD_TRACE();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadBytes(out _tmp_S_PT_ROBOT_CARD_TRACE.trace, 16);
		_tmp_S_PT_ROBOT_CARD_TRACE.top = stream.ReadInt16();
		_tmp_S_PT_ROBOT_CARD_TRACE.result = stream.ReadInt16();
		
		return _tmp_S_PT_ROBOT_CARD_TRACE;
	}
	
	/// <summary>
	/// Reads an Int16 slot followed by str as a string at width 32.
	/// </summary>
	public S_PT_CARD_TRACE READ_PT_CARD_TRACE(byte[] packet) {
		S_PT_CARD_TRACE _tmp_S_PT_CARD_TRACE = new S_PT_CARD_TRACE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CARD_TRACE.slot = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_CARD_TRACE.str, 32);
		
		return _tmp_S_PT_CARD_TRACE;
	}
	
	/// <summary>
	/// Decodes sixteen fields in this order: slot, win, two doubles, a trace string, a cardnum
	/// block, die, event_money, three Int16/double pairs, diewin, and trace2.
	/// </summary>
	public S_PT_GAME_RESULT_PER_PLAYER READ_PT_GAME_RESULT_PER_PLAYER(byte[] packet) {
		S_PT_GAME_RESULT_PER_PLAYER _tmp_S_PT_GAME_RESULT_PER_PLAYER = new S_PT_GAME_RESULT_PER_PLAYER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.slot = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.win = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.money = stream.ReadDouble();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.earn_money = stream.ReadDouble();
		// trace goes through ReadString at width 32, while cardnum goes through ReadBytes at width
		// 4. Text and raw bytes take different reads even when they sit next to each other.
		stream.ReadString(out _tmp_S_PT_GAME_RESULT_PER_PLAYER.trace, 32);
		stream.ReadBytes(out _tmp_S_PT_GAME_RESULT_PER_PLAYER.cardnum, 4);
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.die = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.event_money = stream.ReadDouble();
		// Three pairs follow, each an Int16 then a double: golf/golfmoney, jackpot/jackpot_money,
		// and jackpot2/jackpot_money2.
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.golf = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.golfmoney = stream.ReadDouble();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.jackpot = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.jackpot_money = stream.ReadDouble();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.jackpot2 = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.jackpot_money2 = stream.ReadDouble();
		_tmp_S_PT_GAME_RESULT_PER_PLAYER.diewin = stream.ReadInt16();
		// trace2 uses the same width, 32, as trace and is the last field read.
		stream.ReadString(out _tmp_S_PT_GAME_RESULT_PER_PLAYER.trace2, 32);
		
		return _tmp_S_PT_GAME_RESULT_PER_PLAYER;
	}
	
	/// <summary>
	/// Reads slot and eventnum as Int16, then money as a double.
	/// </summary>
	public S_PT_GAME_RESULT_EVENT READ_PT_GAME_RESULT_EVENT(byte[] packet) {
		S_PT_GAME_RESULT_EVENT _tmp_S_PT_GAME_RESULT_EVENT = new S_PT_GAME_RESULT_EVENT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_RESULT_EVENT.slot = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_EVENT.eventnum = stream.ReadInt16();
		_tmp_S_PT_GAME_RESULT_EVENT.money = stream.ReadDouble();
		
		return _tmp_S_PT_GAME_RESULT_EVENT;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_DELETE_PLAYER READ_PT_DELETE_PLAYER(byte[] packet) {
		S_PT_DELETE_PLAYER _tmp_S_PT_DELETE_PLAYER = new S_PT_DELETE_PLAYER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_DELETE_PLAYER.slot = stream.ReadInt16();
		
		return _tmp_S_PT_DELETE_PLAYER;
	}
	
	/// <summary>
	/// Reads slot and then exit, both as Int16.
	/// </summary>
	public S_PT_EXIT_PLAYER_NOTIFY READ_PT_EXIT_PLAYER_NOTIFY(byte[] packet) {
		S_PT_EXIT_PLAYER_NOTIFY _tmp_S_PT_EXIT_PLAYER_NOTIFY = new S_PT_EXIT_PLAYER_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_EXIT_PLAYER_NOTIFY.slot = stream.ReadInt16();
		_tmp_S_PT_EXIT_PLAYER_NOTIFY.exit = stream.ReadInt16();
		
		return _tmp_S_PT_EXIT_PLAYER_NOTIFY;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_EXIT_PLAYER_RESULT READ_PT_EXIT_PLAYER_RESULT(byte[] packet) {
		S_PT_EXIT_PLAYER_RESULT _tmp_S_PT_EXIT_PLAYER_RESULT = new S_PT_EXIT_PLAYER_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_EXIT_PLAYER_RESULT.slot = stream.ReadInt16();
		
		return _tmp_S_PT_EXIT_PLAYER_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 code.
	/// </summary>
	public S_PT_GAME_RESET READ_PT_GAME_RESET(byte[] packet) {
		S_PT_GAME_RESET _tmp_S_PT_GAME_RESET = new S_PT_GAME_RESET();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_RESET.code = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_RESET;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_GAME_READY_REQUEST READ_PT_GAME_READY_REQUEST(byte[] packet) {
		S_PT_GAME_READY_REQUEST _tmp_S_PT_GAME_READY_REQUEST = new S_PT_GAME_READY_REQUEST();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_READY_REQUEST.slot = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_READY_REQUEST;
	}
	
	/// <summary>
	/// Reads an Int16 tot, then five groups of str (width 128), shape (16) and num (16). All of
	/// these are raw blocks, so str gets no text conversion here. Each group passes widths
	/// totalling 160, so the five groups total 800.
	/// </summary>
	public S_PT_GAME_TRACE_RESULT READ_PT_GAME_TRACE_RESULT(byte[] packet) {
		S_PT_GAME_TRACE_RESULT _tmp_S_PT_GAME_TRACE_RESULT = new S_PT_GAME_TRACE_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_TRACE_RESULT.tot = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.str1, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.shape1, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.num1, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.str2, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.shape2, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.num2, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.str3, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.shape3, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.num3, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.str4, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.shape4, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.num4, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.str5, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.shape5, 16);
		stream.ReadBytes(out _tmp_S_PT_GAME_TRACE_RESULT.num5, 16);
		
		return _tmp_S_PT_GAME_TRACE_RESULT;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_GAME_RESULT_VIEW READ_PT_GAME_RESULT_VIEW(byte[] packet) {
		S_PT_GAME_RESULT_VIEW _tmp_S_PT_GAME_RESULT_VIEW = new S_PT_GAME_RESULT_VIEW();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_RESULT_VIEW.slot = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_RESULT_VIEW;
	}
	
	/// <summary>
	/// Reads a single Int16 slot.
	/// </summary>
	public S_PT_WINNER_VIEW READ_PT_WINNER_VIEW(byte[] packet) {
		S_PT_WINNER_VIEW _tmp_S_PT_WINNER_VIEW = new S_PT_WINNER_VIEW();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_WINNER_VIEW.slot = stream.ReadInt16();
		
		return _tmp_S_PT_WINNER_VIEW;
	}
	
	/// <summary>
	/// Reads str as a string at width 128, then an Int16 flag.
	/// </summary>
	public S_PT_GAME_CHAT READ_PT_GAME_CHAT(byte[] packet) {
		S_PT_GAME_CHAT _tmp_S_PT_GAME_CHAT = new S_PT_GAME_CHAT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_GAME_CHAT.str, 128);
		_tmp_S_PT_GAME_CHAT.flag = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CHAT;
	}
	
	/// <summary>
	/// Reads who (width 32) and str (width 128), then flag, chanel and room as Int16, then sendnick
	/// (width 32), and finally notice as Int16.
	/// </summary>
	public S_PT_GAME_CHAT2 READ_PT_GAME_CHAT2(byte[] packet) {
		S_PT_GAME_CHAT2 _tmp_S_PT_GAME_CHAT2 = new S_PT_GAME_CHAT2();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_GAME_CHAT2.who, 32);
		stream.ReadString(out _tmp_S_PT_GAME_CHAT2.str, 128);
		_tmp_S_PT_GAME_CHAT2.flag = stream.ReadInt16();
		_tmp_S_PT_GAME_CHAT2.chanel = stream.ReadInt16();
		_tmp_S_PT_GAME_CHAT2.room = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_GAME_CHAT2.sendnick, 32);
		_tmp_S_PT_GAME_CHAT2.notice = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CHAT2;
	}
	
	/// <summary>
	/// Unlike READ_PT_GAME_CHAT2 and READ_PT_GAME_CHAT_USER, this method reads chanel as a raw
	/// block passed width 10 rather than an Int16. It also reads notice before flag.
	/// </summary>
	public S_PT_GAME_CHATALL READ_PT_GAME_CHATALL(byte[] packet) {
		S_PT_GAME_CHATALL _tmp_S_PT_GAME_CHATALL = new S_PT_GAME_CHATALL();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_GAME_CHATALL.who, 32);
		stream.ReadString(out _tmp_S_PT_GAME_CHATALL.str, 128);
		stream.ReadBytes(out _tmp_S_PT_GAME_CHATALL.chanel, 10);
		_tmp_S_PT_GAME_CHATALL.notice = stream.ReadInt16();
		_tmp_S_PT_GAME_CHATALL.flag = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CHATALL;
	}
	
	/// <summary>
	/// Shares its first five fields with READ_PT_GAME_CHAT2 (who, str, flag, chanel, room). It then
	/// ends with an Int16 p2pid instead of sendnick and notice.
	/// </summary>
	public S_PT_GAME_CHAT_USER READ_PT_GAME_CHAT_USER(byte[] packet) {
		S_PT_GAME_CHAT_USER _tmp_S_PT_GAME_CHAT_USER = new S_PT_GAME_CHAT_USER();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_GAME_CHAT_USER.who, 32);
		stream.ReadString(out _tmp_S_PT_GAME_CHAT_USER.str, 128);
		_tmp_S_PT_GAME_CHAT_USER.flag = stream.ReadInt16();
		_tmp_S_PT_GAME_CHAT_USER.chanel = stream.ReadInt16();
		_tmp_S_PT_GAME_CHAT_USER.room = stream.ReadInt16();
		_tmp_S_PT_GAME_CHAT_USER.p2pid = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CHAT_USER;
	}
	
	/// <summary>
	/// Reads sendnick at width 32, then an Int16 p2pid.
	/// </summary>
	public S_PT_GAME_CHAT_P2PID READ_PT_GAME_CHAT_P2PID(byte[] packet) {
		S_PT_GAME_CHAT_P2PID _tmp_S_PT_GAME_CHAT_P2PID = new S_PT_GAME_CHAT_P2PID();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_GAME_CHAT_P2PID.sendnick, 32);
		_tmp_S_PT_GAME_CHAT_P2PID.p2pid = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CHAT_P2PID;
	}
	
	/// <summary>
	/// Reads a single string, str, at width 256.
	/// </summary>
	public S_PT_NOTICE_MSG READ_PT_NOTICE_MSG(byte[] packet) {
		S_PT_NOTICE_MSG _tmp_S_PT_NOTICE_MSG = new S_PT_NOTICE_MSG();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_NOTICE_MSG.str, 256);
		
		return _tmp_S_PT_NOTICE_MSG;
	}
	
	/// <summary>
	/// Reads money and then smoney as doubles. This is the same pair that ends
	/// READ_PT_USER_WIN_RESULT.
	/// </summary>
	public S_PT_CHANGE_MONEY_NOTIFY READ_PT_CHANGE_MONEY_NOTIFY(byte[] packet) {
		S_PT_CHANGE_MONEY_NOTIFY _tmp_S_PT_CHANGE_MONEY_NOTIFY = new S_PT_CHANGE_MONEY_NOTIFY();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANGE_MONEY_NOTIFY.money = stream.ReadDouble();
		_tmp_S_PT_CHANGE_MONEY_NOTIFY.smoney = stream.ReadDouble();
		
		return _tmp_S_PT_CHANGE_MONEY_NOTIFY;
	}
	
	/// <summary>
	/// Reads an Int16 slot, cardnum as a raw block passed width 4, and then trace as a string at
	/// width 20. That trace width is narrower than the 32 used in READ_PT_CARD_TRACE.
	/// </summary>
	public S_PT_CARD_NATIVE READ_PT_CARD_NATIVE(byte[] packet) {
		S_PT_CARD_NATIVE _tmp_S_PT_CARD_NATIVE = new S_PT_CARD_NATIVE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CARD_NATIVE.slot = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_CARD_NATIVE.cardnum, 4);
		stream.ReadString(out _tmp_S_PT_CARD_NATIVE.trace, 20);
		
		return _tmp_S_PT_CARD_NATIVE;
	}
	
	/// <summary>
	/// Reads a single Int16 code.
	/// </summary>
	public S_PT_GAME_EXIT READ_PT_GAME_EXIT(byte[] packet) {
		S_PT_GAME_EXIT _tmp_S_PT_GAME_EXIT = new S_PT_GAME_EXIT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_EXIT.code = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_EXIT;
	}
	
	/// <summary>
	/// Reads an Int16 count and then a raw block passed width 2000. As in the other pack decoders,
	/// count does not size the read.
	/// </summary>
	public S_PT_MONEY_CHANGE_LOG READ_PT_MONEY_CHANGE_LOG(byte[] packet) {
		S_PT_MONEY_CHANGE_LOG _tmp_S_PT_MONEY_CHANGE_LOG = new S_PT_MONEY_CHANGE_LOG();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_MONEY_CHANGE_LOG.count = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_MONEY_CHANGE_LOG.data, 2000);
		
		return _tmp_S_PT_MONEY_CHANGE_LOG;
	}
	
	/// <summary>
	/// Reads date as a string at width 32, then money as a double, then status as an Int16.
	/// </summary>
	public S_PT_MONEY_CHANGE_LOG_DATA READ_PT_MONEY_CHANGE_LOG_DATA(byte[] packet) {
		S_PT_MONEY_CHANGE_LOG_DATA _tmp_S_PT_MONEY_CHANGE_LOG_DATA = new S_PT_MONEY_CHANGE_LOG_DATA();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_MONEY_CHANGE_LOG_DATA.date, 32);
		_tmp_S_PT_MONEY_CHANGE_LOG_DATA.money = stream.ReadDouble();
		_tmp_S_PT_MONEY_CHANGE_LOG_DATA.status = stream.ReadInt16();
		
		return _tmp_S_PT_MONEY_CHANGE_LOG_DATA;
	}
	
	/// <summary>
	/// Reads two Int16 values, count and div, before the raw block passed width 2000. It is the
	/// only block decoder here with two numbers ahead of the data.
	/// </summary>
	public S_PT_BOARD_DATA READ_PT_BOARD_DATA(byte[] packet) {
		S_PT_BOARD_DATA _tmp_S_PT_BOARD_DATA = new S_PT_BOARD_DATA();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_BOARD_DATA.count = stream.ReadInt16();
		_tmp_S_PT_BOARD_DATA.div = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_BOARD_DATA.data, 2000);
		
		return _tmp_S_PT_BOARD_DATA;
	}
	
	/// <summary>
	/// Reads number as an Int32 first, then id, str and date as strings with widths 20, 64 and 32.
	/// </summary>
	public S_PT_BOARD_ONE_DATA READ_PT_BOARD_ONE_DATA(byte[] packet) {
		S_PT_BOARD_ONE_DATA _tmp_S_PT_BOARD_ONE_DATA = new S_PT_BOARD_ONE_DATA();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_BOARD_ONE_DATA.number = stream.ReadInt32();
		stream.ReadString(out _tmp_S_PT_BOARD_ONE_DATA.id, 20);
		stream.ReadString(out _tmp_S_PT_BOARD_ONE_DATA.str, 64);
		stream.ReadString(out _tmp_S_PT_BOARD_ONE_DATA.date, 32);
		
		return _tmp_S_PT_BOARD_ONE_DATA;
	}
	
	/// <summary>
	/// Reads username through ReadBytes at width 32. The result is a raw block rather than a
	/// string, unlike userid and usernick in the login decoders.
	/// </summary>
	public S_PT_LOBBY_EXIT READ_PT_LOBBY_EXIT(byte[] packet) {
		S_PT_LOBBY_EXIT _tmp_S_PT_LOBBY_EXIT = new S_PT_LOBBY_EXIT();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadBytes(out _tmp_S_PT_LOBBY_EXIT.username, 32);
		
		return _tmp_S_PT_LOBBY_EXIT;
	}
	
	/// <summary>
	/// Reads three Int16 fields in order: flag, playernum and cardnum.
	/// </summary>
	public S_PT_SELECT_CHEAT_CARD READ_PT_SELECT_CHEAT_CARD(byte[] packet) {
		S_PT_SELECT_CHEAT_CARD _tmp_S_PT_SELECT_CHEAT_CARD = new S_PT_SELECT_CHEAT_CARD();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_SELECT_CHEAT_CARD.flag = stream.ReadInt16();
		_tmp_S_PT_SELECT_CHEAT_CARD.playernum = stream.ReadInt16();
		_tmp_S_PT_SELECT_CHEAT_CARD.cardnum = stream.ReadInt16();
		
		return _tmp_S_PT_SELECT_CHEAT_CARD;
	}
	
	/// <summary>
	/// Reads flag, then c1 through c4, each as a separate Int16. Other packets carry a cardnum as a
	/// single block passed width 4 instead.
	/// </summary>
	public S_PT_START_OUT_CARD READ_PT_START_OUT_CARD(byte[] packet) {
		S_PT_START_OUT_CARD _tmp_S_PT_START_OUT_CARD = new S_PT_START_OUT_CARD();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_START_OUT_CARD.flag = stream.ReadInt16();
		_tmp_S_PT_START_OUT_CARD.c1 = stream.ReadInt16();
		_tmp_S_PT_START_OUT_CARD.c2 = stream.ReadInt16();
		_tmp_S_PT_START_OUT_CARD.c3 = stream.ReadInt16();
		_tmp_S_PT_START_OUT_CARD.c4 = stream.ReadInt16();
		
		return _tmp_S_PT_START_OUT_CARD;
	}
	
	/// <summary>
	/// Reads an Int16 page, then str as a string at width 2000. That is the same width the pack
	/// decoders pass to ReadBytes.
	/// </summary>
	public S_PT_GAME_LOG READ_PT_GAME_LOG(byte[] packet) {
		S_PT_GAME_LOG _tmp_S_PT_GAME_LOG = new S_PT_GAME_LOG();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_LOG.page = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_GAME_LOG.str, 2000);
		
		return _tmp_S_PT_GAME_LOG;
	}
	
	/// <summary>
	/// Reads roomnum, eventnum and flag as Int16, then money as a double.
	/// </summary>
	public S_PT_JACKPOT_EVENT_START READ_PT_JACKPOT_EVENT_START(byte[] packet) {
		S_PT_JACKPOT_EVENT_START _tmp_S_PT_JACKPOT_EVENT_START = new S_PT_JACKPOT_EVENT_START();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_JACKPOT_EVENT_START.roomnum = stream.ReadInt16();
		_tmp_S_PT_JACKPOT_EVENT_START.eventnum = stream.ReadInt16();
		_tmp_S_PT_JACKPOT_EVENT_START.flag = stream.ReadInt16();
		_tmp_S_PT_JACKPOT_EVENT_START.money = stream.ReadDouble();
		
		return _tmp_S_PT_JACKPOT_EVENT_START;
	}
	
	/// <summary>
	/// Has the same layout as READ_PT_JACKPOT_EVENT_START, with slot in place of roomnum as the
	/// first Int16.
	/// </summary>
	public S_PT_GAME_PAN_EVENT_RESULT READ_PT_GAME_PAN_EVENT_RESULT(byte[] packet) {
		S_PT_GAME_PAN_EVENT_RESULT _tmp_S_PT_GAME_PAN_EVENT_RESULT = new S_PT_GAME_PAN_EVENT_RESULT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_PAN_EVENT_RESULT.slot = stream.ReadInt16();
		_tmp_S_PT_GAME_PAN_EVENT_RESULT.eventnum = stream.ReadInt16();
		_tmp_S_PT_GAME_PAN_EVENT_RESULT.flag = stream.ReadInt16();
		_tmp_S_PT_GAME_PAN_EVENT_RESULT.money = stream.ReadDouble();
		
		return _tmp_S_PT_GAME_PAN_EVENT_RESULT;
	}
	
	/// <summary>
	/// Reads num, flag and data, all as Int16. Here data is a number, not the raw block that the
	/// pack decoders call data.
	/// </summary>
	public S_PT_MAKE_GHOST_ROOM READ_PT_MAKE_GHOST_ROOM(byte[] packet) {
		S_PT_MAKE_GHOST_ROOM _tmp_S_PT_MAKE_GHOST_ROOM = new S_PT_MAKE_GHOST_ROOM();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_MAKE_GHOST_ROOM.num = stream.ReadInt16();
		_tmp_S_PT_MAKE_GHOST_ROOM.flag = stream.ReadInt16();
		_tmp_S_PT_MAKE_GHOST_ROOM.data = stream.ReadInt16();
		
		return _tmp_S_PT_MAKE_GHOST_ROOM;
	}
	
	/// <summary>
	/// Reads roomnum and then flag, both as Int16.
	/// </summary>
	public S_PT_JOIN_GHOST_ROOM READ_PT_JOIN_GHOST_ROOM(byte[] packet) {
		S_PT_JOIN_GHOST_ROOM _tmp_S_PT_JOIN_GHOST_ROOM = new S_PT_JOIN_GHOST_ROOM();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_JOIN_GHOST_ROOM.roomnum = stream.ReadInt16();
		_tmp_S_PT_JOIN_GHOST_ROOM.flag = stream.ReadInt16();
		
		return _tmp_S_PT_JOIN_GHOST_ROOM;
	}
	
	/// <summary>
	/// Reads name at width 20, then an Int16 flag.
	/// </summary>
	public S_PT_USER_BLACK_LIST READ_PT_USER_BLACK_LIST(byte[] packet) {
		S_PT_USER_BLACK_LIST _tmp_S_PT_USER_BLACK_LIST = new S_PT_USER_BLACK_LIST();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_USER_BLACK_LIST.name, 20);
		_tmp_S_PT_USER_BLACK_LIST.flag = stream.ReadInt16();
		
		return _tmp_S_PT_USER_BLACK_LIST;
	}
	
	/// <summary>
	/// Reads an Int16 count and a raw block passed width 2000, returning the block unsplit.
	/// </summary>
	public S_PT_GAME_LOGS_PACK READ_PT_GAME_LOGS_PACK(byte[] packet) {
		S_PT_GAME_LOGS_PACK _tmp_S_PT_GAME_LOGS_PACK = new S_PT_GAME_LOGS_PACK();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_LOGS_PACK.count = stream.ReadInt16();
		stream.ReadBytes(out _tmp_S_PT_GAME_LOGS_PACK.data, 2000);
		
		return _tmp_S_PT_GAME_LOGS_PACK;
	}
	
	/// <summary>
	/// Reads two doubles, then trace, game_id and game_time as strings with widths 32, 30 and 30.
	/// game_type comes last as a single byte from ReadByte.
	/// </summary>
	public S_PT_ONE_GAME_LOG_HEADER READ_PT_ONE_GAME_LOG_HEADER(byte[] packet) {
		S_PT_ONE_GAME_LOG_HEADER _tmp_S_PT_ONE_GAME_LOG_HEADER = new S_PT_ONE_GAME_LOG_HEADER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ONE_GAME_LOG_HEADER.before_money = stream.ReadDouble();
		_tmp_S_PT_ONE_GAME_LOG_HEADER.after_money = stream.ReadDouble();
		stream.ReadString(out _tmp_S_PT_ONE_GAME_LOG_HEADER.trace, 32);
		stream.ReadString(out _tmp_S_PT_ONE_GAME_LOG_HEADER.game_id, 30);
		stream.ReadString(out _tmp_S_PT_ONE_GAME_LOG_HEADER.game_time, 30);
		_tmp_S_PT_ONE_GAME_LOG_HEADER.game_type = stream.ReadByte();
		
		return _tmp_S_PT_ONE_GAME_LOG_HEADER;
	}
	
	/// <summary>
	/// Reads game_id at width 30, the same width used in READ_PT_ONE_GAME_LOG_HEADER, followed by
	/// an Int16 flag.
	/// </summary>
	public S_PT_REQUEST_GAME_LOG READ_PT_REQUEST_GAME_LOG(byte[] packet) {
		S_PT_REQUEST_GAME_LOG _tmp_S_PT_REQUEST_GAME_LOG = new S_PT_REQUEST_GAME_LOG();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_REQUEST_GAME_LOG.game_id, 30);
		_tmp_S_PT_REQUEST_GAME_LOG.flag = stream.ReadInt16();
		
		return _tmp_S_PT_REQUEST_GAME_LOG;
	}
	
	/// <summary>
	/// Reads a single Int16 flag.
	/// </summary>
	public S_PT_SHORT_NEWS_REQUEST READ_PT_SHORT_NEWS_REQUEST(byte[] packet) {
		S_PT_SHORT_NEWS_REQUEST _tmp_S_PT_SHORT_NEWS_REQUEST = new S_PT_SHORT_NEWS_REQUEST();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_SHORT_NEWS_REQUEST.flag = stream.ReadInt16();
		
		return _tmp_S_PT_SHORT_NEWS_REQUEST;
	}
	
	/// <summary>
	/// Reads the Int16 flag before str (width 128). READ_PT_EVENT_MSG uses the opposite order, with
	/// its string first.
	/// </summary>
	public S_PT_SHORT_NEWS READ_PT_SHORT_NEWS(byte[] packet) {
		S_PT_SHORT_NEWS _tmp_S_PT_SHORT_NEWS = new S_PT_SHORT_NEWS();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_SHORT_NEWS.flag = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_SHORT_NEWS.str, 128);
		
		return _tmp_S_PT_SHORT_NEWS;
	}
	
	/// <summary>
	/// Reads an Int16 flag, then command as a string at width 256.
	/// </summary>
	public S_PT_COMMAND READ_PT_COMMAND(byte[] packet) {
		S_PT_COMMAND _tmp_S_PT_COMMAND = new S_PT_COMMAND();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_COMMAND.flag = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_COMMAND.command, 256);
		
		return _tmp_S_PT_COMMAND;
	}
	
	/// <summary>
	/// Reads type, gametype, ratio and flag as four Int16 values. ratio is stored as the raw Int16,
	/// without any scaling applied here.
	/// </summary>
	public S_PT_GAME_RECOVERY_RATIO READ_PT_GAME_RECOVERY_RATIO(byte[] packet) {
		S_PT_GAME_RECOVERY_RATIO _tmp_S_PT_GAME_RECOVERY_RATIO = new S_PT_GAME_RECOVERY_RATIO();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_RECOVERY_RATIO.type = stream.ReadInt16();
		_tmp_S_PT_GAME_RECOVERY_RATIO.gametype = stream.ReadInt16();
		_tmp_S_PT_GAME_RECOVERY_RATIO.ratio = stream.ReadInt16();
		_tmp_S_PT_GAME_RECOVERY_RATIO.flag = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_RECOVERY_RATIO;
	}
	
	/// <summary>
	/// Reads chan and roomnum as Int16, then userid and usernick as strings of width 32, then an
	/// Int16 flag.
	/// </summary>
	public S_PT_ROOM_IN_USER READ_PT_ROOM_IN_USER(byte[] packet) {
		S_PT_ROOM_IN_USER _tmp_S_PT_ROOM_IN_USER = new S_PT_ROOM_IN_USER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_IN_USER.chan = stream.ReadInt16();
		_tmp_S_PT_ROOM_IN_USER.roomnum = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_ROOM_IN_USER.userid, 32);
		stream.ReadString(out _tmp_S_PT_ROOM_IN_USER.usernick, 32);
		_tmp_S_PT_ROOM_IN_USER.flag = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_IN_USER;
	}
	
	/// <summary>
	/// Reads msg as a string at width 128, then an Int16 flag.
	/// </summary>
	public S_PT_EVENT_MSG READ_PT_EVENT_MSG(byte[] packet) {
		S_PT_EVENT_MSG _tmp_S_PT_EVENT_MSG = new S_PT_EVENT_MSG();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_EVENT_MSG.msg, 128);
		_tmp_S_PT_EVENT_MSG.flag = stream.ReadInt16();
		
		return _tmp_S_PT_EVENT_MSG;
	}
	
	/// <summary>
	/// Reads userid and usernick at width 32, then an Int16 flag. This matches the tail of
	/// READ_PT_ROOM_IN_USER without chan and roomnum.
	/// </summary>
	public S_PT_USER_LOGIN READ_PT_USER_LOGIN(byte[] packet) {
		S_PT_USER_LOGIN _tmp_S_PT_USER_LOGIN = new S_PT_USER_LOGIN();	
		stream.Reset();
		stream.Packets = packet;
		
		stream.ReadString(out _tmp_S_PT_USER_LOGIN.userid, 32);
		stream.ReadString(out _tmp_S_PT_USER_LOGIN.usernick, 32);
		_tmp_S_PT_USER_LOGIN.flag = stream.ReadInt16();
		
		return _tmp_S_PT_USER_LOGIN;
	}
	
	/// <summary>
	/// Reads a single Int16 flag.
	/// </summary>
	public S_PT_USER_OUT READ_PT_USER_OUT(byte[] packet) {
		S_PT_USER_OUT _tmp_S_PT_USER_OUT = new S_PT_USER_OUT();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_USER_OUT.flag = stream.ReadInt16();
		
		return _tmp_S_PT_USER_OUT;
	}
	
	/// <summary>
	/// Reads chanel, roomnum and reserve, all as Int16.
	/// </summary>
	public S_PT_CHANNEL_INFO READ_PT_CHANNEL_INFO(byte[] packet) {
		S_PT_CHANNEL_INFO _tmp_S_PT_CHANNEL_INFO = new S_PT_CHANNEL_INFO();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_CHANNEL_INFO.chanel = stream.ReadInt16();
		_tmp_S_PT_CHANNEL_INFO.roomnum = stream.ReadInt16();
		_tmp_S_PT_CHANNEL_INFO.reserve = stream.ReadInt16();
		
		return _tmp_S_PT_CHANNEL_INFO;
	}
	
	/// <summary>
	/// Reads chanel, roomnum and result, all as Int16.
	/// </summary>
	public S_PT_ROOM_IN_ENABLE READ_PT_ROOM_IN_ENABLE(byte[] packet) {
		S_PT_ROOM_IN_ENABLE _tmp_S_PT_ROOM_IN_ENABLE = new S_PT_ROOM_IN_ENABLE();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_ROOM_IN_ENABLE.chanel = stream.ReadInt16();
		_tmp_S_PT_ROOM_IN_ENABLE.roomnum = stream.ReadInt16();
		_tmp_S_PT_ROOM_IN_ENABLE.result = stream.ReadInt16();
		
		return _tmp_S_PT_ROOM_IN_ENABLE;
	}
	
	/// <summary>
	/// Reads chanel and roomnum as Int16, then usernick at width 32, then an Int16 flag.
	/// </summary>
	public S_PT_GAME_CONNECTED_USER READ_PT_GAME_CONNECTED_USER(byte[] packet) {
		S_PT_GAME_CONNECTED_USER _tmp_S_PT_GAME_CONNECTED_USER = new S_PT_GAME_CONNECTED_USER();	
		stream.Reset();
		stream.Packets = packet;
		
		_tmp_S_PT_GAME_CONNECTED_USER.chanel = stream.ReadInt16();
		_tmp_S_PT_GAME_CONNECTED_USER.roomnum = stream.ReadInt16();
		stream.ReadString(out _tmp_S_PT_GAME_CONNECTED_USER.usernick, 32);
		_tmp_S_PT_GAME_CONNECTED_USER.flag = stream.ReadInt16();
		
		return _tmp_S_PT_GAME_CONNECTED_USER;
	}
}
