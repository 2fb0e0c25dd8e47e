/*
 * Encodes three optional fields: a likeUid string at tag 1, a BATTLE_TYPE varint at tag 2 and a
 * fromUid string at tag 3. Nothing in the class checks that either uid is filled in.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLikeRequest")]
  public partial class BattleLikeRequest : global::ProtoBuf.IExtensible
  {
    public BattleLikeRequest() {}
    
    /// <summary>
    /// Empty by default, and omitted from the output while it stays empty.
    /// </summary>
    private string _likeUid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"likeUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string likeUid
    {
      get { return _likeUid; }
      set { _likeUid = value; }
    }
    /// <summary>
    /// An enum set to ALL cannot be told apart on the wire from one that was never set, because ALL
    /// is the declared default.
    /// </summary>
    private BATTLE_TYPE _battleType = BATTLE_TYPE.ALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_TYPE.ALL)]
    public BATTLE_TYPE battleType
    {
      get { return _battleType; }
      set { _battleType = value; }
    }
    /// <summary>
    /// Follows the same empty-string default rule as likeUid, under tag 3.
    /// </summary>
    private string _fromUid = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fromUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fromUid
    {
      get { return _fromUid; }
      set { _fromUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
