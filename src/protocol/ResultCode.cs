/*
 * Defines the result codes that travel as enum numbers in protobuf-net messages, running 1 to 12
 * with no gaps. Only the number goes on the wire, so a code's value must not change once peers use
 * it.
 */
namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
  public enum ResultCode
  {
    /// <summary>
    /// Each ProtoEnum Value repeats the member's C# value, so if one is edited the other must
    /// change with it, or the contract number and the enum number disagree.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"USER_ONLINE_TOKEN_ERROR", Value=1)]
    USER_ONLINE_TOKEN_ERROR = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_ONLINE_CHANNEL_REPEAT_LOGIN", Value=2)]
    USER_ONLINE_CHANNEL_REPEAT_LOGIN = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_VERSION_LOW", Value=3)]
    USER_VERSION_LOW = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PELDEZA_AUTHENTICATION_ERROR", Value=4)]
    PELDEZA_AUTHENTICATION_ERROR = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXIST", Value=5)]
    USER_NOT_EXIST = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"USER_ALREADY_ONLINE", Value=6)]
    USER_ALREADY_ONLINE = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"OCCUPATION_NOT_EXIST", Value=7)]
    OCCUPATION_NOT_EXIST = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"INTEGRATION", Value=8)]
    INTEGRATION = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"OBVEREX_USER_INVALID", Value=9)]
    OBVEREX_USER_INVALID = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"OBVEREX_USER_INVALID2", Value=10)]
    OBVEREX_USER_INVALID2 = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"MATCHING_NOT_OPEN", Value=11)]
    MATCHING_NOT_OPEN = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"ONLINE_COUNT_LIMIT", Value=12)]
    ONLINE_COUNT_LIMIT = 12
  }
}
