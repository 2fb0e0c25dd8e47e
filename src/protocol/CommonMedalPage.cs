/*
 * Holds a page number, a name string, two skill integers and a repeated list of integers as a
 * protobuf-net message. The scalar fields are skipped on the wire when they equal their defaults.
 * The list is written as one tagged entry per element.
 */
namespace protocol{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommonMedalPage")]
public class CommonMedalPage : global::ProtoBuf.IExtensible
{
  private int _page;
  /// <summary>
  /// Starts as the empty string so an unset name never reads back as null; protobuf-net leaves it
  /// off the wire while it equals the declared default "".
  /// </summary>
  private string _name = "";
  private int _skill;
  /// <summary>
  /// Readonly and exposed without a setter, so deserialization appends into this list instance;
  /// merging a message into an existing page adds to the elements already there.
  /// </summary>
  private readonly global::System.Collections.Generic.List<int> _skillActiveList = new global::System.Collections.Generic.List<int>();
  private int _skill2;
  private global::ProtoBuf.IExtension extensionObject;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int page
  {
    get { return _page; }
    set { _page = value; }
  }
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return _name; }
    set { _name = value; }
  }
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int skill
  {
    get { return _skill; }
    set { _skill = value; }
  }
  [global::ProtoBuf.ProtoMember(5, Name=@"skillActiveList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public global::System.Collections.Generic.List<int> skillActiveList
  {
    get { return _skillActiveList; }
  }

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skill2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int skill2
  {
    get { return _skill2; }
    set { _skill2 = value; }
  }
    
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
