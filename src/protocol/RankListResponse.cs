/*
 * Reply with one CommonArenaRank entry, myRankInfo, at tag 1 and a repeated list of
 * CommonArenaRank entries at tag 2, both nested protobuf-net messages.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "RankListResponse")]
    [global::System.SerializableAttribute]
    public class RankListResponse : global::ProtoBuf.IExtensible
    {
        public RankListResponse() { }

        /// <summary>
        /// Optional and null by default, so a reply without this entry leaves it null while
        /// rankList can still hold entries.
        /// </summary>
        private CommonArenaRank _myRankInfo;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "myRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CommonArenaRank myRankInfo
        {
            get { return _myRankInfo; }
            set { _myRankInfo = value; }
        }

        /// <summary>
        /// Created once and get-only; protobuf-net adds each decoded entry to it in wire order, so
        /// the list keeps the sender's ordering.
        /// </summary>
        private readonly List<CommonArenaRank> _rankList = new List<CommonArenaRank>();

        [global::ProtoBuf.ProtoMemberAttribute(2, Name = "rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonArenaRank> rankList
        {
            get { return _rankList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
