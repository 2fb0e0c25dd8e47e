namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  /// One limited-time box on offer: its id, the box table id, the extra value (a hero id for hero crystal boxes) and the seconds left.
  /// </summary>
  [Serializable(), ProtoContract(Name="commonLimitBox")]
  public class commonLimitBox : IExtensible
  {
    
    private int _id;
    
    private int _boxId;
    
    private int _extra;
    
    private int _Countdown;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }
    
    [ProtoMember(2, IsRequired=false, Name="boxId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int boxId
    {
      get
      {
        return this._boxId;
      }
      set
      {
        this._boxId = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="extra", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int extra
    {
      get
      {
        return this._extra;
      }
      set
      {
        this._extra = value;
      }
    }
    
    [ProtoMember(4, IsRequired=false, Name="Countdown", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Countdown
    {
      get
      {
        return this._Countdown;
      }
      set
      {
        this._Countdown = value;
      }
    }
    
    /// <summary>
    /// Keeps unknown fields read from the peer.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
