/*
 * Protocol Buffers message for protobuf-net holding two integers, Id as field 1 and HuoId as field
 * 2. Fields it does not recognise are kept in an extension object and written back out on the next
 * serialization.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxOpenRequest")]
  public class ActionBoxOpenRequest : IExtensible
  {
    
    private int _Id;
    
    private int _HuoId;
    
    private IExtension extensionObject;
    
    /// <summary>
    /// Because 0 is the declared default, a value of 0 is left off the wire and reads back as 0.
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
