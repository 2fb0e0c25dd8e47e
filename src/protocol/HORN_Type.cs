/*
 * Declares the horn kinds serialized through protobuf-net as 0 to 2. NORMAL is the zero value and
 * so the default, and the numbers rise in declaration order, silver then gold.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"HORN_Type")]
    public enum HORN_Type
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"NORMAL", Value = 0)]
        NORMAL = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SILVER_HORN", Value = 1)]
        SILVER_HORN = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GOLD_HORN", Value = 2)]
        GOLD_HORN = 2
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
