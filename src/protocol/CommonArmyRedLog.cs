/*
 * Declares a protobuf-net message for one log entry with eleven optional fields at tags 1 to 11:
 * two 64-bit integers, four 32-bit integers, two strings, a bool and two enums. Each backing field
 * starts at the value named in its DefaultValue attribute, so untouched fields are omitted when
 * written and come back with the same values after reading. The class holds no logic beyond
 * storing values; the attributes drive all encoding.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonArmyRedLog")]
	public class CommonArmyRedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A long at tag 1 rather than an int, written as a plain varint; a value of 0 is not sent.
		/// </summary>
		private long _headImage = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long headImage
		{
		    get { return this._headImage; }
		    set { this._headImage = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
		    get { return this._name; }
		    set { this._name = value; }
		}

		/// <summary>
		/// Plain varint; a negative amount would cost ten bytes on the wire, and 0 is not sent.
		/// </summary>
		private int _coin = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int coin
		{
		    get { return this._coin; }
		    set { this._coin = value; }
		}

		/// <summary>
		/// A 64-bit varint at tag 4; 0 is the default and is omitted, so a receiver cannot
		/// distinguish an explicit 0 from an absent value.
		/// </summary>
		private long _getTimeUnix = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"getTimeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long getTimeUnix
		{
		    get { return this._getTimeUnix; }
		    set { this._getTimeUnix = value; }
		}

		/// <summary>
		/// A string at tag 5; an empty value is skipped on write and decodes back as empty.
		/// </summary>
		private string _uid = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uid
		{
		    get { return _uid; }
		    set { _uid = value; }
		}

		private int _headBoxId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headBoxId
		{
		    get { return this._headBoxId; }
		    set { this._headBoxId = value; }
		}

		private int _vipLevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
		    get { return this._vipLevel; }
		    set { this._vipLevel = value; }
		}

		/// <summary>
		/// Tags 8 to 10 hold blueVipType, blueVipLevel and isBlueYearVip here, just as in
		/// CommonArmyRank, while vipLevel sits at tag 7 here and at tag 11 there.
		/// </summary>
		private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
		public BLUE_VIP_TYPE blueVipType
		{
		    get { return this._blueVipType; }
		    set { this._blueVipType = value; }
		}

		private int _blueVipLevel = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int blueVipLevel
		{
		    get { return this._blueVipLevel; }
		    set { this._blueVipLevel = value; }
		}

		private bool _isBlueYearVip = default(bool);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isBlueYearVip
		{
		    get { return this._isBlueYearVip; }
		    set { this._isBlueYearVip = value; }
		}

		/// <summary>
		/// Tag 11 here but tag 4 in CommonArmyRed; an entry left at COIN_RED sends nothing for this
		/// field.
		/// </summary>
		private ARMY_RED_TYPE _armyRedType = ARMY_RED_TYPE.COIN_RED;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"armyRedType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ARMY_RED_TYPE.COIN_RED)]
		public ARMY_RED_TYPE armyRedType
		{
		    get { return this._armyRedType; }
		    set { this._armyRedType = value; }
		}

		/// <summary>
		/// Keeps undeclared tags read from the wire, so rewriting the message preserves them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
