/*
 * Returns the id of a newly created team as one optional int64 varint under tag 1; a teamId of 0
 * equals the default and is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"TeamCreateResponse")]
    public class TeamCreateResponse : IExtensible
    {
        private long _teamId;
        [ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
        public long teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }

    
        private IExtension extensionObject;
        public TeamCreateResponse() {}
        /// <summary>
        /// Holds unknown fields so they survive a read and re-write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

}
