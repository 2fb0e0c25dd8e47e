/*
 * Pairs a uid string at tag 1 with an int32 percent at tag 2. Both are optional, and both are
 * omitted when left at their defaults.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleLoadingResponse")]
  public partial class BattleLoadingResponse : global::ProtoBuf.IExtensible
  {
    public BattleLoadingResponse() {}
    
    /// <summary>
    /// A reply without tag 1 decodes with uid equal to the empty string.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// This field is at tag 2 here but tag 1 in BattleLoadingRequest, so the two messages cannot
    /// decode each other's bytes despite sharing the field name.
    /// </summary>
    private int _percent = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int percent
    {
      get { return _percent; }
      set { _percent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
