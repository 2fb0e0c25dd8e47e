/*
 * Wire message with the same three optional nested objects and tags 1, 2 and 4 as MailDelResponse,
 * so both decode into matching shapes. Null parts are not written.
 */
namespace protocol {

  /**
   * 领取邮件返回
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailRewardResponse")]
  public class MailRewardResponse : global::ProtoBuf.IExtensible {
    private CommonArenaUser _arenaUser;
    /// <summary>
    /// A null arenaUser is skipped on encode and stays null after decode when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaUser", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public CommonArenaUser arenaUser {
      get { return _arenaUser; }
      set { _arenaUser = value; }
    }

    private CommonUserLevel _userLevelUpdate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userLevelUpdate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public CommonUserLevel userLevelUpdate {
      get { return _userLevelUpdate; }
      set { _userLevelUpdate = value; }
    }

    private CommonUpdate _commonUpdate;
    /// <summary>
    /// No member uses tag 3, so field 4 must keep its number for both sides to agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created only on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
