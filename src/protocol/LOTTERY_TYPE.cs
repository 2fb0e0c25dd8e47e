/*
 * Declares the two lottery kinds serialized through protobuf-net. DRAW_HERO is 0 and so the
 * default of a default-initialized value, and DRAW_SKIN is 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"LOTTERY_TYPE")]
    public enum LOTTERY_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"DRAW_HERO", Value = 0)]
        DRAW_HERO = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DRAW_SKIN", Value = 1)]
        DRAW_SKIN = 1
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
