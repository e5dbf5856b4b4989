using System;
using System.Buffers.Binary;
using System.Text;

/// <summary>
/// A packet body written or read field by field: numbers little-endian, strings UTF-8 in fixed-width
/// slots padded with zero bytes. Reset moves back to the start without clearing the bytes.
/// </summary>
public class NStream
{
	byte[] packets = new byte[4096];
	int position;
	int length;

	/// <summary>
	/// The buffer itself, not a copy: a caller's array set here is written into.
	/// </summary>
	public byte[] Packets
	{
		get { return packets; }
		set { packets = value; }
	}

	public int Position
	{
		get { return position; }
	}

	/// <summary>
	/// The bytes written since Reset.
	/// </summary>
	public uint PacketSize
	{
		get { return (uint)length; }
	}

	public void Reset ()
	{
		position = 0;
		length = 0;
	}

	Span<byte> Take (int count)
	{
		if (position + count > packets.Length) Array.Resize (ref packets, Math.Max (packets.Length * 2, position + count));
		Span<byte> span = packets.AsSpan (position, count);
		position += count;
		length = Math.Max (length, position);
		return span;
	}

	public void WriteByte (byte value)
	{
		Take (1) [0] = value;
	}

	public void WriteInt16 (short value)
	{
		BinaryPrimitives.WriteInt16LittleEndian (Take (2), value);
	}

	public void WriteInt32 (int value)
	{
		BinaryPrimitives.WriteInt32LittleEndian (Take (4), value);
	}

	public void WriteDouble (double value)
	{
		BinaryPrimitives.WriteInt64LittleEndian (Take (8), BitConverter.DoubleToInt64Bits (value));
	}

	/// <summary>
	/// A longer text is cut at the last whole character that fits the width.
	/// </summary>
	public void WriteString (string value, int width)
	{
		byte[] bytes = Encoding.UTF8.GetBytes (value ?? string.Empty);
		int count = Math.Min (bytes.Length, width);
		while (count < bytes.Length && count > 0 && (bytes [count] & 0xC0) == 0x80) count--;
		Array.Resize (ref bytes, count);
		WriteBytes (bytes, width);
	}

	public void WriteBytes (byte[] value, int width)
	{
		Span<byte> slot = Take (width);
		slot.Clear ();
		if (value != null) value.AsSpan (0, Math.Min (value.Length, width)).CopyTo (slot);
	}

	public byte ReadByte ()
	{
		return packets [position++];
	}

	public short ReadInt16 ()
	{
		short value = BinaryPrimitives.ReadInt16LittleEndian (packets.AsSpan (position));
		position += 2;
		return value;
	}

	public int ReadInt32 ()
	{
		int value = BinaryPrimitives.ReadInt32LittleEndian (packets.AsSpan (position));
		position += 4;
		return value;
	}

	public double ReadDouble ()
	{
		double value = BitConverter.Int64BitsToDouble (BinaryPrimitives.ReadInt64LittleEndian (packets.AsSpan (position)));
		position += 8;
		return value;
	}

	/// <summary>
	/// The text runs to the first zero byte of its slot.
	/// </summary>
	public void ReadString (out string value, int width)
	{
		int end = Array.IndexOf (packets, (byte)0, position, width);
		value = Encoding.UTF8.GetString (packets, position, (end < 0 ? position + width : end) - position);
		position += width;
	}

	public void ReadBytes (out byte[] value, int width)
	{
		value = packets.AsSpan (position, width).ToArray ();
		position += width;
	}
}
