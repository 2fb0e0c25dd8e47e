#pragma warning disable CS1591, CS0612

namespace protocol
{
  
    /// <summary>
    /// The 28 members run from 0 to 27 with no gaps. Since protobuf-net writes an enum as its
    /// integer, renumbering an existing member changes what a peer on the other side reads, whereas
    /// renaming only the C# identifier does not move any value. New keys go after ASTROLOGY with
    /// value 28 upward.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"NOTICE_KEY")]
    public enum NOTICE_KEY
    {
            
      /// <summary>
      /// MAIL, at 0, is also what a NOTICE_KEY field holds when nothing has set it, because 0 is
      /// default(NOTICE_KEY) in C#.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MAIL", Value=0)]
      MAIL = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT", Value=1)]
      ACHIEVEMENT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TASK_DAILY", Value=2)]
      TASK_DAILY = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIGN", Value=3)]
      SIGN = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_APPLY", Value=4)]
      FRIEND_APPLY = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LUCK", Value=5)]
      LUCK = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIP", Value=6)]
      VIP = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTION", Value=7)]
      ACTION = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QQ_NORMAL", Value=8)]
      QQ_NORMAL = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QQ_BLUE_VIP", Value=9)]
      QQ_BLUE_VIP = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WE_AWARD", Value=10)]
      WE_AWARD = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LUCK_RECHARGE", Value=11)]
      LUCK_RECHARGE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARMY_TASK", Value=12)]
      ARMY_TASK = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_BOX", Value=13)]
      BATTLE_BOX = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHESSBOARD", Value=14)]
      CHESSBOARD = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIP_STONE_NOTICE", Value=15)]
      VIP_STONE_NOTICE = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARMY_SIGN_IN", Value=16)]
      ARMY_SIGN_IN = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARMY_WEEK_DEVOTE_BOX", Value=17)]
      ARMY_WEEK_DEVOTE_BOX = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RELATION_APPLY", Value=18)]
      RELATION_APPLY = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PASSPORT_LV", Value=19)]
      PASSPORT_LV = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIMIT_BOX_NEW_USER", Value=20)]
      LIMIT_BOX_NEW_USER = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ANNIVERSARY_NOTICE", Value=21)]
      ANNIVERSARY_NOTICE = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVERY_CHARGE", Value=22)]
      EVERY_CHARGE = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARMY_INFO", Value=23)]
      ARMY_INFO = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_NOVICE", Value=24)]
      EVENT_NOVICE = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOTICE_REVEL_ENCORE", Value=25)]
      NOTICE_REVEL_ENCORE = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_NOVICE_LIMIT_TASK", Value=26)]
      EVENT_NOVICE_LIMIT_TASK = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ASTROLOGY", Value=27)]
      ASTROLOGY = 27
    }
  
    /// <summary>
    /// Four states numbered 0 to 3; OFFLINE is 0, so an unset ONLINE_STATUS reads as OFFLINE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ONLINE_STATUS")]
    public enum ONLINE_STATUS
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OFFLINE", Value=0)]
      OFFLINE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ONLINE", Value=1)]
      ONLINE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TEAMING", Value=2)]
      TEAMING = 2,
            
      /// <summary>
      /// The member name and its Name attribute are both BATTLEING, so any schema built from this
      /// contract uses that exact spelling.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BATTLEING", Value=3)]
      BATTLEING = 3
    }
  
    /// <summary>
    /// NONE_ at 0 keeps a trailing underscore in both the identifier and the Name attribute. Values
    /// 12, 13 and 14 have no member here, so the numbering is not contiguous.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RANK_TYPE")]
    public enum RANK_TYPE
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE_", Value=0)]
      NONE_ = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SCORE", Value=1)]
      SCORE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MVP", Value=2)]
      MVP = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"KILL", Value=3)]
      KILL = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGENDARY", Value=4)]
      LEGENDARY = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RATE", Value=5)]
      RATE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAXSCORE", Value=6)]
      MAXSCORE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REDBAG", Value=7)]
      REDBAG = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_PROFICIENCY", Value=8)]
      HERO_PROFICIENCY = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RATE_SUB", Value=9)]
      RATE_SUB = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MASTERPOINT", Value=10)]
      MASTERPOINT = 10,
            
      /// <summary>
      /// The jump follows here: ARMY is 11 and the next member is 15.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ARMY", Value=11)]
      ARMY = 11,
            
      /// <summary>
      /// Because the gap leaves 12 to 14 unassigned, code that loops from 0 to the highest value,
      /// or uses these values as array indexes, meets integers with no named member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_BATTLE", Value=15)]
      HERO_BATTLE = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PVE", Value=16)]
      PVE = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEDAL_RECOMMEND", Value=17)]
      MEDAL_RECOMMEND = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_LV", Value=18)]
      ACHIEVEMENT_LV = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPETITION_SCORE", Value=19)]
      COMPETITION_SCORE = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LUCK_TREE", Value=20)]
      LUCK_TREE = 20,
            
      /// <summary>
      /// FRIEND_INTIMACY, at 21, is the highest value, while the enum has only 18 members.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_INTIMACY", Value=21)]
      FRIEND_INTIMACY = 21
    }
  
    /// <summary>
    /// Four shop kinds numbered 0 to 3; SHOP_NORMAL at 0 is the default for an unset field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SHOP_TYPE")]
    public enum SHOP_TYPE
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_NORMAL", Value=0)]
      SHOP_NORMAL = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_MYSTERY", Value=1)]
      SHOP_MYSTERY = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_DISCOUNT", Value=2)]
      SHOP_DISCOUNT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_FIRST_RECHARGE_LIMIT", Value=3)]
      SHOP_FIRST_RECHARGE_LIMIT = 3
    }
  
    /// <summary>
    /// NORMAL__ at 0, spelled with two trailing underscores in both places, is the default
    /// TEAM_TYPE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TEAM_TYPE")]
    public enum TEAM_TYPE
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL__", Value=0)]
      NORMAL__ = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DIY", Value=1)]
      DIY = 1,
            
      /// <summary>
      /// BLUE at 2 is the last member; a new team type would take 3.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BLUE", Value=2)]
      BLUE = 2
    }
  
}

#pragma warning restore CS1591, CS0612
