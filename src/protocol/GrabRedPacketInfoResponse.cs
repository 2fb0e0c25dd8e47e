/*
 * Response combining a repeated CommonGrabRedPacketLog list at tag 1 with two int counters at tags
 * 2 and 3; protobuf-net writes the list items first, then the counters, in tag order.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrabRedPacketInfoResponse")]
  public partial class GrabRedPacketInfoResponse : global::ProtoBuf.IExtensible
  {
    public GrabRedPacketInfoResponse() {}
    
    /// <summary>
    /// Getter-only and never null; each tag 1 record read appends one log, so an empty list means
    /// no tag 1 was sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonGrabRedPacketLog> _logs = new global::System.Collections.Generic.List<CommonGrabRedPacketLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonGrabRedPacketLog> logs
    {
      get { return _logs; }
    }
    
    /// <summary>
    /// Both counters default to 0 and are omitted when 0; a ticket count of 2 is written as key
    /// 0x10 then 0x02, a day count of 3 as 0x18 then 0x03.
    /// </summary>
    private int _grabRedPacketTicket = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grabRedPacketTicket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grabRedPacketTicket
    {
      get { return _grabRedPacketTicket; }
      set { _grabRedPacketTicket = value; }
    }
    private int _todayGetGrabTimes = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"todayGetGrabTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int todayGetGrabTimes
    {
      get { return _todayGetGrabTimes; }
      set { _todayGetGrabTimes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
