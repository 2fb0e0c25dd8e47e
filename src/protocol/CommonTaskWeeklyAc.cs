/*
 * Bundles an int ac with a list of CommonTaskWeeklyAcBox entries as a protobuf-net message. The
 * list is carried as repeated field 2, with one embedded message per box.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonTaskWeeklyAc")]
  public partial class CommonTaskWeeklyAc : global::ProtoBuf.IExtensible
  {
    public CommonTaskWeeklyAc() {}
    
    private int _ac = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ac", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ac
    {
      get { return _ac; }
      set { _ac = value; }
    }
    /// <summary>
    /// Readonly and exposed without a setter, so protobuf-net adds decoded boxes into this existing
    /// list. Merging into an instance that already holds boxes appends rather than replaces, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonTaskWeeklyAcBox> _list = new global::System.Collections.Generic.List<CommonTaskWeeklyAcBox>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonTaskWeeklyAcBox> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
