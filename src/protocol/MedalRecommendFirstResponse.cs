/*
 * Reply of two string fields, medal and name, at tags 1 and 2. Tags it does not know are kept in
 * the extension object, so re-serializing passes them through.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalRecommendFirstResponse")]
  public partial class MedalRecommendFirstResponse : global::ProtoBuf.IExtensible
  {
    public MedalRecommendFirstResponse() {}
    
    /// <summary>
    /// Starts as an empty string, so a missing field reads as "" rather than null. An empty value
    /// matches the DefaultValue and is not sent.
    /// </summary>
    private string _medal = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"medal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string medal
    {
      get { return _medal; }
      set { _medal = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
