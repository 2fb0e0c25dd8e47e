/*
 * Describes one entry of the CommonLuckItem message, the element type of CommonLuck.luckItemlist.
 * It holds a nested CommonItem plus the colour, index and id ints under tags 1 to 4.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonLuckItem")]
  public partial class CommonLuckItem : global::ProtoBuf.IExtensible
  {
    public CommonLuckItem() {}
    
    /// <summary>
    /// item stays null when tag 1 is absent, so callers must test for null before reaching into it.
    /// </summary>
    private CommonItem _item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private int _colour = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"colour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int colour
    {
      get { return _colour; }
      set { _colour = value; }
    }
    /// <summary>
    /// index is only a stored int, and nothing here checks it against the item's position in
    /// luckItemlist. An item at list position 0 may therefore carry index 3.
    /// </summary>
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// id sits at tag 4, after the other fields. Tag numbers, not property order, fix its place on
    /// the wire.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
