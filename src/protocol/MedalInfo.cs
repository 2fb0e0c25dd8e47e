/*
 * Carries medal data as a protobuf-net message: a table of integer pairs sent as repeated
 * MapMedalEntry records, plus a repeated list of skill ids. Both collections are readonly lists
 * filled by appending during deserialization, and undeclared fields are held in the extension
 * object.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalInfo")]
  public partial class MedalInfo : global::ProtoBuf.IExtensible
  {
    public MedalInfo() {}
    
    /// <summary>
    /// Pairs arrive in stream order with duplicate keys kept, so building a dictionary from them
    /// requires deciding how repeated keys resolve.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MedalInfo.MapMedalEntry> _mapMedal = new global::System.Collections.Generic.List<MedalInfo.MapMedalEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mapMedal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MedalInfo.MapMedalEntry> mapMedal
    {
      get { return _mapMedal; }
    }
  
    /// <summary>
    /// Not packed: each id is written with its own 0x10 key, so an id of 7 costs the bytes 10 07.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _medalSkillIdList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"medalSkillIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> medalSkillIdList
    {
      get { return _medalSkillIdList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapMedalEntry")]
    public partial class MapMedalEntry : global::ProtoBuf.IExtensible
    {
      public MapMedalEntry() {}
      
      /// <summary>
      /// A zero key or value is omitted and reads back as 0, so an entry holding 0 for both is an
      /// empty nested record.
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
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
}
