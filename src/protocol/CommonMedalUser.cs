/*
 * Carries two integers, openPage and curPage, as a protobuf-net message; the setters store any
 * value as given, and both fields are left off the wire when zero.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMedalUser")]
public class CommonMedalUser : global::ProtoBuf.IExtensible
{
  private int _openPage;
  private int _curPage;
  /// <summary>
  /// Lazily created store for unknown fields, kept so they are written back after a read.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"openPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int openPage
  {
    get { return _openPage; }
    set { _openPage = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int curPage
  {
    get { return _curPage; }
    set { _curPage = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
