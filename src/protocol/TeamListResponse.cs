/*
 * Wraps a repeated list of TeamUser messages under tag 1 as the team-list reply.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace protocol
{
    [Serializable, ProtoContract(Name=@"TeamListResponse")]
    public class TeamListResponse : IExtensible
    {
        /// <summary>
        /// Readonly and getter-only: protobuf-net adds into this existing list on read, so it is
        /// never null, and an empty list writes nothing.
        /// </summary>
        private readonly List<TeamUser> _userlist = new List<TeamUser>();
        [ProtoMember(1, Name=@"userlist", DataFormat = DataFormat.Default)]
        public List<TeamUser> userlist
        {
            get { return _userlist; }
        }
    
        private IExtension extensionObject;
        public TeamListResponse() {}
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        
    }
    
}
