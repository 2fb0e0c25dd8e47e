/*
 * Request with one bool isMulti at tag 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrystalDrawRequest")]
  public partial class CrystalDrawRequest : global::ProtoBuf.IExtensible
  {
    public CrystalDrawRequest() {}
    
    /// <summary>
    /// false matches the DefaultValue and is not written, so a request with isMulti false is zero
    /// bytes long.
    /// </summary>
    private bool _isMulti = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isMulti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMulti
    {
      get { return _isMulti; }
      set { _isMulti = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
