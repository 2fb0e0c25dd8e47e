/*
 * Wire message selecting a ranking by rankType and rankSubType, a span by startRank and endRank,
 * and a weekly flag, under tags 1, 2, 4, 5 and 6. Each field equal to its default is omitted from
 * the bytes.
 */
namespace protocol {

  /**
   * 各排行榜请求
   */
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankListRequest")]
  public class RankListRequest : global::ProtoBuf.IExtensible {
    private RANK_TYPE _rankType;
    /// <summary>
    /// The enum goes out as its integer value in a varint; at RANK_TYPE.NONE_ it is not written at
    /// all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(RANK_TYPE.NONE_)]
    public RANK_TYPE rankType {
      get { return _rankType; }
      set { _rankType = value; }
    }

    private int _rankSubType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int rankSubType {
      get { return _rankSubType; }
      set { _rankSubType = value; }
    }

    private int _startRank;
    /// <summary>
    /// No member uses tag 3, and the bounds sit at 4 and 5. A span of 1 to 20 costs two bytes per
    /// field: one for the tag and one for the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int startRank {
      get { return _startRank; }
      set { _startRank = value; }
    }

    private int _endRank;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int endRank {
      get { return _endRank; }
      set { _endRank = value; }
    }

    private bool _isWeek;
    /// <summary>
    /// Left false, the isWeek flag is dropped from the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isWeek", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWeek {
      get { return _isWeek; }
      set { _isWeek = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
