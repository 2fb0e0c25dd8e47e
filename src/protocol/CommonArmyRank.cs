/*
 * Declares a protobuf-net message for one entry, with twelve optional fields at tags 1 through 12
 * that the serializer reads and writes through the properties. Every backing field starts at the
 * value named in its DefaultValue attribute, so a fresh entry returns 0, false, an empty string or
 * COMMON rather than null. Any field still at that value is not written. Integer fields use plain
 * varints, so negative values take ten bytes on the wire.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyRank")]
	public class CommonArmyRank : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Starts at 0; since 0 equals the declared default it is omitted when serialized, and a
		/// receiver decoding the absent tag gets 0 again.
		/// </summary>
		private int _rank = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		
		/// <summary>
		/// The empty string is both the initial value and the declared default, so an empty name is
		/// never sent and decodes back to empty, not null.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		private string _commanderName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commanderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string commanderName
		{
			get { return _commanderName; }
			set { _commanderName = value; }
		}
		
		/// <summary>
		/// value1 and value2 are plain integers at tags 4 and 5 and carry no further rule in this
		/// class; each is skipped on write while it is 0.
		/// </summary>
		private int _value1 = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value1
		{
			get { return _value1; }
			set { _value1 = value; }
		}
		
		private int _value2 = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value2
		{
			get { return _value2; }
			set { _value2 = value; }
		}
		
		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		
		private string _iconText = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iconText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconText
		{
			get { return _iconText; }
			set { _iconText = value; }
		}
		
		/// <summary>
		/// The enum is sent as its underlying integer varint; COMMON is the initial and default
		/// value, so an entry at COMMON carries no tag 8 on the wire.
		/// </summary>
		private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
		public BLUE_VIP_TYPE blueVipType
		{
			get { return _blueVipType; }
			set { _blueVipType = value; }
		}
		
		private int _blueVipLevel = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int blueVipLevel
		{
			get { return _blueVipLevel; }
			set { _blueVipLevel = value; }
		}
		
		/// <summary>
		/// Encoded as a varint 0 or 1; false is the default and is omitted.
		/// </summary>
		private bool _isBlueYearVip = default(bool);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isBlueYearVip
		{
			get { return _isBlueYearVip; }
			set { _isBlueYearVip = value; }
		}
		
		private int _vipLevel = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		
		/// <summary>
		/// A string at tag 12, separate from the integer rank at tag 1; it is skipped when empty.
		/// </summary>
		private string _commanderUid = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"commanderUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string commanderUid
		{
			get { return _commanderUid; }
			set { _commanderUid = value; }
		}
		/// <summary>
		/// Collects tags this contract does not declare during deserialization so they are written
		/// back out unchanged; stays null until protobuf-net asks for it with createIfMissing set
		/// to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
