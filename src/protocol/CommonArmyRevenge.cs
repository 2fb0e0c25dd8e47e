/*
 * Describes one revenge entry as a protobuf-net message with six optional fields: ArmyIconId and
 * ArmyIconName, ArmyId and ArmyName, then LimitNum and Num. Each field's initializer matches its
 * DefaultValue, so an omitted field reads the same as on a newly created object.
 */
namespace protocol {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonArmyRevenge")]
  public class CommonArmyRevenge : global::ProtoBuf.IExtensible {
    /// <summary>
    /// TwosComplement writes ints as plain varints, so small positive ids take one or two bytes
    /// while any negative value takes ten.
    /// </summary>
    private int _ArmyIconId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ArmyIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ArmyIconId {
      get { return _ArmyIconId; }
      set { _ArmyIconId = value; }
    }

    /// <summary>
    /// The initializer matches DefaultValue, so on a new or decoded message this property is not
    /// null unless a caller assigns null.
    /// </summary>
    private string _ArmyIconName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ArmyIconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ArmyIconName {
      get { return _ArmyIconName; }
      set { _ArmyIconName = value; }
    }

    private int _ArmyId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ArmyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ArmyId {
      get { return _ArmyId; }
      set { _ArmyId = value; }
    }

    private string _ArmyName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ArmyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ArmyName {
      get { return _ArmyName; }
      set { _ArmyName = value; }
    }

    /// <summary>
    /// LimitNum and Num are independent fields. Nothing here checks Num against LimitNum, and a
    /// zero in either one is not sent.
    /// </summary>
    private int _LimitNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LimitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LimitNum {
      get { return _LimitNum; }
      set { _LimitNum = value; }
    }

    private int _Num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Num {
      get { return _Num; }
      set { _Num = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
