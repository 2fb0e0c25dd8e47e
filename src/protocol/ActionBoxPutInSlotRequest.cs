/*
 * Protocol Buffers contract with the same layout as ActionBoxOpenRequest: Id at tag 1 and HuoId at
 * tag 2, both varint-encoded ints. A lazily created extension object holds any tags it does not
 * declare.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxPutInSlotRequest")]
  public class ActionBoxPutInSlotRequest : IExtensible
  {
    
    private int _Id;
    
    private int _HuoId;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// TwosComplement means a plain varint, so a negative Id costs ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="Id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Id
    {
      get
      {
        return this._Id;
      }
      set
      {
        this._Id = value;
      }
    }
    
    [ProtoMember(2, IsRequired=false, Name="HuoId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int HuoId
    {
      get
      {
        return this._HuoId;
      }
      set
      {
        this._HuoId = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
