/*
 * Wire message returning the caller's own rank entry in field 1 and a repeated list of rank
 * entries in field 2, both of type CommonArenaRank. Unknown fields are kept in the extension
 * object.
 */
namespace protocol {

  /**
   * 争霸排行榜返回
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompetitionRankListResponse")]
  public class CompetitionRankListResponse : global::ProtoBuf.IExtensible {
    public CompetitionRankListResponse() {
      // rankList has no setter, so the list must exist before decoding; incoming entries are
      // appended to it, and it is never null.
      _rankList = new global::System.Collections.Generic.List<CommonArenaRank>();
    }

    private CommonArenaRank _myRankInfo;
    /// <summary>
    /// Stays null after decoding when the field was absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myRankInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public CommonArenaRank myRankInfo {
      get { return _myRankInfo; }
      set { _myRankInfo = value; }
    }

    private readonly global::System.Collections.Generic.List<CommonArenaRank> _rankList;
    [global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonArenaRank> rankList {
      get { return _rankList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
