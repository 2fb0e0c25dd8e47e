/*
 * Defines two protobuf-net messages: one carries a long countdown as a varint under tag 1, and the
 * other carries an optional nested CommonUpdate under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="HeroYUANStarBagResponse")]
	public class HeroYUANStarBagResponse : IExtensible {
		private IExtension extensionObject;
		
		/// <summary>
		/// A countdown of zero equals the default and is left off the wire; a negative value takes
		/// ten varint bytes under two's-complement encoding.
		/// </summary>
		private long _countdown = default(long);
		[ProtoMember(1, IsRequired = false, Name="countdown", DataFormat = DataFormat.TwosComplement)]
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

	[Serializable, ProtoContract(Name="HeroYUANStarBagBuyResponse")]
	public class HeroYUANStarBagBuyResponse : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// If tag 1 is absent on the wire, this stays null.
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
	
}
