/*
 * Declares a protobuf-net response message with a 64-bit integer at tag 1, which is left off the
 * wire while it is 0, and a repeated tag 2 of nested CommonArmyShop messages.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyShopListResponse")]
	public class ArmyShopListResponse : global::ProtoBuf.IExtensible
	{
		
		private long _refreshUnix = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"refreshUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long refreshUnix
		{
			get { return _refreshUnix; }
			set { _refreshUnix = value; }
		}
		
		/// <summary>
		/// Read-only and created up front, so the list is never null; protobuf-net appends decoded
		/// items to this same instance, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonArmyShop> _list = new global::System.Collections.Generic.List<CommonArmyShop>();
		[global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommonArmyShop> list
		{
			get { return _list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
