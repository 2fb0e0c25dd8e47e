/*
 * Carries one optional string, reqUid at field 1. protobuf-net writes it as a length-prefixed
 * UTF-8 value under key 0x0A.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportGradeGetRequest")]
  public partial class PassportGradeGetRequest : global::ProtoBuf.IExtensible
  {
    public PassportGradeGetRequest() {}
    
    /// <summary>
    /// An empty reqUid matches the declared default, so nothing is written for it. A reader that
    /// finds no field 1 keeps "" here.
    /// </summary>
    private string _reqUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reqUid
    {
      get { return _reqUid; }
      set { _reqUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
