/*
 * Reply holding an optional CommonUpdate and two weekly totals, weekDevoteValue and
 * armyWeekDevoteValue, in protobuf fields 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyDevoteSendResponse")]
  public partial class ArmyDevoteSendResponse : global::ProtoBuf.IExtensible
  {
    public ArmyDevoteSendResponse() {}
    
    /// <summary>
    /// Null when field 1 is absent, so check it before use.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// Fields 2 and 3 are separate varint integers, and the class does not relate them to each
    /// other. A zero in either is not written.
    /// </summary>
    private int _weekDevoteValue = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weekDevoteValue
    {
      get { return _weekDevoteValue; }
      set { _weekDevoteValue = value; }
    }
    private int _armyWeekDevoteValue = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"armyWeekDevoteValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int armyWeekDevoteValue
    {
      get { return _armyWeekDevoteValue; }
      set { _armyWeekDevoteValue = value; }
    }
    /// <summary>
    /// Lazily created holder for unrecognized fields, so they persist through a read-then-write
    /// round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
