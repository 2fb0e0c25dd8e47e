/*
 * Declares the protobuf-net enums used by protocol messages; each ProtoContract and ProtoEnum
 * attribute gives the type or value name used in the message schema, and every ProtoEnum Value
 * equals the C# constant it annotates, with attribute names matching member names.
 */
using ProtoBuf;


namespace protocol
{
    /// <summary>
    /// Three states numbered 0 to 2.
    /// </summary>
    [ProtoContract(Name = "ARMY_RED_GET_STATE")]
    public enum ARMY_RED_GET_STATE
    {
        [ProtoEnum(Name = "ALEADY_GET", Value = 0)]
        ALEADY_GET = 0,
        [ProtoEnum(Name = "ALEADY_FINISH", Value = 1)]
        ALEADY_FINISH = 1,
        [ProtoEnum(Name = "GET_NUM_LIMIT", Value = 2)]
        GET_NUM_LIMIT = 2
    }

    [ProtoContract(Name = "ARMY_RED_TYPE")]
    public enum ARMY_RED_TYPE
    {
        [ProtoEnum(Name = "COIN_RED", Value = 0)]
        COIN_RED = 0,
        [ProtoEnum(Name = "GOLD_RED", Value = 1)]
        GOLD_RED = 1,
        /// <summary>
        /// COIN_RED_BAG reuses 0, so it equals COIN_RED, and a received 0 cannot tell the two names
        /// apart.
        /// </summary>
        [ProtoEnum(Name = "COIN_RED_BAG", Value = 0)]
        COIN_RED_BAG = 0
    }

    [ProtoContract(Name = "ARMY_WAREHOUSE_FROM_TYPE")]
    public enum ARMY_WAREHOUSE_FROM_TYPE
    {
        [ProtoEnum(Name = "FROM_PLAYER", Value = 0)]
        FROM_PLAYER = 0,
        [ProtoEnum(Name = "FROM_PLUNDER", Value = 1)]
        FROM_PLUNDER = 1,
        [ProtoEnum(Name = "FROM_DEVOTE_RANK", Value = 2)]
        FROM_DEVOTE_RANK = 2,
        /// <summary>
        /// FROM_DONATE also has value 0, so once decoded it is the same value as FROM_PLAYER.
        /// </summary>
        [ProtoEnum(Name = "FROM_DONATE", Value = 0)]
        FROM_DONATE = 0
    }

    [ProtoContract(Name = "BAN_PICK_SWITCH_TYPE")]
    public enum BAN_PICK_SWITCH_TYPE
    {
        [ProtoEnum(Name = "WANT_BAN", Value = 0)]
        WANT_BAN = 0,
        /// <summary>
        /// The trailing underscores in BAN_ and PICK_ are part of the schema names and must stay as
        /// written.
        /// </summary>
        [ProtoEnum(Name = "BAN_", Value = 1)]
        BAN_ = 1,
        [ProtoEnum(Name = "PICK_", Value = 2)]
        PICK_ = 2,
        [ProtoEnum(Name = "WANT_PICK", Value = 3)]
        WANT_PICK = 3
    }

    /// <summary>
    /// Four ban-pick statuses, numbered 0 to 3 in both the attribute and the constant.
    /// </summary>
    [ProtoContract(Name = "BATTLE_BAN_PICK_STATUS")]
    public enum BATTLE_BAN_PICK_STATUS
    {
        [ProtoEnum(Name = "BAN", Value = 0)]
        BAN = 0,
        [ProtoEnum(Name = "PICK", Value = 1)]
        PICK = 1,
        [ProtoEnum(Name = "PER_READY", Value = 2)]
        PER_READY = 2,
        [ProtoEnum(Name = "DEFAULT_VIEW", Value = 3)]
        DEFAULT_VIEW = 3
    }

    /// <summary>
    /// Twelve result codes numbered 0 to 11, each attribute name equal to its member name.
    /// </summary>
    [ProtoContract(Name = "BATTLE_RESULT_TYPE")]
    public enum BATTLE_RESULT_TYPE
    {
        [ProtoEnum(Name = "cs", Value = 0)]
        cs = 0,
        [ProtoEnum(Name = "sl", Value = 1)]
        sl = 1,
        [ProtoEnum(Name = "dq", Value = 2)]
        dq = 2,
        [ProtoEnum(Name = "sr", Value = 3)]
        sr = 3,
        [ProtoEnum(Name = "sw", Value = 4)]
        sw = 4,
        [ProtoEnum(Name = "tk", Value = 5)]
        tk = 5,
        [ProtoEnum(Name = "ss", Value = 6)]
        ss = 6,
        [ProtoEnum(Name = "jd", Value = 7)]
        jd = 7,
        [ProtoEnum(Name = "db", Value = 8)]
        db = 8,
        [ProtoEnum(Name = "sj", Value = 9)]
        sj = 9,
        [ProtoEnum(Name = "kc", Value = 10)]
        kc = 10,
        /// <summary>
        /// zg has the highest value, 11.
        /// </summary>
        [ProtoEnum(Name = "zg", Value = 11)]
        zg = 11
    }
        
}
