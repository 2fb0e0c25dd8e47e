/*
 * Defines a protobuf-net message describing item changes: two repeated CommonItem lists, an
 * optional nested month-card object, and two flags. The lists are readonly and created with the
 * instance, so they are never null and reading adds to them in place. The month card is written
 * only when it is not null. BattleEndResponse carries this type twice, under tags 4 and 22.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonUpdate")]
  public partial class CommonUpdate : global::ProtoBuf.IExtensible
  {
    public CommonUpdate() {}
    
    /// <summary>
    /// addItemList (tag 1) and itemList (tag 2) share the CommonItem element type but are separate
    /// wire fields. Each element is written as its own nested message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonItem> _addItemList = new global::System.Collections.Generic.List<CommonItem>();
    private readonly global::System.Collections.Generic.List<CommonItem> _itemList = new global::System.Collections.Generic.List<CommonItem>();
    private CommonMonthCard _monthCard = null;
    private bool _isTranformHero = default(bool);
    private bool _isTranformSkin = default(bool);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"addItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> addItemList
    {
      get { return _addItemList; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItem> itemList
    {
      get { return _itemList; }
    }

    /// <summary>
    /// Starts null and is omitted while null. An absent monthCard on read leaves the field null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monthCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMonthCard monthCard
    {
      get { return _monthCard; }
      set { _monthCard = value; }
    }

    /// <summary>
    /// Tags 4 and 5 are independent flags that start false, so only a true value is sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isTranformHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTranformHero
    {
      get { return _isTranformHero; }
      set { _isTranformHero = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isTranformSkin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isTranformSkin
    {
      get { return _isTranformSkin; }
      set { _isTranformSkin = value; }
    }

    /// <summary>
    /// Explicit IExtensible hook. It creates the extension store only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
