/*
 * Carries the list of level awards together with the user's level; protobuf-net fills the list
 * entry by entry and reads userLevel as a varint.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelAwardListResponse")]
  public partial class LevelAwardListResponse : global::ProtoBuf.IExtensible
  {
    public LevelAwardListResponse() {}
    
    /// <summary>
    /// Getter-only and readonly: protobuf-net adds decoded entries into this existing list, so
    /// deserializing into an instance that already holds entries appends rather than replaces them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonLevelAwardList> _levelAwardList = new global::System.Collections.Generic.List<CommonLevelAwardList>();
    [global::ProtoBuf.ProtoMember(1, Name=@"levelAwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonLevelAwardList> levelAwardList
    {
      get { return _levelAwardList; }
    }
    
    /// <summary>
    /// Zero is the default and is not written.
    /// </summary>
    private int _userLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userLevel
    {
      get { return _userLevel; }
      set { _userLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
