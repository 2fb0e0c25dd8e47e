/*
 * Reports two int counters, finishNum and progress, for one id as protobuf-net fields 1 to 3. Each
 * is an optional varint defaulting to zero, so a record with only id set serializes to just field
 * 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonPassportTask")]
  public partial class CommonPassportTask : global::ProtoBuf.IExtensible
  {
    public CommonPassportTask() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Kept separate from progress at field 3. The setters store any int without checks, so no
    /// relation between the two is enforced.
    /// </summary>
    private int _finishNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finishNum
    {
      get { return _finishNum; }
      set { _finishNum = value; }
    }
    private int _progress = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progress
    {
      get { return _progress; }
      set { _progress = value; }
    }
    /// <summary>
    /// Holds fields with numbers not declared here, created on demand by GetExtensionObject when
    /// createIfMissing is true, so they are written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
