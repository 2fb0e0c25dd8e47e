/*
 * Protobuf-net request for a hero awakening level-up, with a hero id at field 1 and two optional
 * flags at fields 2 and 3. Each member defaults to 0 or false, so those values are left off the
 * wire and read back as the defaults. Unknown fields go to the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"HeroAwakeLevelUpRequest")]
public class HeroAwakeLevelUpRequest : IExtensible
{
	private int _HeroId = default(int);
	[ProtoMember(1, IsRequired = false, Name=@"HeroId", DataFormat = DataFormat.TwosComplement)]
	[DefaultValue(default(int))]
	public int HeroId
	{
		get { return _HeroId; }
		set { _HeroId = value; }
	}
	private bool _IsUseUniversal = default(bool);
	[ProtoMember(2, IsRequired = false, Name=@"IsUseUniversal", DataFormat = DataFormat.Default)]
	[DefaultValue(default(bool))]
	public bool IsUseUniversal
	{
		get { return _IsUseUniversal; }
		set { _IsUseUniversal = value; }
	}
	private bool _IsQuick = default(bool);
	[ProtoMember(3, IsRequired = false, Name=@"IsQuick", DataFormat = DataFormat.Default)]
	[DefaultValue(default(bool))]
	public bool IsQuick
	{
		get { return _IsQuick; }
		set { _IsQuick = value; }
	}
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
