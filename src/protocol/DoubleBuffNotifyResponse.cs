/*
 * Defines a protobuf-net message with an int field and a long field, each sent as a varint under
 * its tag number; fields this class doesn't declare are held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="DoubleBuffNotifyResponse")]
	public class DoubleBuffNotifyResponse : IExtensible {
		private IExtension extensionObject;
		
		private int _buffType = default(int);
		/// <summary>
		/// Zero is the default, so it is not written, and a reader cannot tell an explicit zero
		/// from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="buffType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int buffType {
			get {
				return _buffType;
			}
			
			set {
				_buffType = value;
			}
		}

		private long _countdown = default(long);
		[ProtoMember(2, IsRequired = false, Name="countdown", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long countdown {
			get {
				return _countdown;
			}
			
			set {
				_countdown = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
