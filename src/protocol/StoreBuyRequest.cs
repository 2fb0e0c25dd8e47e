/*
 * Protobuf-net purchase request with an id at field 1, a quantity at field 2 and an ITEM_TYPE at
 * field 3. The defaults of 0, 0 and ITEM_TYPE.NONE are skipped on the wire, so an unset item type
 * is read back as NONE. The extension object holds undeclared fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"StoreBuyRequest")]
public class StoreBuyRequest : IExtensible
{
	private int _id = default(int);
	[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
	private int _num = default(int);
	[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int num
	{
		get { return _num; }
		set { _num = value; }
	}
	private ITEM_TYPE _itemType = ITEM_TYPE.NONE;
	[ProtoMember(3, IsRequired = false, Name=@"itemType", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(ITEM_TYPE.NONE)]
	public ITEM_TYPE itemType
	{
		get { return _itemType; }
		set { _itemType = value; }
	}
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
