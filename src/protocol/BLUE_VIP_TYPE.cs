/*
 * Declares the blue VIP levels that protobuf-net carries as integers 0 to 2. COMMON is the zero
 * value, so a default-initialized field holds it, and the higher numbers follow declaration order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"BLUE_VIP_TYPE")]
    public enum BLUE_VIP_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"COMMON", Value = 0)]
        COMMON = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BLUE_VIP", Value = 1)]
        BLUE_VIP = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SUPER_BLUE_VIP", Value = 2)]
        SUPER_BLUE_VIP = 2
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
