/*
 * Declares the cost surprise kinds serialized through protobuf-net as 0 to 2. NOO is the zero
 * value, so a default-initialized field holds it rather than a hero or skin kind.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"COST_SURPRISES_TYPE")]
    public enum COST_SURPRISES_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"NOO", Value = 0)]
        NOO = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_TYPE", Value = 1)]
        HERO_TYPE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN_TYPE", Value = 2)]
        SKIN_TYPE = 2
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
