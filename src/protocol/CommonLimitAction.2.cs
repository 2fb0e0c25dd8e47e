/*
 * Protocol Buffers message describing one entry. It holds an id, a start and end pair of 64-bit
 * values, a sort key, a condition id, name and description strings, an int named tag and a boolean
 * flag. The numbering does not follow declaration order: conditionId is tag 5 although its field
 * is declared after desc, and name and desc are tags 6 and 7. protobuf-net matches by tag, so
 * reordering members is harmless, but renumbering breaks compatibility.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="CommonLimitAction")]
  public class CommonLimitAction : IExtensible
  {
    
    private int _actId;
    
    /// <summary>
    /// startUnix and endUnix are longs with default 0L; the class does not check that endUnix is
    /// not before startUnix.
    /// </summary>
    private long _startUnix;
    
    private long _endUnix;
    
    private int _sort;
    
    /// <summary>
    /// name and desc start as empty strings, so they read as "" when not sent, and an empty value
    /// is omitted on write.
    /// </summary>
    private string _name = string.Empty;
    
    private string _desc = string.Empty;
    
    private int _conditionId;
    
    private int _tag;
    
    private bool _redPoint;
    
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
    
    [ProtoMember(2, IsRequired=false, Name="startUnix", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long startUnix
    {
      get
      {
        return this._startUnix;
      }
      set
      {
        this._startUnix = value;
      }
    }
    
    [ProtoMember(3, IsRequired=false, Name="endUnix", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public long endUnix
    {
      get
      {
        return this._endUnix;
      }
      set
      {
        this._endUnix = value;
      }
    }
    
    [ProtoMember(4, IsRequired=false, Name="sort", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int sort
    {
      get
      {
        return this._sort;
      }
      set
      {
        this._sort = value;
      }
    }
    
    [ProtoMember(5, IsRequired=false, Name="conditionId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
    
    [ProtoMember(6, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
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
    
    [ProtoMember(7, IsRequired=false, Name="desc", DataFormat=DataFormat.Default), DefaultValue("")]
    public string desc
    {
      get
      {
        return this._desc;
      }
      set
      {
        this._desc = value;
      }
    }
    
    /// <summary>
    /// tag is an ordinary int property at field number 8, unrelated to protobuf wire tags.
    /// </summary>
    [ProtoMember(8, IsRequired=false, Name="tag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int tag
    {
      get
      {
        return this._tag;
      }
      set
      {
        this._tag = value;
      }
    }
    
    /// <summary>
    /// false is the default, so only a true redPoint is written.
    /// </summary>
    [ProtoMember(9, IsRequired=false, Name="redPoint", DataFormat=DataFormat.Default), DefaultValue(false)]
    public bool redPoint
    {
      get
      {
        return this._redPoint;
      }
      set
      {
        this._redPoint = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
