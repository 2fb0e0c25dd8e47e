/*
 * Protocol Buffers message with two ints encoded as varints, Id at tag 1 and Index at tag 2.
 * Unknown tags are kept in a lazily created extension object.
 */
namespace protocol
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  
  
  [Serializable(), ProtoContract(Name="ActionBoxSlotOpenRequest")]
  public class ActionBoxSlotOpenRequest : IExtensible
  {
    
    private int _Id;
    
    private int _Index;
    
    private IExtension extensionObject;
    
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
    
    /// <summary>
    /// An Index of 0 equals the declared default and is not written, so the receiver sees it only
    /// as the absence of field 2.
    /// </summary>
    [ProtoMember(2, IsRequired=false, Name="Index", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
    public int Index
    {
      get
      {
        return this._Index;
      }
      set
      {
        this._Index = value;
      }
    }
    
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
