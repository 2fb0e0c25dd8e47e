/*
 * Defines protobuf-net message contracts that are exchanged with a peer for selling medals one at
 * a time or in batches, for an arena ranking entry, and for team join and apply requests. Each
 * class maps properties to numbered wire tags, and protobuf-net reads and writes them by those
 * tags, so declaration order does not matter. Optional scalar fields carry a DefaultValue that
 * matches their field initializer, and protobuf-net omits any field whose value equals it.
 * Repeated fields are getter-only lists that the serializer fills in place. Every class implements
 * IExtensible, so fields with tags not declared here are kept rather than dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
	
	/// <summary>
	/// Single-sale request whose only declared field is the medal id under tag 1; a value of 0
	/// equals the default and is not written to the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalSellRequest")]
    public class MedalSellRequest : IExtensible
  {
    private int _medalId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative id costs ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"medalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medalId
    {
      get { return _medalId; }
      set { _medalId = value; }
    }
    /// <summary>
    /// Lazily created store for unknown fields; it stays null until the serializer or a caller asks
    /// for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// Explicit interface implementation, so the method is reachable only through an IExtensible
	/// reference, which is how protobuf-net calls it during reads and writes.
	/// </summary>
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// Answer to a single medal sale; its declared tags start at 2, so a tag 1 field sent by the
	/// peer lands in the extension object instead of failing the read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalSellResponse")]
    public class MedalSellResponse : IExtensible
  {
    /// <summary>
    /// A nested message written length-prefixed; a null value is not written, and a reader that
    /// receives no tag 2 leaves it null.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Readonly with only a getter: deserialization appends each tag 3 entry to this existing list.
    /// Reusing an instance for another read therefore adds to its old entries, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<CommonMedal> _medalListUpdate = new List<CommonMedal>();
    [global::ProtoBuf.ProtoMember(3, Name=@"medalListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CommonMedal> medalListUpdate
    {
      get { return _medalListUpdate; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// Batch sale request that carries a list of medal levels instead of ids.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalSellBatchRequest")]
    public class MedalSellBatchRequest : IExtensible
  {
    /// <summary>
    /// Repeated ints without IsPacked, so each level is written as its own tag 1 varint; for
    /// example, levels 3 and 5 become two separate tag 1 entries.
    /// </summary>
    private readonly List<int> _medalLevel = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"medalLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> medalLevel
    {
      get { return _medalLevel; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// Batch sale answer with the same tags and shapes as MedalSellResponse, so one reading routine
	/// can handle either payload.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalSellBatchResponse")]
    public class MedalSellBatchResponse : IExtensible
  {
    /// <summary>
    /// Stays null when the peer sends no tag 2, so readers must check it before use.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Filled by appending during deserialization, the same as in the single-sale response.
    /// </summary>
    private readonly List<CommonMedal> _medalListUpdate = new List<CommonMedal>();
    [global::ProtoBuf.ProtoMember(3, Name=@"medalListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CommonMedal> medalListUpdate
    {
      get { return _medalListUpdate; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// One arena ranking row, holding the rank, name, level, three numeric values, two flags, the
	/// uid and VIP details.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArenaRank")]
    public class CommonArenaRank : IExtensible
  {
    /// <summary>
    /// Rank 0 equals the default and is omitted, so a reader cannot tell an explicit 0 from a
    /// missing field.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// value1 and value2 use tags 4 and 5, while value3 below uses tag 11. Tags, not names or
    /// order, are what must match the peer's schema.
    /// </summary>
    private int _value1;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value1
    {
      get { return _value1; }
      set { _value1 = value; }
    }
    private int _value2;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value2
    {
      get { return _value2; }
      set { _value2 = value; }
    }
    private int _value3;
    /// <summary>
    /// Tag 11 follows vipLevel's tag 10 on the wire even though it is declared earlier here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"value3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value3
    {
      get { return _value3; }
      set { _value3 = value; }
    }
    /// <summary>
    /// A false flag equals the default and is never written; only true appears on the wire.
    /// </summary>
    private bool _status1;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"status1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool status1
    {
      get { return _status1; }
      set { _status1 = value; }
    }
    private bool _status2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"status2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool status2
    {
      get { return _status2; }
      set { _status2 = value; }
    }
    /// <summary>
    /// Initialized to empty to match DefaultValue(""); if the initializer and DefaultValue ever
    /// differ, a value equal to DefaultValue is skipped on write and then read back as the
    /// initializer.
    /// </summary>
    private string _uid = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// An enum written as its underlying integer varint; COMMON is both the initializer and the
    /// DefaultValue, so it is omitted and restored on read.
    /// </summary>
    private BLUE_VIP_TYPE _blueVipType = BLUE_VIP_TYPE.COMMON;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"blueVipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLUE_VIP_TYPE.COMMON)]
    public BLUE_VIP_TYPE blueVipType
    {
      get { return _blueVipType; }
      set { _blueVipType = value; }
    }
    private int _blueVipLevel;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blueVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blueVipLevel
    {
      get { return _blueVipLevel; }
      set { _blueVipLevel = value; }
    }
    private bool _isBlueYearVip;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isBlueYearVip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBlueYearVip
    {
      get { return _isBlueYearVip; }
      set { _isBlueYearVip = value; }
    }
    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// Request to join a team by its id; the other fields describe the battle mode and team kind,
	/// with defaults ALL, NORMAL__ and no ban-pick.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamJoinRequest")]
    public class TeamJoinRequest : IExtensible
  {
    /// <summary>
    /// A 64-bit id written as a varint; 0 is the default and is omitted.
    /// </summary>
    private long _teamId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long teamId
    {
      get { return _teamId; }
      set { _teamId = value; }
    }
    /// <summary>
    /// An empty string is not written, so a peer that receives no tag 2 sees the empty default.
    /// </summary>
    private string _clientVersion = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientVersion
    {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue must stay equal for ALL to round-trip when the field is
    /// omitted.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    /// <summary>
    /// NORMAL__ is both the initializer and the DefaultValue, so a request for that team type sends
    /// no tag 4.
    /// </summary>
    private TEAM_TYPE _teamType = TEAM_TYPE.NORMAL__;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }
    private bool _isBanPick;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick
    {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
		
	/// <summary>
	/// Apply request with the same tags 3 to 5 as TeamJoinRequest. Tags 1 and 2 swap roles here:
	/// tag 1 is a uid string and tag 2 is the team id, so the two messages cannot be parsed as each
	/// other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamApplyRequest")]
    public class TeamApplyRequest : IExtensible
  {
    /// <summary>
    /// Empty by default and omitted on write when empty; reading a payload without tag 1 leaves it
    /// empty.
    /// </summary>
    private string _byApplyUid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"byApplyUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string byApplyUid
    {
      get { return _byApplyUid; }
      set { _byApplyUid = value; }
    }
    /// <summary>
    /// Tag 2 here carries a 64-bit team id, while in TeamJoinRequest tag 2 is a string, so messages
    /// must be read with their matching type.
    /// </summary>
    private long _teamId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long teamId
    {
      get { return _teamId; }
      set { _teamId = value; }
    }
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    private TEAM_TYPE _teamType = TEAM_TYPE.NORMAL__;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TEAM_TYPE.NORMAL__)]
    public TEAM_TYPE teamType
    {
      get { return _teamType; }
      set { _teamType = value; }
    }
    /// <summary>
    /// Sent only when true, as with the other bool fields.
    /// </summary>
    private bool _isBanPick;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isBanPick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBanPick
    {
      get { return _isBanPick; }
      set { _isBanPick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
			
}
