/*
 * Describes one award entry as a seven-field protobuf-net message: an item (ItemId, ItemType,
 * ItemNum), its own Id and Lv, and two enum states, takeType and Type. Every field is optional.
 * The three enum fields default to named members of types declared elsewhere, and the four ints
 * default to zero, so only values differing from those defaults reach the wire.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonQQAwardCondition")]
  public partial class CommonQQAwardCondition : global::ProtoBuf.IExtensible
  {
    public CommonQQAwardCondition() {}
    
    /// <summary>
    /// ItemId is field 1 while Id is field 4. Both are plain ints, so nothing in this class catches
    /// one being set in place of the other.
    /// </summary>
    private int _ItemId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    /// <summary>
    /// Enum values are written as their underlying integer varint. An ITEM_TYPE.NONE value is
    /// omitted, so a reader cannot tell it apart from a message that never set the field.
    /// </summary>
    private ITEM_TYPE _ItemType = ITEM_TYPE.NONE;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE ItemType
    {
      get { return _ItemType; }
      set { _ItemType = value; }
    }
    private int _ItemNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ItemNum
    {
      get { return _ItemNum; }
      set { _ItemNum = value; }
    }
    private int _Id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private int _Lv = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Lv
    {
      get { return _Lv; }
      set { _Lv = value; }
    }
    /// <summary>
    /// Starts at NON_TAKE, matching its DefaultValue. If initializer and attribute ever disagreed,
    /// a value equal to the attribute would be skipped on write and read back as the initializer
    /// instead.
    /// </summary>
    private EXCLUSIVE_AWARD_TAKE_TYPE _takeType = EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"takeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE)]
    public EXCLUSIVE_AWARD_TAKE_TYPE takeType
    {
      get { return _takeType; }
      set { _takeType = value; }
    }
    /// <summary>
    /// Field 7. The wire carries only the number, so the Name attribute and property name can
    /// differ from a peer's schema without effect, but the number cannot.
    /// </summary>
    private EXCLUSIVE_AWARD_TYPE _Type = EXCLUSIVE_AWARD_TYPE.EXCLUSIVE_AWARD_NONE;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(EXCLUSIVE_AWARD_TYPE.EXCLUSIVE_AWARD_NONE)]
    public EXCLUSIVE_AWARD_TYPE Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
