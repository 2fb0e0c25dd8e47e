/*
 * Declares a protobuf-net response message whose single optional member, at tag 2, is a nested
 * CommonUpdate message; it stays null and is not written when unset, so readers must check for
 * null before using it.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyShopBuyResponse")]
	public class ArmyShopBuyResponse : global::ProtoBuf.IExtensible
	{
		
		private CommonUpdate _commonUpdate = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CommonUpdate commonUpdate
		{
			get { return _commonUpdate; }
			set { _commonUpdate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
