/*
 * Protocol Buffers message returning two nested messages, a CommonActionBox as field 1 and a
 * CommonUpdate as field 2. Each is left null when the sender did not include it, and unknown
 * fields are kept through the extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxOpenResponse")]
  public class ActionBoxOpenResponse : IExtensible
  {
    
    private CommonActionBox _Box;
    
    private CommonUpdate _commonUpdate;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// A null box is not serialized, so readers must check for null before touching its members.
    /// </summary>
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
