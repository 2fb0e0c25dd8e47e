/*
 * Combines a 64-bit battleId at tag 1 with a repeated list of int32 ids at tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattlePreReadyRequest")]
  public partial class BattlePreReadyRequest : global::ProtoBuf.IExtensible
  {
    public BattlePreReadyRequest() {}
    
    private long _battleId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }
    /// <summary>
    /// The list is not marked packed, so each id is written with its own tag-2 key, and an empty
    /// list writes nothing. Decoding appends into this readonly list and keeps both the order and
    /// any duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _armsSkillIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"armsSkillIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> armsSkillIdList
    {
      get { return _armsSkillIdList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
