/*
 * Declares the battle type codes that protobuf-net serializes as plain integers. The values run 0
 * to 18, skip 19, then continue with 20 and 21, so code must not treat them as a dense range or
 * use them as an array index. Three names share 0, which is also the value a default-initialized
 * battle type holds.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"BATTLE_TYPE")]
    public enum BATTLE_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ALL", Value = 0)]
        ALL = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FIVE_VS_FIVE", Value = 1)]
        FIVE_VS_FIVE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ONE_VS_ALL", Value = 2)]
        ONE_VS_ALL = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ONE_VS_ONE", Value = 3)]
        ONE_VS_ONE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"RANK_BATTLE", Value = 4)]
        RANK_BATTLE = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"STRONG_HOLD", Value = 5)]
        STRONG_HOLD = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CARRY_FLAG", Value = 6)]
        CARRY_FLAG = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DESTROY", Value = 7)]
        DESTROY = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SURVIVAL", Value = 8)]
        SURVIVAL = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ORE_CAR", Value = 9)]
        ORE_CAR = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BOSS", Value = 10)]
        BOSS = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MAX_RANK", Value = 11)]
        MAX_RANK = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PROTECT", Value = 12)]
        PROTECT = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MATCH", Value = 13)]
        MATCH = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CLONE", Value = 14)]
        CLONE = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SPECIAL_TASK", Value = 15)]
        SPECIAL_TASK = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COMPETITION", Value = 16)]
        COMPETITION = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"PLUNDER", Value = 17)]
        PLUNDER = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_CHALLENGE", Value = 18)]
        HERO_CHALLENGE = 18,
            
        /// <summary>
        /// The numbering jumps from 18 to 20 here, and 19 has no member. A 19 cast to this type is
        /// therefore not a declared value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ESCAPE", Value = 20)]
        ESCAPE = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COMPETITION_V2", Value = 21)]
        COMPETITION_V2 = 21,
            
        /// <summary>
        /// NONE and FIGHT below are aliases of ALL, and all three are the same value 0. A switch
        /// can have only one case label for them, and turning 0 back into a name may give any of
        /// the three.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 0)]
        NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FIGHT", Value = 0)]
        FIGHT = 0
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
