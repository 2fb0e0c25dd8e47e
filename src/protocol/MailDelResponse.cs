/*
 * Wire message with three optional nested objects, arenaUser, userLevelUpdate and commonUpdate,
 * under tags 1, 2 and 4. Any left null is not written, so a reader gets null for each part that
 * was not sent.
 */
namespace protocol {

  /**
   * 删除邮件返回
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDelResponse")]
  public class MailDelResponse : global::ProtoBuf.IExtensible {
    private CommonArenaUser _arenaUser;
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
    /// Tag 4 follows tag 2 with no member on 3; the numbers must stay as they are for both sides to
    /// match fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set { _commonUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields with unrecognized tags so they survive a decode and re-encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
