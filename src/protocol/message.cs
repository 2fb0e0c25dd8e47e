/*
 * Three protobuf-net message contracts: a request carrying an award id, its response carrying a
 * CommonUpdate, and a request that sets a do-not-disturb flag.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[Serializable]
	[ProtoContract(Name = "WeAwardReceiveRequest")]
	public class WeAwardReceiveRequest : IExtensible
	{
		private int _awardId;

		/// <summary>
		/// Field 1 is a plain varint, so a negative id costs ten bytes; a value of 0 equals the
		/// declared default and is omitted when writing.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "awardId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int awardId
		{
			get { return _awardId; }
			set { _awardId = value; }
		}
		IExtension extensionObject;
		/// <summary>
		/// Holds fields the contract does not declare, so they survive a read and write; the store
		/// is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name = "WeAwardReceiveResponse")]
	public class WeAwardReceiveResponse : IExtensible
	{
		private CommonUpdate _commonUpdate;

		/// <summary>
		/// When null, the field is not written and a reader leaves commonUpdate null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "commonUpdate", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CommonUpdate commonUpdate
		{
			get { return _commonUpdate; }
			set { _commonUpdate = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name = "DNDSetRequest")]
	public class DNDSetRequest : IExtensible
	{
		private bool _isDND;

		/// <summary>
		/// A false flag is not written, so readers see false whether it was sent or not.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "isDND", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool isDND
		{
			get { return _isDND; }
			set { _isDND = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
