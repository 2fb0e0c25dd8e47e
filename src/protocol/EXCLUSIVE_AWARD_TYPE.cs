/*
 * Declares the exclusive award categories carried over protobuf-net, with distinct codes 0 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"EXCLUSIVE_AWARD_TYPE")]
    public enum EXCLUSIVE_AWARD_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EXCLUSIVE_AWARD_NONE", Value = 0)]
        EXCLUSIVE_AWARD_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NEWBIE", Value = 1)]
        NEWBIE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DAILY", Value = 2)]
        DAILY = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LEVEL", Value = 3)]
        LEVEL = 3,
            
        /// <summary>
        /// None and EMPTY are aliases of EXCLUSIVE_AWARD_NONE at 0. Once serialized the three
        /// cannot be told apart, and only one of them may label a switch case.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"None", Value = 0)]
        None = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EMPTY", Value = 0)]
        EMPTY = 0
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
