/*
 * Protobuf-net message for a shop entry, with an id at field 1 and a purchase count at field 2.
 * Both are encoded as two's-complement varints and read as 0 when unset. The extension object
 * stores fields this contract does not declare.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"CommonShop")]
public class CommonShop : IExtensible
{
	private int _id = default(int);
	[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
	private int _buyNum = default(int);
	[ProtoMember(2, IsRequired = false, Name=@"buyNum", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int buyNum
	{
		get { return _buyNum; }
		set { _buyNum = value; }
	}
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
