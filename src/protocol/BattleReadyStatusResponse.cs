/*
 * Reports a status snapshot as a protobuf-net message. It holds a repeated BattleUser list (tag
 * 1), a BATTLE_STATUS enum (tag 2), a repeated list of int key/value entries (tag 3), an optional
 * CommonBanPickStep (tag 4) and a repeated MapFieldEntry list (tag 5). The nested
 * HeroIdBanMapEntry type gives tag 3 its key and value fields. Every list is readonly and never
 * null, so deserialization appends into the lists already present.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleReadyStatusResponse")]
  public partial class BattleReadyStatusResponse : global::ProtoBuf.IExtensible
  {
    public BattleReadyStatusResponse() {}
    
    /// <summary>
    /// Decoding appends each tag-1 BattleUser in wire order, and an empty list is sent as nothing
    /// at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleUser> _userList = new global::System.Collections.Generic.List<BattleUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleUser> userList
    {
      get { return _userList; }
    }
    
    /// <summary>
    /// SEL is the default, so a reply whose status is SEL carries no tag 2 and decodes back to SEL.
    /// </summary>
    private BATTLE_STATUS _status = BATTLE_STATUS.SEL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_STATUS.SEL)]
    public BATTLE_STATUS status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Each entry puts key at field 1 and value at field 2, the layout protobuf uses for map
    /// entries, but the entries are kept in a list. Duplicate keys are all kept, so a reader that
    /// builds a dictionary from them must choose which one wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleReadyStatusResponse.HeroIdBanMapEntry> _heroIdBanMap = new global::System.Collections.Generic.List<BattleReadyStatusResponse.HeroIdBanMapEntry>();
    [global::ProtoBuf.ProtoMember(3, Name=@"heroIdBanMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleReadyStatusResponse.HeroIdBanMapEntry> heroIdBanMap
    {
      get { return _heroIdBanMap; }
    }
    
    /// <summary>
    /// Null when tag 4 is absent, and left out of the output while null.
    /// </summary>
    private CommonBanPickStep _banPickStep = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"banPickStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonBanPickStep banPickStep
    {
      get { return _banPickStep; }
      set { _banPickStep = value; }
    }
    /// <summary>
    /// Repeated tag 5, appended to in wire order on decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MapFieldEntry> _heroSelList = new global::System.Collections.Generic.List<MapFieldEntry>();
    [global::ProtoBuf.ProtoMember(5, Name=@"heroSelList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapFieldEntry> heroSelList
    {
      get { return _heroSelList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIdBanMapEntry")]
    public partial class HeroIdBanMapEntry : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The parameterless constructor lets protobuf-net create one entry for each tag-3 element
      /// before filling in key and value.
      /// </summary>
      public HeroIdBanMapEntry() {}
      
      /// <summary>
      /// Key and value both default to 0 and are omitted when 0. An entry with key 0 and value 0
      /// therefore encodes as an empty message, yet it still counts as one list element.
      /// </summary>
      private int _key = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      private int _value = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        set { _value = value; }
      }
      /// <summary>
      /// Keeps this entry's unrecognised fields apart from the outer message's extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
