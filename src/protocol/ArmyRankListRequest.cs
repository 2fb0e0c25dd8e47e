/*
 * Declares the protobuf-net request message, which carries three optional integers at tags 2, 4
 * and 5 that the serializer reads and writes through the attributed properties. Each integer
 * defaults to 0. Because each is optional with a matching default, it is left off the wire while
 * it is 0, so a receiver cannot tell an explicit 0 from an unset field.
 */
using System;
using ProtoBuf;

namespace protocol
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyRankListRequest")]
	public class ArmyRankListRequest : global::ProtoBuf.IExtensible
	{
		
		private int _rankSubType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankSubType
		{
			get { return _rankSubType; }
			set { _rankSubType = value; }
		}
		
		private int _startRank = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startRank
		{
			get { return _startRank; }
			set { _startRank = value; }
		}
		
		private int _endRank = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int endRank
		{
			get { return _endRank; }
			set { _endRank = value; }
		}
		/// <summary>
		/// Holds tags this contract does not declare, so they survive being read and then written
		/// again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
