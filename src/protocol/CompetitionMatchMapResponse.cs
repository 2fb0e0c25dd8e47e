/*
 * Carries an int round number and a list of key/value entries, each pairing an int key with a
 * CompetitionMatchMapInfos message, under tags 1 and 2. Each entry is written as a nested message
 * with key at tag 1 and value at tag 2. That is the layout protobuf uses for map fields, so a
 * peer's map<int32, ...> field reads into this list.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionMatchMapResponse")]
  public partial class CompetitionMatchMapResponse : global::ProtoBuf.IExtensible
  {
    public CompetitionMatchMapResponse() {}
    
    /// <summary>
    /// A 0 equals the DefaultValue and is not written, and an absent tag 1 leaves it at 0, so a
    /// reader cannot tell the two apart.
    /// </summary>
    private int _curRound = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curRound
    {
      get { return _curRound; }
      set { _curRound = value; }
    }
    /// <summary>
    /// The list is read-only, so protobuf-net appends decoded entries into this same list. Decoding
    /// into a reused instance adds to the entries already there, and duplicate keys stay as
    /// separate items because nothing here merges them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CompetitionMatchMapResponse.InfosEntry> _infos = new global::System.Collections.Generic.List<CompetitionMatchMapResponse.InfosEntry>();
    [global::ProtoBuf.ProtoMember(2, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CompetitionMatchMapResponse.InfosEntry> infos
    {
      get { return _infos; }
    }
    
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject to hold fields with unknown tags, so they
    /// survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InfosEntry")]
    public partial class InfosEntry : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A null value is not written, so an entry decoded without tag 2 has a null value.
      /// </summary>
      public InfosEntry() {}
      
      private int _key = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int key
      {
        get { return _key; }
        set { _key = value; }
      }
      private CompetitionMatchMapInfos _value = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public CompetitionMatchMapInfos value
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
