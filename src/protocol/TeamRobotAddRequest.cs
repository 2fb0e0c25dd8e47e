namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamRobotAddRequest")]
  public partial class TeamRobotAddRequest : global::ProtoBuf.IExtensible
  {
    public TeamRobotAddRequest() {}
    
    /// <summary>
    /// A tId of 0 is the default and is not written, so the server reads it as absent.
    /// </summary>
    private int _tId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tId
    {
      get { return _tId; }
      set { _tId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
