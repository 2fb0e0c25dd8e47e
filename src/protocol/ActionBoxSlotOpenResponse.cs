/*
 * Protocol Buffers message returning two optional nested messages, a CommonUpdate at tag 1 and a
 * CommonActionBoxSlot at tag 2. The tag order is the reverse of ActionBoxOpenResponse, where
 * commonUpdate is tag 2, so the two contracts cannot be swapped on the wire.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxSlotOpenResponse")]
  public class ActionBoxSlotOpenResponse : IExtensible
  {
    
    private CommonUpdate _commonUpdate;
    
    private CommonActionBoxSlot _commonActionBoxSlot;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="commonUpdate", DataFormat=DataFormat.Default), DefaultValue(null)]
    public CommonUpdate commonUpdate
    {
      get
      {
        return this._commonUpdate;
      }
      set
      {
        this._commonUpdate = value;
      }
    }
    
    /// <summary>
    /// Null when the sender did not include field 2.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="commonActionBoxSlot", DataFormat=DataFormat.Default), DefaultValue(null)]
    public CommonActionBoxSlot commonActionBoxSlot
    {
      get
      {
        return this._commonActionBoxSlot;
      }
      set
      {
        this._commonActionBoxSlot = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
