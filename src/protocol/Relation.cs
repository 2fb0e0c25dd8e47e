/*
 * Defines the protobuf-net messages for friend relations: a FriendRelationInfo record and
 * request/response pairs to apply for, delete, and confirm or refuse a relationship with a friend
 * uid. Every request identifies the friend by a string uid, and the apply request adds an int
 * relation. Every response returns one nested FriendRelationInfo, which is null when the sender
 * omits it. All classes keep unknown fields in their extension objects.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="FriendRelationInfo")]
	public class FriendRelationInfo : IExtensible {
		/// <summary>
		/// Holds wire fields whose tags this class doesn't declare, created on demand through
		/// GetExtensionObject, so they are written back out when the message is serialized again.
		/// </summary>
		private IExtension extensionObject;
		
		private string _friendUid = string.Empty;
		/// <summary>
		/// Declared first but tagged 4: protobuf-net orders fields by tag, not by declaration, so
		/// this field is written after tags 1 to 3, with key byte (4&lt;&lt;3)|2 = 0x22. Tags are
		/// the contract with the peer and must stay the same when members are moved.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="friendUid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string friendUid {
			get {
				return _friendUid;
			}
			
			set {
				_friendUid = value;
			}
		}

		private int _relationship = default(int);
		/// <summary>
		/// Zero is the default and is omitted, so a reader sees 0 both when the sender wrote 0 and
		/// when it sent nothing.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="relationship", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int relationship {
			get {
				return _relationship;
			}
			
			set {
				_relationship = value;
			}
		}

		private int _relationshipRequest = default(int);
		[ProtoMember(2, IsRequired = false, Name="relationshipRequest", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int relationshipRequest {
			get {
				return _relationshipRequest;
			}
			
			set {
				_relationshipRequest = value;
			}
		}

		private long _relationshipDelUnix = default(long);
		/// <summary>
		/// A long under tag 3, with key byte 0x18; zero is omitted like the other numeric fields.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="relationshipDelUnix", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long relationshipDelUnix {
			get {
				return _relationshipDelUnix;
			}
			
			set {
				_relationshipDelUnix = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendApplyRelationRequest")]
	public class FriendApplyRelationRequest : IExtensible {
		private IExtension extensionObject;
		
		private string _friendUid = string.Empty;
		/// <summary>
		/// Here friendUid is tag 1, unlike tag 4 in FriendRelationInfo; each message numbers its
		/// own fields independently.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="friendUid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string friendUid {
			get {
				return _friendUid;
			}
			
			set {
				_friendUid = value;
			}
		}

		private int _relation = default(int);
		/// <summary>
		/// Tag 2, with key byte 0x10; for relation = 2 the field encodes as 0x10 0x02.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="relation", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int relation {
			get {
				return _relation;
			}
			
			set {
				_relation = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendApplyRelationResponse")]
	public class FriendApplyRelationResponse : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// Omitted when null; otherwise it is written as a length-delimited embedded message under
		/// tag 1 (key byte 0x0A), so the response is the encoded FriendRelationInfo prefixed by its
		/// length.
		/// </summary>
		private FriendRelationInfo _friendRelationInfo = null;
		[ProtoMember(1, IsRequired = false, Name="friendRelationInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FriendRelationInfo friendRelationInfo {
			get {
				return _friendRelationInfo;
			}
			set {
				_friendRelationInfo = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendDeleteRelationRequest")]
	public class FriendDeleteRelationRequest : IExtensible {
		private IExtension extensionObject;
		
		private string _friendUid = string.Empty;
		[ProtoMember(1, IsRequired = false, Name="friendUid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string friendUid {
			get {
				return _friendUid;
			}
			
			set {
				_friendUid = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendDeleteRelationResponse")]
	public class FriendDeleteRelationResponse : IExtensible {
		private IExtension extensionObject;
		private FriendRelationInfo _friendRelationInfo = null;
		[ProtoMember(1, IsRequired = false, Name="friendRelationInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FriendRelationInfo friendRelationInfo {
			get {
				return _friendRelationInfo;
			}
			set {
				_friendRelationInfo = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendConfirmRefuseRelationshipRequest")]
	public class FriendConfirmRefuseRelationshipRequest : IExtensible {
		private IExtension extensionObject;
		
		private string _friendUid = string.Empty;
		[ProtoMember(1, IsRequired = false, Name="friendUid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string friendUid {
			get {
				return _friendUid;
			}
			
			set {
				_friendUid = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="FriendConfirmRefuseRelationshipResponse")]
	public class FriendConfirmRefuseRelationshipResponse : IExtensible {
		private IExtension extensionObject;
		private FriendRelationInfo _friendRelationInfo = null;
		[ProtoMember(1, IsRequired = false, Name="friendRelationInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FriendRelationInfo friendRelationInfo {
			get {
				return _friendRelationInfo;
			}
			set {
				_friendRelationInfo = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
