/*
 * Describes one ban/pick step as a protobuf-net message: a status enum, an int tId and a list of
 * ints under tags 1 to 3, with unknown fields kept in a lazily created extension store.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonBanPickStep")]
  public partial class CommonBanPickStep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The initializer and the DefaultValue both use BAN, so a BAN status is never written and an
    /// absent tag 1 reads back as BAN.
    /// </summary>
    private BATTLE_BAN_PICK_STATUS _banPickStatus = BATTLE_BAN_PICK_STATUS.BAN;
    private readonly global::System.Collections.Generic.List<int> _posList = new global::System.Collections.Generic.List<int>();
    private int _tId = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"banPickStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BATTLE_BAN_PICK_STATUS.BAN)]
    public BATTLE_BAN_PICK_STATUS banPickStatus
    {
      get { return _banPickStatus; }
      set { _banPickStatus = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tId
    {
      get { return _tId; }
      set { _tId = value; }
    }

    /// <summary>
    /// Tag 3 follows tId on the wire even though its backing field is declared earlier, because
    /// declaration order has no effect on encoding. The list is get-only and filled in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"posList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> posList
    {
      get { return _posList; }
    }

    #region ProtoBuf.IExtensible
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}
