/*
 * Response holding an optional CommonUpdate plus two integers, drawNum and drawId, in protobuf
 * fields 1 to 3.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnniversaryDrawAwardResponse")]
  public partial class AnniversaryDrawAwardResponse : global::ProtoBuf.IExtensible
  {
    public AnniversaryDrawAwardResponse() {}
    
    /// <summary>
    /// Null unless field 1 is present in the message, so callers need a null check.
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
    /// drawNum and drawId default to zero and are skipped when zero, so a zero in either field
    /// reads back the same as a field never sent.
    /// </summary>
    private int _drawNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"drawNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int drawNum
    {
      get { return _drawNum; }
      set { _drawNum = value; }
    }
    private int _drawId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"drawId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int drawId
    {
      get { return _drawId; }
      set { _drawId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
