/*
 * Declares the kinds of army chat event serialized through protobuf-net, numbered 0 to 7 with no
 * gaps. Only the number goes into the binary encoding, so changing a Value breaks agreement with
 * any peer that uses this contract.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"CHAT_ARMY_TYPE")]
    public enum CHAT_ARMY_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"JOIN", Value = 0)]
        JOIN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EXIT", Value = 1)]
        EXIT = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"KICK", Value = 2)]
        KICK = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DEVOTE", Value = 3)]
        DEVOTE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SIGN_IN", Value = 4)]
        SIGN_IN = 4,
            
        /// <summary>
        /// PLUNDER_ keeps its trailing underscore in both the member name and its contract name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"PLUNDER_", Value = 5)]
        PLUNDER_ = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"WAREHOUSE_DONATE", Value = 6)]
        WAREHOUSE_DONATE = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FIRST_RED", Value = 7)]
        FIRST_RED = 7
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
