/*
 * Defines one protobuf-net message pairing an integer id (tag 1) with a CommonItem (tag 2).
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  /// One slot of the lucky dial: its position id and the item it gives.
  /// </summary>
  [Serializable(), ProtoContract(Name="LuckDialItem")]
  public class LuckDialItem : IExtensible
  {
    
    /// <summary>
    /// No initializer, so it starts at 0, which matches the DefaultValue and is therefore not
    /// written until changed.
    /// </summary>
    private int _id;
    
    private CommonItem _item = null;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }
    
    /// <summary>
    /// Has no DefaultValue attribute; a null item is still left out because null sub-messages are
    /// skipped.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="item", DataFormat=DataFormat.Default)]
    public CommonItem item
    {
      get
      {
        return this._item;
      }
      set
      {
        this._item = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
