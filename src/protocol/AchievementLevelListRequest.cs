/*
 * Request message carrying a single uid string as protobuf field 1.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementLevelListRequest")]
  public partial class AchievementLevelListRequest : global::ProtoBuf.IExtensible
  {
    public AchievementLevelListRequest() {}
    
    /// <summary>
    /// Starts as an empty string, matching the DefaultValue attribute, so an unset uid and an empty
    /// uid serialize the same way: neither is written.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
