/*
 * Protobuf-net response contract with a nested CommonAstrologyInfo, a reset timestamp, a list of
 * integer ids, a free-use counter and a nested CommonUpdate under tags 1 to 5. It uses the same
 * member types as AstrologyAwardResponse but under different tag numbers, so bytes from one
 * message do not decode as the other. Scalars equal to their default and null nested messages are
 * skipped on write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"AstrologyInfoResponse")]
    public class AstrologyInfoResponse : global::ProtoBuf.IExtensible
    {
        public AstrologyInfoResponse() {}
        
        private CommonAstrologyInfo _commonAstrologyInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonAstrologyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonAstrologyInfo commonAstrologyInfo
        {
            get { return _commonAstrologyInfo; }
            set { _commonAstrologyInfo = value; }
        }
        private long _NextResetTimeUnix = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NextResetTimeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long NextResetTimeUnix
        {
            get { return _NextResetTimeUnix; }
            set { _NextResetTimeUnix = value; }
        }
        private readonly List<int> _AstrologyIdList = new List<int>();
        /// <summary>
        /// The list is read-only and created up front, so the serializer appends each incoming id
        /// to it. It is never null, and an absent field leaves it empty. Without IsPacked, each id
        /// is written as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"AstrologyIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> AstrologyIdList
        {
            get { return _AstrologyIdList; }
        }

        private int _FreeTimes = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FreeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FreeTimes
        {
            get { return _FreeTimes; }
            set { _FreeTimes = value; }
        }
        private CommonUpdate _commonUpdate;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields whose tags are not declared here are kept in this object instead of being
        /// discarded.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
