/*
 * Declares the battle status values serialized through protobuf-net. Each member is encoded as its
 * integer, 0 through 4 in declaration order, and a default-initialized status is SEL.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"BATTLE_STATUS")]
    public enum BATTLE_STATUS
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"SEL", Value = 0)]
        SEL = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SEL_SKIN", Value = 1)]
        SEL_SKIN = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LOADING", Value = 2)]
        LOADING = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BEGIN", Value = 3)]
        BEGIN = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"END", Value = 4)]
        END = 4
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
