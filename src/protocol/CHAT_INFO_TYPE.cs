/*
 * Declares the chat message kinds serialized through protobuf-net, with distinct codes 0 to 5.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"CHAT_INFO_TYPE")]
    public enum CHAT_INFO_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"NORMAL_", Value = 0)]
        NORMAL_ = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SYSTEM", Value = 1)]
        SYSTEM = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"RED_BAG", Value = 2)]
        RED_BAG = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ARMY_SYSTEM", Value = 3)]
        ARMY_SYSTEM = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ARMY_REQUEST", Value = 4)]
        ARMY_REQUEST = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TEAM_APPLY", Value = 5)]
        TEAM_APPLY = 5,
            
        /// <summary>
        /// TEXT, USER, PLAYER and COMMON are all aliases of NORMAL_ at 0. A received 0 cannot tell
        /// them apart, a switch may hold only one label for 0, and converting 0 to a name may
        /// return any of these five.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEXT", Value = 0)]
        TEXT = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"USER", Value = 0)]
        USER = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PLAYER", Value = 0)]
        PLAYER = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COMMON", Value = 0)]
        COMMON = 0
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
