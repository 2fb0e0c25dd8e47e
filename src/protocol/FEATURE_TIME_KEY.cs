/*
 * Declares the keys that identify time-limited features, serialized through protobuf-net as
 * integers. Each member has its own number, so unlike some of the sibling enums no two names
 * collide, and a received value maps back to a single name. The numbers are sparse: 0 to 11, then
 * 19 to 65, then 1000 and 1001. A loop over a numeric range, or an array indexed by key, would
 * therefore meet undeclared values. FEATURE_TIME_NONE at 0 is the value a default-initialized key
 * holds.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// The contract name equals the C# type name, and each member's ProtoEnum Name equals its
    /// member name, so schema names and code names match one for one. Only Value reaches the binary
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FEATURE_TIME_KEY")]
    public enum FEATURE_TIME_KEY
    {
            
        /// <summary>
        /// Zero is the key with no feature. Casting any unlisted number, such as 12, gives a value
        /// that Enum.IsDefined reports as not defined.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"FEATURE_TIME_NONE", Value = 0)]
        FEATURE_TIME_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LUCK_DIAL", Value = 1)]
        LUCK_DIAL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LIMIT_DIS", Value = 2)]
        LIMIT_DIS = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"COST_SURPRISES", Value = 3)]
        COST_SURPRISES = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MYSTERY_STORE", Value = 4)]
        MYSTERY_STORE = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"OLD_INVITE", Value = 5)]
        OLD_INVITE = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LUCK_TREE_TIME", Value = 6)]
        LUCK_TREE_TIME = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"GRAB_RED_PACK", Value = 7)]
        GRAB_RED_PACK = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SPRING_DRAW", Value = 8)]
        SPRING_DRAW = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHESSBOARD_DRAW", Value = 9)]
        CHESSBOARD_DRAW = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"VIP_STONE", Value = 10)]
        VIP_STONE = 10,
            
        [global::ProtoBuf.ProtoEnum(Name = @"VIP_DOUBLE_BUFF", Value = 11)]
        VIP_DOUBLE_BUFF = 11,
            
        /// <summary>
        /// The numbering jumps from 11 to 19, so keys 12 through 18 are not declared. A peer that
        /// sends one of them produces a value with no member name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LIMIT_RECHARGE_BOX", Value = 19)]
        LIMIT_RECHARGE_BOX = 19,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ANNIVERSARY", Value = 20)]
        ANNIVERSARY = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ARROW_DRAW", Value = 21)]
        ARROW_DRAW = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EVERY_CHARGE_ACTION", Value = 22)]
        EVERY_CHARGE_ACTION = 22,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DOUBLE_SEVENTH_FESTIVAL", Value = 23)]
        DOUBLE_SEVENTH_FESTIVAL = 23,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CARNIVAL_FESTIVAL", Value = 24)]
        CARNIVAL_FESTIVAL = 24,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ZHONGYUAN_FESTIVAL", Value = 25)]
        ZHONGYUAN_FESTIVAL = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LVBU_FESTIVAL", Value = 26)]
        LVBU_FESTIVAL = 26,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SEARCH_NOTICE", Value = 27)]
        SEARCH_NOTICE = 27,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MID_AUTUMN", Value = 28)]
        MID_AUTUMN = 28,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NATIONAL_DAY", Value = 29)]
        NATIONAL_DAY = 29,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHECK_GARBAGE", Value = 30)]
        CHECK_GARBAGE = 30,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HALLOWEEN", Value = 31)]
        HALLOWEEN = 31,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DOUBLE_ELEVEN", Value = 32)]
        DOUBLE_ELEVEN = 32,
            
        [global::ProtoBuf.ProtoEnum(Name = @"REVEL_ENCORE", Value = 33)]
        REVEL_ENCORE = 33,
            
        [global::ProtoBuf.ProtoEnum(Name = @"THANKSGIVING_DAY", Value = 34)]
        THANKSGIVING_DAY = 34,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ROULETTE", Value = 35)]
        ROULETTE = 35,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BIG_STOMACH_KING", Value = 36)]
        BIG_STOMACH_KING = 36,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHRISTMAS", Value = 37)]
        CHRISTMAS = 37,
            
        [global::ProtoBuf.ProtoEnum(Name = @"NEW_YEAR", Value = 38)]
        NEW_YEAR = 38,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LA_BA_FESTIVAL", Value = 39)]
        LA_BA_FESTIVAL = 39,
            
        [global::ProtoBuf.ProtoEnum(Name = @"END_OF_PERIOD_WISH", Value = 40)]
        END_OF_PERIOD_WISH = 40,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_LIST", Value = 41)]
        CHINESE_NEW_YEAR_LIST = 41,
            
        /// <summary>
        /// In CHINESE_NEW_YEAR_42 through CHINESE_NEW_YEAR_46, each suffix equals the member's own
        /// Value, from 42 to 46, so the name and the number agree only while both are kept as they
        /// are.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_42", Value = 42)]
        CHINESE_NEW_YEAR_42 = 42,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_43", Value = 43)]
        CHINESE_NEW_YEAR_43 = 43,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_44", Value = 44)]
        CHINESE_NEW_YEAR_44 = 44,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_45", Value = 45)]
        CHINESE_NEW_YEAR_45 = 45,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHINESE_NEW_YEAR_46", Value = 46)]
        CHINESE_NEW_YEAR_46 = 46,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LANTERN_FESTIVAL", Value = 47)]
        LANTERN_FESTIVAL = 47,
            
        [global::ProtoBuf.ProtoEnum(Name = @"VALENTINE_DAY", Value = 48)]
        VALENTINE_DAY = 48,
            
        [global::ProtoBuf.ProtoEnum(Name = @"DRAGON_LOOKING_UP", Value = 49)]
        DRAGON_LOOKING_UP = 49,
            
        /// <summary>
        /// BIG_STOMACH_KING_V2 is a separate key, 50, distinct from BIG_STOMACH_KING at 36. The two
        /// are not aliases and serialize as different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"BIG_STOMACH_KING_V2", Value = 50)]
        BIG_STOMACH_KING_V2 = 50,
            
        [global::ProtoBuf.ProtoEnum(Name = @"WOMEN_S_DAY", Value = 51)]
        WOMEN_S_DAY = 51,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FENGSHEN", Value = 52)]
        FENGSHEN = 52,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SEEK_MEDICAL_ADVICE", Value = 53)]
        SEEK_MEDICAL_ADVICE = 53,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LUO_ZI_WU_HUI", Value = 54)]
        LUO_ZI_WU_HUI = 54,
            
        [global::ProtoBuf.ProtoEnum(Name = @"SUPER_DOLL_MACHINE", Value = 55)]
        SUPER_DOLL_MACHINE = 55,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HONG_MEI_AO_GU", Value = 56)]
        HONG_MEI_AO_GU = 56,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LONG_YUE_YE_TAN", Value = 57)]
        LONG_YUE_YE_TAN = 57,
            
        /// <summary>
        /// SEARCH_NOTICE_v2, 58, is likewise separate from SEARCH_NOTICE at 27. Its lowercase
        /// suffix is spelled the same way in the contract name, so parsing by name, which is
        /// case-sensitive by default, needs that exact spelling.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SEARCH_NOTICE_v2", Value = 58)]
        SEARCH_NOTICE_v2 = 58,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HUA_ZHA_QING_YUAN", Value = 59)]
        HUA_ZHA_QING_YUAN = 59,
            
        [global::ProtoBuf.ProtoEnum(Name = @"HUAI_JIN_WO_YU", Value = 60)]
        HUAI_JIN_WO_YU = 60,
            
        /// <summary>
        /// This member name is used exactly as spelled, both in code and in the contract name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"WHELL_OF_FURTUNE", Value = 61)]
        WHELL_OF_FURTUNE = 61,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LATE_CONFESSION", Value = 62)]
        LATE_CONFESSION = 62,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CANDY_FIGHT", Value = 63)]
        CANDY_FIGHT = 63,
            
        [global::ProtoBuf.ProtoEnum(Name = @"XIAO_YAO_YOU", Value = 64)]
        XIAO_YAO_YOU = 64,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ZONG_QING_DAN_ZHOU", Value = 65)]
        ZONG_QING_DAN_ZHOU = 65,
            
        /// <summary>
        /// After ZONG_QING_DAN_ZHOU at 65 the numbers jump to 1000. A varint holds 7 bits per byte,
        /// so values 0 to 65 take one byte, while 1000, which is ten bits wide, takes two.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"HOURLY_ACTIVITY", Value = 1000)]
        HOURLY_ACTIVITY = 1000,
            
        /// <summary>
        /// ASTROLOGY_ACTIVITY, at 1001, is the largest key, and it also encodes in two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ASTROLOGY_ACTIVITY", Value = 1001)]
        ASTROLOGY_ACTIVITY = 1001
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
