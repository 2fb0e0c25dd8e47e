/*
 * Returns a repeated CommonPassportTask list at field 1 and an int weekAddExp at field 2. The
 * Response envelope carries this message at field 182.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportTaskListResponse")]
  public partial class PassportTaskListResponse : global::ProtoBuf.IExtensible
  {
    public PassportTaskListResponse() {}
    
    /// <summary>
    /// Decoded items are appended to this readonly list. Deserializing into an instance that
    /// already holds tasks therefore adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonPassportTask> _list = new global::System.Collections.Generic.List<CommonPassportTask>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonPassportTask> list
    {
      get { return _list; }
    }
    
    /// <summary>
    /// weekAddExp is dropped when zero. A value of 150 is written as 0x10 0x96 0x01.
    /// </summary>
    private int _weekAddExp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weekAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int weekAddExp
    {
      get { return _weekAddExp; }
      set { _weekAddExp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
