/*
 * Defines the protobuf-net messages for vip stones: a level record (CommonVipStoneBase), a task
 * record (CommonVipStoneTask), a CommonVipStoneInfo that pairs one level record with a task list,
 * and a response that lists those info blocks. Buy requests name a level and reward-take requests
 * name an id. Both of their responses return one optional nested CommonUpdate. Data nests three
 * deep in the info response: a list of CommonVipStoneInfo, each holding a base record and a task
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="CommonVipStoneBase")]
	public class CommonVipStoneBase : IExtensible {
		/// <summary>
		/// Stores wire fields with tags this class doesn't declare, allocated lazily by
		/// GetExtensionObject when createIfMissing is true, so those fields pass through a read and
		/// rewrite.
		/// </summary>
		private IExtension extensionObject;
		
		private int _vipStoneLv = default(int);
		/// <summary>
		/// Five int fields under tags 1 to 5, each a varint; each zero value is skipped on write,
		/// so a level record with every field zero serializes to zero bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="vipStoneLv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipStoneLv {
			get {
				return _vipStoneLv;
			}
			
			set {
				_vipStoneLv = value;
			}
		}

		private int _needVip = default(int);
		[ProtoMember(2, IsRequired = false, Name="needVip", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int needVip {
			get {
				return _needVip;
			}
			
			set {
				_needVip = value;
			}
		}

		private int _needStone = default(int);
		[ProtoMember(3, IsRequired = false, Name="needStone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int needStone {
			get {
				return _needStone;
			}
			
			set {
				_needStone = value;
			}
		}

		private int _rewardStone = default(int);
		[ProtoMember(4, IsRequired = false, Name="rewardStone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rewardStone {
			get {
				return _rewardStone;
			}
			
			set {
				_rewardStone = value;
			}
		}

		private int _state = default(int);
		/// <summary>
		/// A plain int state, whereas CommonVipStoneTask uses an enum for its state; both are
		/// varints on the wire.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state {
			get {
				return _state;
			}
			
			set {
				_state = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="CommonVipStoneTask")]
	public class CommonVipStoneTask : IExtensible {
		private IExtension extensionObject;
		
		private int _id = default(int);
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

		private int _vipStoneLv = default(int);
		[ProtoMember(2, IsRequired = false, Name="vipStoneLv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipStoneLv {
			get {
				return _vipStoneLv;
			}
			
			set {
				_vipStoneLv = value;
			}
		}

		/// <summary>
		/// Written as its integer value, as a varint under tag 3; values equal to NON_TAKE, the
		/// declared default, are left out.
		/// </summary>
		private EXCLUSIVE_AWARD_TAKE_TYPE _state = default(EXCLUSIVE_AWARD_TAKE_TYPE);
		[ProtoMember(3, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(EXCLUSIVE_AWARD_TAKE_TYPE.NON_TAKE)]
		public EXCLUSIVE_AWARD_TAKE_TYPE state {
			get {
				return _state;
			}
			
			set {
				_state = value;
			}
		}

		private int _condition = default(int);
		[ProtoMember(4, IsRequired = false, Name="condition", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int condition {
			get {
				return _condition;
			}
			
			set {
				_condition = value;
			}
		}

		private int _parameter = default(int);
		[ProtoMember(5, IsRequired = false, Name="parameter", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int parameter {
			get {
				return _parameter;
			}
			
			set {
				_parameter = value;
			}
		}

		private int _rewardStone = default(int);
		[ProtoMember(6, IsRequired = false, Name="rewardStone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int rewardStone {
			get {
				return _rewardStone;
			}
			
			set {
				_rewardStone = value;
			}
		}

		private int _progress = default(int);
		/// <summary>
		/// Tags 4 to 7 are plain ints; a value under 128 takes one byte after the key, so progress
		/// = 100 is 0x38 0x64.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="progress", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int progress {
			get {
				return _progress;
			}
			
			set {
				_progress = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name="CommonVipStoneInfo")]
	public class CommonVipStoneInfo : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// Null when absent on the wire, so code reading the info block checks it before use.
		/// </summary>
		private CommonVipStoneBase _commonVipStoneBase = null;
		[ProtoMember(1, IsRequired = false, Name="commonVipStoneBase", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CommonVipStoneBase commonVipStoneBase {
			get {
				return _commonVipStoneBase;
			}
			set {
				_commonVipStoneBase = value;
			}
		}
		
		/// <summary>
		/// Readonly and getter-only: protobuf-net adds decoded tasks to this existing list, one per
		/// tag-2 element, in wire order.
		/// </summary>
		private readonly List<CommonVipStoneTask> _commonVipStoneTaskList = new List<CommonVipStoneTask>();
		[ProtoMember(2, Name="commonVipStoneTaskList", DataFormat = DataFormat.Default)]
		public List<CommonVipStoneTask> commonVipStoneTaskList {
			get {
				return _commonVipStoneTaskList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="VipStoneInfoResponse")]
	public class VipStoneInfoResponse : IExtensible {
		private IExtension extensionObject;
		
		/// <summary>
		/// Each list element is a length-delimited CommonVipStoneInfo under tag 1 (key byte 0x0A);
		/// an empty list writes nothing, so an empty response encodes to zero bytes.
		/// </summary>
		private readonly List<CommonVipStoneInfo> _commonVipStoneInfoList = new List<CommonVipStoneInfo>();
		[ProtoMember(1, Name="commonVipStoneInfoList", DataFormat = DataFormat.Default)]
		public List<CommonVipStoneInfo> commonVipStoneInfoList {
			get {
				return _commonVipStoneInfoList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="VipStoneBuyRequest")]
	public class VipStoneBuyRequest : IExtensible {
		private IExtension extensionObject;
		
		private int _vipStoneLv = default(int);
		/// <summary>
		/// Tag 1 varint: vipStoneLv = 3 encodes as 0x08 0x03, and 0 is omitted, so a request for
		/// level 0 is an empty message.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="vipStoneLv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int vipStoneLv {
			get {
				return _vipStoneLv;
			}
			
			set {
				_vipStoneLv = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="VipStoneBuyResponse")]
	public class VipStoneBuyResponse : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// Has the same shape as VipStoneRewardTakeResponse: one nested CommonUpdate under tag 1,
		/// or nothing.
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

	[Serializable, ProtoContract(Name="VipStoneRewardTakeRequest")]
	public class VipStoneRewardTakeRequest : IExtensible {
		private IExtension extensionObject;
		
		private int _id = default(int);
		/// <summary>
		/// Tag 1 varint id; zero is the default, so an id of zero leaves the message empty.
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="VipStoneRewardTakeResponse")]
	public class VipStoneRewardTakeResponse : IExtensible {
		private IExtension extensionObject;
		/// <summary>
		/// Null unless the sender wrote tag 1.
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
