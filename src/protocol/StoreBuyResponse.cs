/*
 * Protobuf-net reply to a purchase, carrying one optional CommonUpdate at field 1 that is null
 * when absent. Undeclared fields are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"StoreBuyResponse")]
public class StoreBuyResponse : IExtensible
{
	private CommonUpdate _commonUpdate = null;
	[ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = DataFormat.Default)]
	[DefaultValue(null)]
	public CommonUpdate commonUpdate
	{
		get { return _commonUpdate; }
		set { _commonUpdate = value; }
	}
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
