/*
 * Combines a COST_SURPRISES_TYPE enum, an int cost and an int times with a repeated list of
 * CommonItem messages in field 4, all as one protobuf-net message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonCostSurprisesInfo")]
  public partial class CommonCostSurprisesInfo : global::ProtoBuf.IExtensible
  {
    public CommonCostSurprisesInfo() {}
    
    /// <summary>
    /// This field starts at COST_SURPRISES_TYPE.NOO, which is also its declared default. That
    /// member is not written, and a missing field decodes as NOO.
    /// </summary>
    private COST_SURPRISES_TYPE _type = COST_SURPRISES_TYPE.NOO;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(COST_SURPRISES_TYPE.NOO)]
    public COST_SURPRISES_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _cost = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _times = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    /// <summary>
    /// A getter-only repeated field with no packing. Each CommonItem is written as its own
    /// length-delimited entry under key 0x22 ((4 &lt;&lt; 3) | 2). Decoding appends to this list
    /// instance, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonItem> _itemList = new global::System.Collections.Generic.List<CommonItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> itemList
    {
      get { return _itemList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
