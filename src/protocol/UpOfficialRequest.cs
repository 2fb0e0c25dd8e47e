namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpOfficialRequest")]
  public partial class UpOfficialRequest : global::ProtoBuf.IExtensible
  {
    public UpOfficialRequest() {}
    
    /// <summary>
    /// An officialId of 0 equals the default and is not sent.
    /// </summary>
    private int _officialId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"officialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int officialId
    {
      get { return _officialId; }
      set { _officialId = value; }
    }
    /// <summary>
    /// false is the default and is left off the wire, so only true is actually transmitted.
    /// </summary>
    private bool _isUseDiam = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isUseDiam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isUseDiam
    {
      get { return _isUseDiam; }
      set { _isUseDiam = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
