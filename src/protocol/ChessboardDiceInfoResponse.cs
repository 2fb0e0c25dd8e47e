/*
 * Pairs an integer chessboardId under tag 1 with a repeated list of CommonChessboardDiceInfo under
 * tag 2. The id is a scalar that is skipped when 0, while the list is allocated up front and
 * filled by appending during a read.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessboardDiceInfoResponse")]
  public partial class ChessboardDiceInfoResponse : global::ProtoBuf.IExtensible
  {
    public ChessboardDiceInfoResponse() {}
    
    /// <summary>
    /// Reads back as 0 when tag 1 is missing.
    /// </summary>
    private int _chessboardId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chessboardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chessboardId
    {
      get { return _chessboardId; }
      set { _chessboardId = value; }
    }
    /// <summary>
    /// Getter-only and readonly: to replace the contents, Clear it and Add again; element order
    /// follows the order entries appear in the payload.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonChessboardDiceInfo> _list = new global::System.Collections.Generic.List<CommonChessboardDiceInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonChessboardDiceInfo> list
    {
      get { return _list; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
