/*
 * Protobuf message carrying one optional string field, uid, plus an extension slot for
 * unrecognised fields.
 */
namespace protocol{[System.Serializable][ProtoBuf.ProtoContractAttribute(Name=@"UserInfoBaseRequest")]
public class UserInfoBaseRequest : ProtoBuf.IExtensible {
private ProtoBuf.IExtension extensionObject;
public UserInfoBaseRequest() {}
/// <summary>
/// Starts as empty rather than null, matching the DefaultValue below, so an empty uid counts as the
/// default and can be left out when serializing.
/// </summary>
private string _uid = string.Empty;
[ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string uid
{
get { return _uid; }
set { _uid = value; }
}
/// <summary>
/// Passes the field by ref so the helper can create and store the extension object on first use.
/// </summary>
ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing ) {return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}}
