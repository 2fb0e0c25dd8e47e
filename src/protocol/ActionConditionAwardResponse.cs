/*
 * Protocol Buffers message with one optional nested CommonUpdate; unknown fields are kept in the
 * extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionConditionAwardResponse")]
  public class ActionConditionAwardResponse : IExtensible
  {
    
    private CommonUpdate _commonUpdate;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// The wire tag is 2, not 1. Tag numbers, not declaration order, identify fields, so changing
    /// it would break decoding by existing peers.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="commonUpdate", DataFormat=DataFormat.Default), DefaultValue(null)]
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
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
