/*
 * Declares the take states of an exclusive award, serialized through protobuf-net as integers 0 to
 * 5 with no gaps. NON_TAKE, at 0, is the value a default-initialized state holds, so an unset
 * state reads as NON_TAKE rather than INVALID.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"EXCLUSIVE_AWARD_TAKE_TYPE")]
    public enum EXCLUSIVE_AWARD_TAKE_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"NON_TAKE", Value = 0)]
        NON_TAKE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TAKE", Value = 1)]
        TAKE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CAN_TAKE", Value = 2)]
        CAN_TAKE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"INVALID", Value = 3)]
        INVALID = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CANNOT_TAKE", Value = 4)]
        CANNOT_TAKE = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FORBIDDEN", Value = 5)]
        FORBIDDEN = 5
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
