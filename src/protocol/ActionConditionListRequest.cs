/*
 * Protocol Buffers message with a single varint int, actId at tag 1, plus an extension object that
 * holds any fields it does not declare.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionConditionListRequest")]
  public class ActionConditionListRequest : IExtensible
  {
    
    private int _actId;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// An actId of 0 is not serialized at all, which leaves the message body empty when no unknown
    /// fields are held.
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
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
