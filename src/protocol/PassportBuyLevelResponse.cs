/*
 * Holds one result message with two optional fields: a nested CommonUpdate at field 1 and an int
 * newLevel at field 2. protobuf-net reads and writes both through the attributed properties, and
 * the Response envelope carries this message at field 176.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassportBuyLevelResponse")]
  public partial class PassportBuyLevelResponse : global::ProtoBuf.IExtensible
  {
    public PassportBuyLevelResponse() {}
    
    private CommonUpdate _commonUpdate = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    /// <summary>
    /// A newLevel of 0 equals the declared default, so it is not written and reads back as 0 when
    /// absent. A value of 5 goes out as key 0x10 then 0x05.
    /// </summary>
    private int _newLevel = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newLevel
    {
      get { return _newLevel; }
      set { _newLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
