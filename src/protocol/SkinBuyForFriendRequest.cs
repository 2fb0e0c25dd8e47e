/*
 * Carries a skin bought for a friend as a protobuf-net message: skin id, friend uid, a text and
 * the shop type at fields 1 to 4. Each field is optional and skipped while it holds its default,
 * so an unset request sends nothing and reads back as 0, empty strings and SHOP_NORMAL.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkinBuyForFriendRequest")]
  public partial class SkinBuyForFriendRequest : global::ProtoBuf.IExtensible
  {
    public SkinBuyForFriendRequest() {}
    
    private int _skinId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId
    {
      get { return _skinId; }
      set { _skinId = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, so a message without this field reads back as an
    /// empty uid.
    /// </summary>
    private string _friendUid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendUid
    {
      get { return _friendUid; }
      set { _friendUid = value; }
    }
    private string _text = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// The enum goes on the wire as its underlying number; while it holds SHOP_NORMAL it is not
    /// written, and a missing field reads back as SHOP_NORMAL.
    /// </summary>
    private SHOP_TYPE _shopType = SHOP_TYPE.SHOP_NORMAL;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SHOP_TYPE.SHOP_NORMAL)]
    public SHOP_TYPE shopType
    {
      get { return _shopType; }
      set { _shopType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
