/*
 * Protobuf-net contract with string uid and name, a long avatar id and a ready flag at tags 1 to
 * 4; unlike the other classes here it declares no constructor and is not partial, and it keeps
 * unrecognised fields in its extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  /// One player of a bracket match in the competition final: uid, name and avatar.
  /// </summary>
  [Serializable(), ProtoContract(Name="FinalUserInfo")]
  public class FinalUserInfo : IExtensible
  {
    
    /// <summary>
    /// No initializer: uid and name start null, not the "" of their DefaultValue, until set or
    /// read; a null string is skipped when writing.
    /// </summary>
    private string _uid;
    
    private string _name;
    
    private long _headImage;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="uid", DataFormat=DataFormat.Default), DefaultValue("")]
    public string uid
    {
      get
      {
        return this._uid;
      }
      set
      {
        this._uid = value;
      }
    }
    
    [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
    public string name
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="headImage", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long headImage
    {
      get
      {
        return this._headImage;
      }
      set
      {
        this._headImage = value;
      }
    }
    /// <summary>
    /// ready is a bool written as varint 0 or 1; false equals its default and is not written.
    /// </summary>
    private bool _ready = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ready", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool ready
    {
      get { return _ready; }
      set { _ready = value; }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
