/*
 * Reply holding a repeated CommonArmyRank list in field 1 and an optional myRankInfo entry of the
 * same type in field 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRankListResponse")]
  public partial class ArmyRankListResponse : global::ProtoBuf.IExtensible
  {
    public ArmyRankListResponse() {}
    
    /// <summary>
    /// Never null: it is filled in wire order during deserialization and stays empty when no
    /// entries are sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonArmyRank> _rankList = new global::System.Collections.Generic.List<CommonArmyRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArmyRank> rankList
    {
      get { return _rankList; }
    }
    
    /// <summary>
    /// Null when the reply carries no field 2, so callers must handle its absence separately from
    /// the list.
    /// </summary>
    private CommonArmyRank _myRankInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonArmyRank myRankInfo
    {
      get { return _myRankInfo; }
      set { _myRankInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
