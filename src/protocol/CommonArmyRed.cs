/*
 * Declares a protobuf-net message holding two optional integers, a repeated list of strings and an
 * enum at tags 1 to 4. Values equal to their defaults (0 for the integers and COIN_RED for the
 * enum) are not written, and decoding an absent tag leaves those defaults in place.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonArmyRed")]
	public class CommonArmyRed : global::ProtoBuf.IExtensible
	{
		private int _money = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
		    get { return this._money; }
		    set { this._money = value; }
		}
		
		private int _redNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"redNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int redNum
		{
		    get { return this._redNum; }
		    set { this._redNum = value; }
		}
		
		/// <summary>
		/// Getter-only and never null; protobuf-net adds each decoded string to this list, and each
		/// entry goes out as its own tag 3 field, so order is kept and duplicates are allowed.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _uidList = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(3, Name=@"uidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> uidList
		{
			get { return this._uidList; }
		}
		
		private ARMY_RED_TYPE _armyRedType = ARMY_RED_TYPE.COIN_RED;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"armyRedType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ARMY_RED_TYPE.COIN_RED)]
		public ARMY_RED_TYPE armyRedType
		{
			get { return this._armyRedType; }
			set { this._armyRedType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
