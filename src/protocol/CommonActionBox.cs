/*
 * Protocol Buffers message describing one box record as nineteen scalar fields. They use tags 1
 * through 19 in declaration order, all varint-encoded and all optional with a default of zero.
 * Eighteen are 32-bit ints; RemainUnix at tag 16 is a 64-bit long. Because every default is zero,
 * a field holding 0 is left off the wire, and a decoded instance cannot tell a zero from an
 * omitted field. The record is nested in the box responses and the list response, and unknown tags
 * are preserved in its extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="CommonActionBox")]
  public class CommonActionBox : IExtensible
  {
    
    /// <summary>
    /// Id, ActId and HuoId occupy tags 1–3 here, while ActionBoxOpenRequest sends Id and HuoId at
    /// tags 1 and 2; numbering is per message, not shared.
    /// </summary>
    private int _Id;
    
    private int _ActId;
    
    private int _HuoId;
    
    /// <summary>
    /// Fields from Condition through ConNumStart form one group, and Condition2 through
    /// Condition2Sub a second. The class checks no relation between them, such as ConNumMin not
    /// exceeding ConNumMax; setters store whatever they are given.
    /// </summary>
    private int _Condition;
    
    private int _ConNumMax;
    
    private int _ConNumMin;
    
    private int _ConNumStart;
    
    private int _Condition2;
    
    private int _ConNum2Start;
    
    private int _ConNum2End;
    
    private int _ConNum2Cur;
    
    private int _ConNum2;
    
    private int _Condition2Sub;
    
    private int _Gift;
    
    private int _Time;
    
    /// <summary>
    /// The only long field. As a varint, a value near 1,700,000,000 needs 31 bits and so five
    /// bytes, while a negative value takes ten.
    /// </summary>
    private long _RemainUnix;
    
    private int _OpenCostDiam;
    
    private int _SlotIndex;
    
    private int _State;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="Id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Id
    {
      get
      {
        return this._Id;
      }
      set
      {
        this._Id = value;
      }
    }
    
    [ProtoMember(2, IsRequired=false, Name="ActId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ActId
    {
      get
      {
        return this._ActId;
      }
      set
      {
        this._ActId = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="HuoId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int HuoId
    {
      get
      {
        return this._HuoId;
      }
      set
      {
        this._HuoId = value;
      }
    }
    
    [ProtoMember(4, IsRequired=false, Name="Condition", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Condition
    {
      get
      {
        return this._Condition;
      }
      set
      {
        this._Condition = value;
      }
    }
    
    [ProtoMember(5, IsRequired=false, Name="ConNumMax", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNumMax
    {
      get
      {
        return this._ConNumMax;
      }
      set
      {
        this._ConNumMax = value;
      }
    }
    
    [ProtoMember(6, IsRequired=false, Name="ConNumMin", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNumMin
    {
      get
      {
        return this._ConNumMin;
      }
      set
      {
        this._ConNumMin = value;
      }
    }
    
    [ProtoMember(7, IsRequired=false, Name="ConNumStart", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNumStart
    {
      get
      {
        return this._ConNumStart;
      }
      set
      {
        this._ConNumStart = value;
      }
    }
    
    [ProtoMember(8, IsRequired=false, Name="Condition2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Condition2
    {
      get
      {
        return this._Condition2;
      }
      set
      {
        this._Condition2 = value;
      }
    }
    
    [ProtoMember(9, IsRequired=false, Name="ConNum2Start", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNum2Start
    {
      get
      {
        return this._ConNum2Start;
      }
      set
      {
        this._ConNum2Start = value;
      }
    }
    
    [ProtoMember(10, IsRequired=false, Name="ConNum2End", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNum2End
    {
      get
      {
        return this._ConNum2End;
      }
      set
      {
        this._ConNum2End = value;
      }
    }
    
    [ProtoMember(11, IsRequired=false, Name="ConNum2Cur", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNum2Cur
    {
      get
      {
        return this._ConNum2Cur;
      }
      set
      {
        this._ConNum2Cur = value;
      }
    }
    
    /// <summary>
    /// ConNum2 at tag 12 is a separate field from ConNum2Cur at tag 11; neither is derived from the
    /// other here.
    /// </summary>
    [ProtoMember(12, IsRequired=false, Name="ConNum2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int ConNum2
    {
      get
      {
        return this._ConNum2;
      }
      set
      {
        this._ConNum2 = value;
      }
    }
    
    [ProtoMember(13, IsRequired=false, Name="Condition2Sub", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Condition2Sub
    {
      get
      {
        return this._Condition2Sub;
      }
      set
      {
        this._Condition2Sub = value;
      }
    }
    
    [ProtoMember(14, IsRequired=false, Name="Gift", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Gift
    {
      get
      {
        return this._Gift;
      }
      set
      {
        this._Gift = value;
      }
    }
    
    [ProtoMember(15, IsRequired=false, Name="Time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Time
    {
      get
      {
        return this._Time;
      }
      set
      {
        this._Time = value;
      }
    }
    
    /// <summary>
    /// The default is written as 0L so its type matches the long property, which protobuf-net's
    /// default comparison relies on.
    /// </summary>
    [ProtoMember(16, IsRequired=false, Name="RemainUnix", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long RemainUnix
    {
      get
      {
        return this._RemainUnix;
      }
      set
      {
        this._RemainUnix = value;
      }
    }
    
    [ProtoMember(17, IsRequired=false, Name="OpenCostDiam", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int OpenCostDiam
    {
      get
      {
        return this._OpenCostDiam;
      }
      set
      {
        this._OpenCostDiam = value;
      }
    }
    
    [ProtoMember(18, IsRequired=false, Name="SlotIndex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int SlotIndex
    {
      get
      {
        return this._SlotIndex;
      }
      set
      {
        this._SlotIndex = value;
      }
    }
    
    /// <summary>
    /// Like every field here, State reads 0 after decoding when the sender left it out.
    /// </summary>
    [ProtoMember(19, IsRequired=false, Name="State", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int State
    {
      get
      {
        return this._State;
      }
      set
      {
        this._State = value;
      }
    }
    
    /// <summary>
    /// Returns the extension store; with createIfMissing false it yields null when no unknown
    /// fields were read.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
