/*
 * Declares the protobuf-net skill id enum, whose single member goes on the wire as 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"SKILL_ID")]
    public enum SKILL_ID
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"JUNLV_HP", Value = 1)]
        JUNLV_HP = 1,
    }

}
