/*
 * Protobuf-net reply to an astrology exchange, carrying one optional CommonUpdate at field 1,
 * which is null when absent. The extension object keeps any fields this contract does not declare.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"AstrologyExchangeResponse")]
public class AstrologyExchangeResponse : IExtensible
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
