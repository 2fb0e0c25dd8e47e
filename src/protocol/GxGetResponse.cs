/*
 * Response wrapping one CommonGxGet sub-message at tag 1, with unrecognised tags kept in the
 * extension object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GxGetResponse")]
  public partial class GxGetResponse : global::ProtoBuf.IExtensible
  {
    public GxGetResponse() {}
    
    /// <summary>
    /// Null until set or read; a null value writes nothing for tag 1, and a reader must check for
    /// null.
    /// </summary>
    private CommonGxGet _commonGxGet = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonGxGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonGxGet commonGxGet
    {
      get { return _commonGxGet; }
      set { _commonGxGet = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
