/*
 * Protocol Buffers message describing one condition entry. It holds identifiers (actId,
 * conditionId, subId), a type, two target numbers and a repeated list of CommonItem at tag 7. It
 * also holds a cost given as an ITEM_TYPE enum plus id and amount, take and progress counters, and
 * a tips string. The list is created with the object and has no setter, so decoding appends to it,
 * and an unsent tag 7 leaves it empty. Every scalar is optional and is omitted on write when it
 * equals its declared default.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="CommonActionCondition")]
  public class CommonActionCondition : IExtensible
  {
    
    private int _actId;
    
    private int _conditionId;
    
    private int _subId;
    
    private int _conditionType;
    
    private int _conNum;
    
    private int _conNum2;
    
    /// <summary>
    /// Readonly, so the reference is fixed; callers add or clear items rather than assign a new
    /// list, and the getter never yields null.
    /// </summary>
    private readonly List<CommonItem> _list = new List<CommonItem>();
    
    private ITEM_TYPE _costType;
    
    private int _costId;
    
    private int _costNum;
    
    private int _takeLimit;
    
    private int _curConNum;
    
    private int _curTakeNum;
    
    /// <summary>
    /// Starts as an empty string, so the getter returns "" rather than null when tag 14 is not
    /// sent. An empty value equals the default and is not written.
    /// </summary>
    private string _tips = string.Empty;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="actId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int actId
    {
      get
      {
        return this._actId;
      }
      set
      {
        this._actId = value;
      }
    }
    
    [ProtoMember(2, IsRequired=false, Name="conditionId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int conditionId
    {
      get
      {
        return this._conditionId;
      }
      set
      {
        this._conditionId = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="subId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int subId
    {
      get
      {
        return this._subId;
      }
      set
      {
        this._subId = value;
      }
    }
    
    [ProtoMember(4, IsRequired=false, Name="conditionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int conditionType
    {
      get
      {
        return this._conditionType;
      }
      set
      {
        this._conditionType = value;
      }
    }
    
    /// <summary>
    /// conNum and conNum2 occupy tags 5 and 6; after decoding, a zero in either looks the same as
    /// an unsent field.
    /// </summary>
    [ProtoMember(5, IsRequired=false, Name="conNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int conNum
    {
      get
      {
        return this._conNum;
      }
      set
      {
        this._conNum = value;
      }
    }
    
    [ProtoMember(6, IsRequired=false, Name="conNum2", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int conNum2
    {
      get
      {
        return this._conNum2;
      }
      set
      {
        this._conNum2 = value;
      }
    }
    
    [ProtoMember(7, Name="list", DataFormat=DataFormat.Default)]
    public List<CommonItem> list
    {
      get
      {
        return this._list;
      }
    }
    
    /// <summary>
    /// Enums are written as their underlying integer via varint. ITEM_TYPE.NONE is the declared
    /// default, so that member is never put on the wire.
    /// </summary>
    [ProtoMember(8, IsRequired=false, Name="costType", DataFormat=DataFormat.TwosComplement), DefaultValue(ITEM_TYPE.NONE)]
    public ITEM_TYPE costType
    {
      get
      {
        return this._costType;
      }
      set
      {
        this._costType = value;
      }
    }
    
    [ProtoMember(9, IsRequired=false, Name="costId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int costId
    {
      get
      {
        return this._costId;
      }
      set
      {
        this._costId = value;
      }
    }
    
    [ProtoMember(10, IsRequired=false, Name="costNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int costNum
    {
      get
      {
        return this._costNum;
      }
      set
      {
        this._costNum = value;
      }
    }
    
    /// <summary>
    /// takeLimit, curConNum and curTakeNum are independent fields; nothing here caps curTakeNum at
    /// takeLimit or keeps curConNum within conNum.
    /// </summary>
    [ProtoMember(11, IsRequired=false, Name="takeLimit", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int takeLimit
    {
      get
      {
        return this._takeLimit;
      }
      set
      {
        this._takeLimit = value;
      }
    }
    
    [ProtoMember(12, IsRequired=false, Name="curConNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int curConNum
    {
      get
      {
        return this._curConNum;
      }
      set
      {
        this._curConNum = value;
      }
    }
    
    [ProtoMember(13, IsRequired=false, Name="curTakeNum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int curTakeNum
    {
      get
      {
        return this._curTakeNum;
      }
      set
      {
        this._curTakeNum = value;
      }
    }
    
    [ProtoMember(14, IsRequired=false, Name="tips", DataFormat=DataFormat.Default), DefaultValue("")]
    public string tips
    {
      get
      {
        return this._tips;
      }
      set
      {
        this._tips = value;
      }
    }
    
    /// <summary>
    /// Exposes unknown fields read from the wire so they are emitted again when this condition is
    /// re-serialized.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
