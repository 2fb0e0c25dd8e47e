/*
 * Defines the request and response for querying honor score log entries for a uid, plus the
 * CommonHonorScoreLog entry type that the response repeats. The request sends one string. The
 * response holds a list that protobuf-net fills with one CommonHonorScoreLog per repeated tag-1
 * element, and each entry carries a long time value, two ints and a reason string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;
namespace protocol {
	[Serializable, ProtoContract(Name="HonorScoreLogQueryRequest")]
	public class HonorScoreLogQueryRequest : IExtensible {
		private IExtension extensionObject;
		
		private string _Uid = string.Empty;
		/// <summary>
		/// The member is capitalized here, unlike the lowercase uid in other requests; Name only
		/// labels the field, and tag 1 is what the wire uses.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="Uid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string Uid {
			get {
				return _Uid;
			}
			
			set {
				_Uid = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="HonorScoreLogQueryResponse")]
	public class HonorScoreLogQueryResponse : IExtensible {
		private IExtension extensionObject;
		
		/// <summary>
		/// Each element is a length-delimited embedded message under tag 1; an empty list produces
		/// no bytes.
		/// </summary>
		private readonly List<CommonHonorScoreLog> _list = new List<CommonHonorScoreLog>();
		[ProtoMember(1, Name="list", DataFormat = DataFormat.Default)]
		public List<CommonHonorScoreLog> list {
			get {
				return _list;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name="CommonHonorScoreLog")]
	public class CommonHonorScoreLog : IExtensible {
		private IExtension extensionObject;
		
		private long _createTime = default(long);
		[ProtoMember(1, IsRequired = false, Name="createTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long createTime {
			get {
				return _createTime;
			}
			
			set {
				_createTime = value;
			}
		}

		/// <summary>
		/// Signed and sent as a two's-complement varint, so a change of -5 takes ten bytes while +5
		/// takes one.
		/// </summary>
		private int _scoreChange = default(int);
		[ProtoMember(2, IsRequired = false, Name="scoreChange", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int scoreChange {
			get {
				return _scoreChange;
			}
			
			set {
				_scoreChange = value;
			}
		}

		private int _curScore = default(int);
		[ProtoMember(3, IsRequired = false, Name="curScore", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int curScore {
			get {
				return _curScore;
			}
			
			set {
				_curScore = value;
			}
		}

		private string _reason = string.Empty;
		[ProtoMember(4, IsRequired = false, Name="reason", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string reason {
			get {
				return _reason;
			}
			
			set {
				_reason = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
