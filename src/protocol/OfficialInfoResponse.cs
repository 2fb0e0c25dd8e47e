/*
 * Reply of three int fields, officialId, itemOffercial and isCanAward, at tags 1 to 3. Each is a
 * varint that is skipped when zero.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfficialInfoResponse")]
  public partial class OfficialInfoResponse : global::ProtoBuf.IExtensible
  {
    public OfficialInfoResponse() {}
    
    private int _officialId = default(int);
    /// <summary>
    /// Tag numbers, not names, identify fields on the wire. Renaming a property keeps the wire
    /// format unchanged, while changing a tag number does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"officialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int officialId
    {
      get { return _officialId; }
      set { _officialId = value; }
    }
    /// <summary>
    /// Zero is omitted, as with the other two fields.
    /// </summary>
    private int _itemOffercial = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemOffercial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemOffercial
    {
      get { return _itemOffercial; }
      set { _itemOffercial = value; }
    }
    /// <summary>
    /// isCanAward is an int rather than a bool. A value of 0 is left off the wire, and any non-zero
    /// value is sent as is.
    /// </summary>
    private int _isCanAward = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isCanAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isCanAward
    {
      get { return _isCanAward; }
      set { _isCanAward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
