/*
 * Protocol Buffers message carrying an integer level at tag 1 and two boolean states at tags 2 and
 * 3. Unknown fields are preserved through the extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="CommonVip")]
  public class CommonVip : IExtensible
  {
    
    private int _vipLevel;
    
    private bool _giftRewardState;
    
    private bool _normalGiftRewardState;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// A vipLevel of 0 is omitted on write and decodes as 0.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="vipLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int vipLevel
    {
      get
      {
        return this._vipLevel;
      }
      set
      {
        this._vipLevel = value;
      }
    }
    
    /// <summary>
    /// Booleans are varint-encoded as 0 or 1. false is the default and is skipped on write, so only
    /// true values take space.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="giftRewardState", DataFormat=DataFormat.Default), DefaultValue(false)]
    public bool giftRewardState
    {
      get
      {
        return this._giftRewardState;
      }
      set
      {
        this._giftRewardState = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="normalGiftRewardState", DataFormat=DataFormat.Default), DefaultValue(false)]
    public bool normalGiftRewardState
    {
      get
      {
        return this._normalGiftRewardState;
      }
      set
      {
        this._normalGiftRewardState = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
