namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamPosChangeRequest")]
  public partial class TeamPosChangeRequest : global::ProtoBuf.IExtensible
  {
    public TeamPosChangeRequest() {}
    
    /// <summary>
    /// tId 0 equals the default and is not sent.
    /// </summary>
    private int _tId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tId
    {
      get { return _tId; }
      set { _tId = value; }
    }
    /// <summary>
    /// pos 0 is the default and is left off the wire, so the receiver cannot tell pos 0 from a
    /// missing pos.
    /// </summary>
    private int _pos = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
