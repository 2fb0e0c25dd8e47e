/*
 * Plain message classes that protobuf-net serializes and deserializes for the protocol namespace.
 * Each class pairs private backing fields with attributed properties, and the numbers in the
 * ProtoMember attributes set the wire layout. Scalar properties skip the wire when they equal
 * their DefaultValue. List properties are read-only and filled in place by the serializer. Each
 * class also keeps an extension object, so fields this code does not declare can survive a read
 * and write round trip. Nested messages link the classes: UserListResponse carries CommonFriend
 * items, and ClientJsonGetWeAwardResponse carries tabs and conditions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace protocol{
	/// <summary>
	/// The contract Name is the message name protobuf-net uses for this type, for example when it
	/// builds a schema; the field numbers below are what appear on the wire.
	/// </summary>
	[Serializable, ProtoBuf.ProtoContract(Name=@"BattleDelayRequest")]
	public class BattleDelayRequest : global::ProtoBuf.IExtensible
	{
		public BattleDelayRequest() {}
		/// <summary>
		/// Starting at string.Empty instead of null means a message read without field 1 still
		/// returns "" from host, which matches the DefaultValue("") below.
		/// </summary>
		private string _host = string.Empty;
		/// <summary>
		/// The field number 1 is the identity on the wire; changing it, or reusing a number for
		/// another property, breaks compatibility with peers built from the old layout, while
		/// renaming the property does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string host
		{
			get { return _host; }
			set { _host = value; }
		}
		private int _HeartBeatNum;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so small positive values take one byte
		/// but any negative value takes ten bytes; ZigZag would be the compact choice for signed
		/// data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeartBeatNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeartBeatNum
		{
			get { return _HeartBeatNum; }
			set { _HeartBeatNum = value; }
		}
		private int _DelayNum1;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DelayNum1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int DelayNum1
		{
			get { return _DelayNum1; }
			set { _DelayNum1 = value; }
		}
		private int _DelayNum2;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DelayNum2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int DelayNum2
		{
			get { return _DelayNum2; }
			set { _DelayNum2 = value; }
		}
		private int _DelayNum3;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"DelayNum3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int DelayNum3
		{
			get { return _DelayNum3; }
			set { _DelayNum3 = value; }
		}
		/// <summary>
		/// FPS through FPS4 follow the same pattern on field numbers 6 to 10, each omitted when 0.
		/// </summary>
		private int _FPS;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"FPS", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FPS
		{
			get { return _FPS; }
			set { _FPS = value; }
		}
		private int _FPS1;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FPS1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FPS1
		{
			get { return _FPS1; }
			set { _FPS1 = value; }
		}
		private int _FPS2;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"FPS2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FPS2
		{
			get { return _FPS2; }
			set { _FPS2 = value; }
		}
		private int _FPS3;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"FPS3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FPS3
		{
			get { return _FPS3; }
			set { _FPS3 = value; }
		}
		private int _FPS4;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"FPS4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int FPS4
		{
			get { return _FPS4; }
			set { _FPS4 = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that match no declared member; it stays null until
		/// protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; the Extensible helper creates the store lazily through the ref field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"UserListRequest")]
	public class UserListRequest : global::ProtoBuf.IExtensible
	{
		public UserListRequest() {}
		
		/// <summary>
		/// The readonly list with a getter and no setter works because protobuf-net adds decoded
		/// items to the existing instance instead of assigning a new list, so uidList is never null
		/// and is empty when nothing was sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _uidList = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// No IsRequired or DefaultValue applies to a repeated field; an empty list writes nothing,
		/// and each string is written as its own field 1 entry in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"uidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> uidList
		{
			get { return _uidList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"UserListResponse")]
	public class UserListResponse : global::ProtoBuf.IExtensible
	{
		public UserListResponse() {}
		
		/// <summary>
		/// If an instance is deserialized into again, for example through a merge, new entries are
		/// appended after the existing ones, so clear the list first to replace its contents.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonFriend> _list = new global::System.Collections.Generic.List<CommonFriend>();
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommonFriend> list
		{
			get { return _list; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"CommonExclusiveAwardTab")]
	public class CommonExclusiveAwardTab : global::ProtoBuf.IExtensible
	{
		public CommonExclusiveAwardTab() {}
		/// <summary>
		/// The enum's default member is declared as its DefaultValue, so a field holding
		/// EXCLUSIVE_AWARD_NONE is not written and a message without field 1 reads back as that
		/// member.
		/// </summary>
		private EXCLUSIVE_AWARD_TYPE _Type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TYPE.EXCLUSIVE_AWARD_NONE)]
		public EXCLUSIVE_AWARD_TYPE Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		private string _Name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		/// <summary>
		/// A false value matches DefaultValue(false) and is omitted, so only true is sent for
		/// redPoint.
		/// </summary>
		private bool _redPoint;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"redPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool redPoint
		{
			get { return _redPoint; }
			set { _redPoint = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"CommonWeAwardCondition")]
	public class CommonWeAwardCondition : global::ProtoBuf.IExtensible
	{
		public CommonWeAwardCondition() {}
		/// <summary>
		/// Every field in this class is optional; a condition sent with all members at their
		/// defaults serializes to zero bytes but still appears as an element of its parent list.
		/// </summary>
		private int _Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private EXCLUSIVE_AWARD_TYPE _Type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TYPE.EXCLUSIVE_AWARD_NONE)]
		public EXCLUSIVE_AWARD_TYPE Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		private int _Lv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Lv
		{
			get { return _Lv; }
			set { _Lv = value; }
		}
		private ITEM_TYPE _ItemType;
		/// <summary>
		/// The field numbers 4, 5 and 6 here describe the item as a type, an id and a count; all
		/// three are omitted when they are at their defaults.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
		public ITEM_TYPE ItemType
		{
			get { return _ItemType; }
			set { _ItemType = value; }
		}
		private int _ItemId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; }
		}
		private int _ItemNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ItemNum
		{
			get { return _ItemNum; }
			set { _ItemNum = value; }
		}
		private EXCLUSIVE_AWARD_TAKE_TYPE _takeType;
		/// <summary>
		/// As with Type, NON_TAKE is the default, so only other take states are written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"takeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE)]
		public EXCLUSIVE_AWARD_TAKE_TYPE takeType
		{
			get { return _takeType; }
			set { _takeType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoBuf.ProtoContract(Name=@"ClientJsonGetWeAwardResponse")]
	public class ClientJsonGetWeAwardResponse : global::ProtoBuf.IExtensible
	{
		public ClientJsonGetWeAwardResponse() {}
		
		/// <summary>
		/// Both lists in this response are independent repeated fields; nothing in this class links
		/// a tab to a condition, so any pairing such as through Type is up to the code that reads
		/// them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonExclusiveAwardTab> _tabList = new global::System.Collections.Generic.List<CommonExclusiveAwardTab>();
		[global::ProtoBuf.ProtoMember(1, Name=@"tabList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommonExclusiveAwardTab> tabList
		{
			get { return _tabList; }
		}
		
		/// <summary>
		/// The element order on the wire is kept when reading, so conditionList comes back in the
		/// order the sender added them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonWeAwardCondition> _conditionList = new global::System.Collections.Generic.List<CommonWeAwardCondition>();
		[global::ProtoBuf.ProtoMember(2, Name=@"conditionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommonWeAwardCondition> conditionList
		{
			get { return _conditionList; }
		}

		/// <summary>
		/// Unknown fields inside the nested tab and condition messages are kept in those elements'
		/// own extension objects, not in this one.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
