namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserInfoBattleRecordResponse")]
  public partial class UserInfoBattleRecordResponse : global::ProtoBuf.IExtensible
  {
    public UserInfoBattleRecordResponse() {}
    
    /// <summary>
    /// Null when the server returns no record, so callers must handle the missing case.
    /// </summary>
    private BattleRecord _record = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleRecord record
    {
      get { return _record; }
      set { _record = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
