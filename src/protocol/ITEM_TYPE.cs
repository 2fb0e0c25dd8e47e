/*
 * Declares the item and reward type codes serialized through protobuf-net as integers. Every
 * member has its own number, so a received code maps to one name. The numbers run 0 to 22, 25 to
 * 28, 34, 36 to 38 and 41 to 53, leaving gaps that a range loop or an array indexed by code would
 * hit. NONE at 0 is the value of a default-initialized field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"ITEM_TYPE")]
    public enum ITEM_TYPE
    {
            
        /// <summary>
        /// This NONE belongs only to ITEM_TYPE. BATTLE_TYPE has its own NONE, so code that uses
        /// both must qualify it with the type name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 0)]
        NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COIN", Value = 1)]
        COIN = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GOLD", Value = 2)]
        GOLD = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EXP", Value = 3)]
        EXP = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MEDAL_MONEY", Value = 4)]
        MEDAL_MONEY = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO", Value = 5)]
        HERO = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN", Value = 6)]
        SKIN = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_TEST", Value = 7)]
        HERO_TEST = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MEDAL_BAG", Value = 8)]
        MEDAL_BAG = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MEDAL_ID", Value = 9)]
        MEDAL_ID = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DIAM", Value = 10)]
        DIAM = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GIFT", Value = 11)]
        GIFT = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SUIPIAN", Value = 12)]
        SUIPIAN = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM", Value = 13)]
        ITEM = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"RANK_SCORE", Value = 14)]
        RANK_SCORE = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MAX_RANK_SCORE", Value = 15)]
        MAX_RANK_SCORE = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HEAD_BOX_ID", Value = 16)]
        HEAD_BOX_ID = 16,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN_TEST", Value = 17)]
        SKIN_TEST = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_TEST_DAY", Value = 18)]
        HERO_TEST_DAY = 18,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HEAD_IMAGE", Value = 19)]
        HEAD_IMAGE = 19,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_FREE", Value = 20)]
        HERO_FREE = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MONTH_CARD", Value = 21)]
        MONTH_CARD = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_CRYSTAL", Value = 22)]
        HERO_CRYSTAL = 22,
            
        /// <summary>
        /// Values 23 and 24 are skipped between HERO_CRYSTAL and CHANGE_NAME_CARD, so casting
        /// either one gives an undeclared value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CHANGE_NAME_CARD", Value = 25)]
        CHANGE_NAME_CARD = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ARMY_CHANGE_NAME_CARD", Value = 26)]
        ARMY_CHANGE_NAME_CARD = 26,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LA_BA", Value = 27)]
        LA_BA = 27,
            
        [global::ProtoBuf.ProtoEnum(Name = @"RESURRECT_COIN", Value = 28)]
        RESURRECT_COIN = 28,
            
        /// <summary>
        /// The numbering jumps from 28 to 34, leaving 29 through 33 undeclared.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CHESSBOARD_DICE", Value = 34)]
        CHESSBOARD_DICE = 34,
            
        /// <summary>
        /// Value 35 is skipped between CHESSBOARD_DICE and BATTLE_BUBBLE.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"BATTLE_BUBBLE", Value = 36)]
        BATTLE_BUBBLE = 36,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_BOX_ID", Value = 37)]
        CHAT_BOX_ID = 37,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EMOTICON", Value = 38)]
        EMOTICON = 38,
            
        /// <summary>
        /// Values 39 and 40 are skipped. From HERO_CHIP on, the numbers run without gaps up to
        /// DIAMOND at 53.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_CHIP", Value = 41)]
        HERO_CHIP = 41,
            
        /// <summary>
        /// SKIN_TEST_DAY, 42, is its own code, apart from SKIN_TEST at 17, just as HERO_TEST_DAY at
        /// 18 is apart from HERO_TEST at 7.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SKIN_TEST_DAY", Value = 42)]
        SKIN_TEST_DAY = 42,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HONOR", Value = 43)]
        HONOR = 43,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_FRAGMENT", Value = 44)]
        HERO_FRAGMENT = 44,
            
        /// <summary>
        /// SKINS, 45, is a separate code from SKIN at 6. The two names differ by one letter, so
        /// mixing them up changes the number that is sent.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SKINS", Value = 45)]
        SKINS = 45,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DECORATION", Value = 46)]
        DECORATION = 46,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_FRAME_SKIN", Value = 47)]
        CHAT_FRAME_SKIN = 47,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SKILL", Value = 48)]
        SKILL = 48,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HERO_DECORATION", Value = 49)]
        HERO_DECORATION = 49,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GOOD", Value = 50)]
        GOOD = 50,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GRAIN", Value = 51)]
        GRAIN = 51,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CRYSTAL", Value = 52)]
        CRYSTAL = 52,
            
        /// <summary>
        /// DIAMOND, 53, is distinct from DIAM at 10, and both are valid codes. The highest member
        /// value is 53, which still fits in a single varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DIAMOND", Value = 53)]
        DIAMOND = 53
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
