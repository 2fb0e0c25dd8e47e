/*
 * Reply with two repeated int lists, heroIdList at tag 1 and roundList at tag 3, and an int,
 * takeNum, at tag 2.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVEAwardInfoResponse")]
  public partial class PVEAwardInfoResponse : global::ProtoBuf.IExtensible
  {
    public PVEAwardInfoResponse() {}
    
    /// <summary>
    /// Not marked packed, so protobuf-net writes each id with its own tag. Order follows the list
    /// and duplicates are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _heroIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"heroIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heroIdList
    {
      get { return _heroIdList; }
    }
    
    /// <summary>
    /// Omitted when 0.
    /// </summary>
    private int _takeNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"takeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int takeNum
    {
      get { return _takeNum; }
      set { _takeNum = value; }
    }
    /// <summary>
    /// Like heroIdList, this list is getter-only and appended to on read. The two lists are
    /// independent, and nothing here ties their lengths together.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _roundList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"roundList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> roundList
    {
      get { return _roundList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
