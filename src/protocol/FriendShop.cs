/*
 * Defines the protobuf-net messages for buying from and listing a friend shop and for sending coin
 * to a friend. Requests carry an item id and count, or a target uid. The buy and send responses
 * each return a single nested CommonUpdate, and the info response returns a repeated list of
 * CommonShop entries. Each class keeps unknown wire fields in its extension object, so they
 * survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="FriendShopBuyRequest")]
	public class FriendShopBuyRequest : IExtensible {
		private IExtension extensionObject;
		
		private int _id = default(int);
		/// <summary>
		/// Tag 1 as a varint: id = 5 encodes as key byte 0x08 then 0x05, where the key is the tag
		/// shifted left three bits with wire type 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id {
			get {
				return _id;
			}
			
			set {
				_id = value;
			}
		}

		private int _num = default(int);
		[ProtoMember(2, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num {
			get {
				return _num;
			}
			
			set {
				_num = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendShopBuyResponse")]
	public class FriendShopBuyResponse : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// Null by default and then not written; after reading, it stays null if the sender omitted
		/// it, so callers check it before use.
		/// </summary>
		private CommonUpdate _commonUpdate = null;
		[ProtoMember(1, IsRequired = false, Name="commonUpdate", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CommonUpdate commonUpdate {
			get {
				return _commonUpdate;
			}
			set {
				_commonUpdate = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendSendCoinRequest")]
	public class FriendSendCoinRequest : IExtensible {
		private IExtension extensionObject;
		
		/// <summary>
		/// Tag 1 with wire type 2 gives key byte 0x0A, followed by the UTF-8 length and bytes; an
		/// empty uid equals the default and is omitted.
		/// </summary>
		private string _uid = string.Empty;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string uid {
			get {
				return _uid;
			}
			
			set {
				_uid = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendSendCoinResponse")]
	public class FriendSendCoinResponse : IExtensible {
		private IExtension extensionObject;
		private CommonUpdate _commonUpdate = null;
		[ProtoMember(1, IsRequired = false, Name="commonUpdate", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CommonUpdate commonUpdate {
			get {
				return _commonUpdate;
			}
			set {
				_commonUpdate = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendShopInfoResponse")]
	public class FriendShopInfoResponse : IExtensible {
		private IExtension extensionObject;
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net fills this same list during deserialization by
		/// adding entries; an empty list writes nothing.
		/// </summary>
		private readonly List<CommonShop> _list = new List<CommonShop>();
		[ProtoMember(1, Name="list", DataFormat = DataFormat.Default)]
		public List<CommonShop> list {
			get {
				return _list;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
