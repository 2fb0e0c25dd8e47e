/*
 * Protocol Buffers message returning three repeated collections: CommonActionCondition at tag 3,
 * CommonActionBoxSlot at tag 4 and CommonActionBox at tag 5. It also carries an optional
 * CommonLinkage at tag 6 and two flags at tags 7 and 8. The lists are created with the object and
 * exposed without setters, so protobuf-net fills them by adding decoded items. A repeated field
 * the sender left out therefore leaves its list empty, not null. Unknown tags are held in the
 * extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionConditionListResponse")]
  public class ActionConditionListResponse : IExtensible
  {
    
    /// <summary>
    /// Readonly and initialised here so the getter never returns null. Deserializing into an
    /// existing instance appends to whatever the list already holds.
    /// </summary>
    private readonly List<CommonActionCondition> _actionConditionList = new List<CommonActionCondition>();
    
    private readonly List<CommonActionBoxSlot> _commonActionBoxSlot = new List<CommonActionBoxSlot>();
    
    private readonly List<CommonActionBox> _commonActionBox = new List<CommonActionBox>();
    
    private CommonLinkage _commonLinkage;
    
    private bool _isLinkage;
    
    private bool _isFreeOrder;
    
    private IExtension extensionObject;
    
    [ProtoMember(3, Name="actionConditionList", DataFormat=DataFormat.Default)]
    public List<CommonActionCondition> actionConditionList
    {
      get
      {
        return this._actionConditionList;
      }
    }
    
    [ProtoMember(4, Name="commonActionBoxSlot", DataFormat=DataFormat.Default)]
    public List<CommonActionBoxSlot> commonActionBoxSlot
    {
      get
      {
        return this._commonActionBoxSlot;
      }
    }
    
    [ProtoMember(5, Name="commonActionBox", DataFormat=DataFormat.Default)]
    public List<CommonActionBox> commonActionBox
    {
      get
      {
        return this._commonActionBox;
      }
    }
    
    [ProtoMember(6, IsRequired=false, Name="commonLinkage", DataFormat=DataFormat.Default), DefaultValue(null)]
    public CommonLinkage commonLinkage
    {
      get
      {
        return this._commonLinkage;
      }
      set
      {
        this._commonLinkage = value;
      }
    }
    
    /// <summary>
    /// false is the default and is not written, so only true flags appear on the wire.
    /// </summary>
    [ProtoMember(7, IsRequired=false, Name="isLinkage", DataFormat=DataFormat.Default), DefaultValue(false)]
    public bool isLinkage
    {
      get
      {
        return this._isLinkage;
      }
      set
      {
        this._isLinkage = value;
      }
    }
    
    [ProtoMember(8, IsRequired=false, Name="isFreeOrder", DataFormat=DataFormat.Default), DefaultValue(false)]
    public bool isFreeOrder
    {
      get
      {
        return this._isFreeOrder;
      }
      set
      {
        this._isFreeOrder = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
