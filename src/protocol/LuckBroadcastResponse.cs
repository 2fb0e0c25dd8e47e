/*
 * Carries one broadcast entry made of a name, a CommonItem and a uid, with tags 1, 2 and 3 in that
 * order.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckBroadcastResponse")]
  public partial class LuckBroadcastResponse : global::ProtoBuf.IExtensible
  {
    public LuckBroadcastResponse() {}
    
    /// <summary>
    /// An empty name is not written and decodes as the empty string, not null.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Null unless set or present on the wire; readers must check for it.
    /// </summary>
    private CommonItem _item = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    /// <summary>
    /// The uid is sent as a string, not a number, so it is carried as given without numeric
    /// parsing.
    /// </summary>
    private string _uid = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
