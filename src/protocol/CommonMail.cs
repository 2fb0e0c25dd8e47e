/*
 * Carries one mail for the CommonMail message under tags 1 to 6. It holds the title, from and
 * content strings, an int id, a repeated list of CommonItem named Rewards, and an isRead flag.
 * Strings start as empty text and the list is created with the object, so none of these members is
 * null after construction.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMail")]
  public partial class CommonMail : global::ProtoBuf.IExtensible
  {
    public CommonMail() {}
    
    private string _title = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _from = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string from
    {
      get { return _from; }
      set { _from = value; }
    }
    private string _content = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Rewards has no setter and is filled by adding to the existing list. An empty list writes
    /// nothing and reads back empty, so zero rewards and an absent tag 5 look the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonItem> _Rewards = new global::System.Collections.Generic.List<CommonItem>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> Rewards
    {
      get { return _Rewards; }
    }
    
    /// <summary>
    /// isRead defaults to false and is written only when true.
    /// </summary>
    private bool _isRead = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isRead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isRead
    {
      get { return _isRead; }
      set { _isRead = value; }
    }
    /// <summary>
    /// Keeps any tags this contract does not list, so they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
