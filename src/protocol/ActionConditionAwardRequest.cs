/*
 * Protocol Buffers message of two varint ints, actId at tag 1 and subId at tag 2. Unknown fields
 * are preserved through the extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionConditionAwardRequest")]
  public class ActionConditionAwardRequest : IExtensible
  {
    
    private int _actId;
    
    private int _subId;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// Zero is the default and is omitted on write, so a zero actId and an unsent one decode
    /// identically.
    /// </summary>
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
    
    [ProtoMember(2, IsRequired=false, Name="subId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
