/*
 * Declares the chat channels that protobuf-net carries as integers 0 to 4. WORLD, at 0, is the
 * value of any default-initialized channel, and BATTLEING_ and ARMY_ keep their trailing
 * underscores in the contract names as well.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"CHAT_Type")]
    public enum CHAT_Type
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"WORLD", Value = 0)]
        WORLD = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PRIVATE", Value = 1)]
        PRIVATE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TEAM", Value = 2)]
        TEAM = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BATTLEING_", Value = 3)]
        BATTLEING_ = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ARMY_", Value = 4)]
        ARMY_ = 4
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
