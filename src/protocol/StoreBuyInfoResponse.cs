/*
 * Protobuf-net reply listing CommonShop entries as repeated field 1. The list is created once and
 * filled during deserialization, so it is empty rather than null when no entries arrive.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace protocol
{
[Serializable, ProtoContract(Name=@"StoreBuyInfoResponse")]
public class StoreBuyInfoResponse : IExtensible
{
	private readonly List<CommonShop> _list = new List<CommonShop>();
	[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
	public List<CommonShop> list
	{
		get { return _list; }
	}
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
