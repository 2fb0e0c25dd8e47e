/*
 * Declares a protobuf enum whose single member, GM, maps to wire value 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"BUFF_ID")]
    public enum BUFF_ID
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"GM", Value = 1)]
        GM = 1,
    }

}
