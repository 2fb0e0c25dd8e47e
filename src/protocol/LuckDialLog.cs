/*
 * Defines one protobuf-net message pairing a name string (tag 1) with a CommonItem (tag 2).
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  /// <summary>
  /// One line of the lucky dial log: the winner's name and the item won.
  /// </summary>
  [Serializable(), ProtoContract(Name="LuckDialLog")]
  public class LuckDialLog : IExtensible
  {
    
    /// <summary>
    /// Starts as null rather than the empty string named in DefaultValue; both null and empty are
    /// left out when written.
    /// </summary>
    private string _name;
    
    private CommonItem _item = null;
    
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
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
    
    [ProtoMember(2, IsRequired=false, Name="item", DataFormat=DataFormat.Default)]
    public CommonItem item
    {
      get
      {
        return this._item;
      }
      set
      {
        this._item = value;
      }
    }
    
    /// <summary>
    /// Lazily creates storage for unknown-tag fields when createIfMissing is true, and returns the
    /// existing store otherwise.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
