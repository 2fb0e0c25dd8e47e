/*
 * Protobuf-net reply to a hero awakening level-up, holding an optional CommonHero at field 1 and
 * an optional CommonUpdate at field 2. Either one is null when the server leaves it out.
 * Unrecognized fields are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace protocol
{
[Serializable, ProtoContract(Name=@"HeroAwakeLevelUpResponse")]
public class HeroAwakeLevelUpResponse : IExtensible
{
	private CommonHero _commonHero = null;
	[ProtoMember(1, IsRequired = false, Name=@"commonHero", DataFormat = DataFormat.Default)]
	[DefaultValue(null)]
	public CommonHero commonHero
	{
		get { return _commonHero; }
		set { _commonHero = value; }
	}
	private CommonUpdate _commonUpdate = null;
	[ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = DataFormat.Default)]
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
