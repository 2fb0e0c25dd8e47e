using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

/// <summary>
/// Reads the packed config tables (data.tbl) from a byte array, from the stream's position.
/// Layout: int = 4 bytes big-endian; float = 4-byte IEEE 754 single, big-endian; string = unsigned
/// 16-bit big-endian byte count, then that many UTF-8 bytes. The file is a run of blocks, each a
/// 64-byte header then the body: bytes 0..3 the body length (int), 4.. the table name (the row
/// type's name, string), zero padding, 60..63 the row count (int); the body is the rows, each the
/// row type's fromData reads in order. DataLoad points the stream at header byte 60, so readMap and
/// readArray read the row count first.
/// </summary>
public class ByteArray
{
	public MemoryStream stream;

	private byte[] buffer = new byte[4];

	public ByteArray(byte[] bytes)
	{
		this.stream = new MemoryStream(bytes, false);
	}

	public int readInt()
	{
		return BinaryPrimitives.ReadInt32BigEndian(this.readBytes(4));
	}

	public float readFloat()
	{
		return BinaryPrimitives.ReadSingleBigEndian(this.readBytes(4));
	}

	public string readString()
	{
		int length = BinaryPrimitives.ReadUInt16BigEndian(this.readBytes(2));
		byte[] text = new byte[length];
		this.stream.ReadExactly(text, 0, length);
		return Encoding.UTF8.GetString(text);
	}

	/// <summary>
	/// A row count, then the rows; each row is a new T filled by its IByteVo.fromData.
	/// </summary>
	public List<T> readArray<T>()
	{
		int count = this.readInt();
		List<T> rows = new List<T>(count);
		for (int i = 0; i < count; i++)
		{
			T row = Activator.CreateInstance<T>();
			((IByteVo)row).fromData(this);
			rows.Add(row);
		}
		return rows;
	}

	/// <summary>
	/// The rows of readArray keyed by their Id field; a repeated Id keeps the later row.
	/// </summary>
	public Dictionary<K, V> readMap<K, V>()
	{
		Dictionary<K, V> map = new Dictionary<K, V>();
		FieldInfo idField = typeof(V).GetField("Id");
		foreach (V row in this.readArray<V>())
		{
			map[(K)idField.GetValue(row)] = row;
		}
		return map;
	}

	private byte[] readBytes(int count)
	{
		this.stream.ReadExactly(this.buffer, 0, count);
		return this.buffer;
	}
}
