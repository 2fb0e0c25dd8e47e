/*
 * Protocol Buffers message carrying a single nested CommonActionBox at tag 1, which is null when
 * the sender omitted it. Undeclared tags are preserved in the extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxPutInSlotResponse")]
  public class ActionBoxPutInSlotResponse : IExtensible
  {
    
    private CommonActionBox _Box;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="Box", DataFormat=DataFormat.Default), DefaultValue(null)]
    public CommonActionBox Box
    {
      get
      {
        return this._Box;
      }
      set
      {
        this._Box = value;
      }
    }
    
    /// <summary>
    /// protobuf-net calls this to store unknown fields; the object is created only when
    /// createIfMissing is true.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
