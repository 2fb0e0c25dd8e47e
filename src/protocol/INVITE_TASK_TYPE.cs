/*
 * Declares the invite task kinds carried over protobuf-net as integers 0 to 3, with no gaps or
 * aliases. INVITE_TASK_NONE, at 0, is the value a default-initialized task kind holds.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::ProtoBuf.ProtoContract(Name = @"INVITE_TASK_TYPE")]
    public enum INVITE_TASK_TYPE
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"INVITE_TASK_NONE", Value = 0)]
        INVITE_TASK_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN", Value = 1)]
        LOGIN = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FIRST_WIN", Value = 2)]
        FIRST_WIN = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TEAM_BATTLE", Value = 3)]
        TEAM_BATTLE = 3
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
