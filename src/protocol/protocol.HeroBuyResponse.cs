/*
 * Protobuf-net message contract holding a repeated CommonHero field at tag 1 and an optional
 * CommonUpdate at tag 3, plus extension storage for fields it doesn't declare.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
   
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"HeroBuyResponse")]
	public partial class HeroBuyResponse : global::ProtoBuf.IExtensible
	{
		public HeroBuyResponse() {}
		
		/// <summary>
		/// Getter-only and readonly, so protobuf-net appends decoded items into this one list; it
		/// is never null and stays empty when tag 1 is absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonHero> _heroListUpdate = new global::System.Collections.Generic.List<CommonHero>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"heroListUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CommonHero> heroListUpdate
		{
			get { return _heroListUpdate; }
		}
  
		private CommonUpdate _commonUpdate = null;
		/// <summary>
		/// Tag 3 is the wire identity; renumbering breaks other peers.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CommonUpdate commonUpdate
		{
			get { return _commonUpdate; }
			set { _commonUpdate = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields this contract doesn't declare so they survive a round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
