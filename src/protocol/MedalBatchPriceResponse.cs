/*
 * Carries a list of medal batch prices as key/value entries, using a nested MedalBatchPriceEntry
 * message for each pair. protobuf-net writes every entry as its own tag-1 sub-message and, on
 * decoding, appends one entry per occurrence, so the list keeps wire order and any duplicate key
 * appears more than once rather than being merged.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalBatchPriceResponse")]
  public partial class MedalBatchPriceResponse : global::ProtoBuf.IExtensible
  {
    public MedalBatchPriceResponse() {}
    
    /// <summary>
    /// Lookup by key means scanning this list; nothing here indexes or deduplicates it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MedalBatchPriceResponse.MedalBatchPriceEntry> _medalBatchPrice = new global::System.Collections.Generic.List<MedalBatchPriceResponse.MedalBatchPriceEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"medalBatchPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MedalBatchPriceResponse.MedalBatchPriceEntry> medalBatchPrice
    {
      get { return _medalBatchPrice; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MedalBatchPriceEntry")]
    public partial class MedalBatchPriceEntry : global::ProtoBuf.IExtensible
    {
      public MedalBatchPriceEntry() {}
      
      /// <summary>
      /// Both key and value are varints; a key of 0 or a value of 0 is left out of the entry, so an
      /// entry with key 0 and value 0 is written as an empty sub-message.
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
