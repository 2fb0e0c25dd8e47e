/*
 * Protobuf message whose field 1 is a repeated list of CommonAchievement entries, with an
 * extension slot for fields the contract does not name.
 */
namespace protocol{[System.Serializable][ProtoBuf.ProtoContractAttribute(Name=@"AchievementListResponse")]
public class AchievementListResponse : ProtoBuf.IExtensible {
private ProtoBuf.IExtension extensionObject;
public AchievementListResponse() {}
/// <summary>
/// Created up front and exposed without a setter, so deserialization appends into this same list
/// and readers get an empty list, not null, when no entries arrive.
/// </summary>
private readonly System.Collections.Generic.List<CommonAchievement> _list = new System.Collections.Generic.List<CommonAchievement>();
[ProtoBuf.ProtoMemberAttribute(1, Name=@"list", DataFormat = ProtoBuf.DataFormat.Default)]
public System.Collections.Generic.List<CommonAchievement> list {get {return _list;}}



ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing ) {return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}}
