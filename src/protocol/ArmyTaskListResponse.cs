/*
 * Returns a repeated list of CommonTaskDaily entries and one optional CommonTaskWeeklyAc message,
 * under tags 1 and 2, with no logic beyond storage.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyTaskListResponse")]
  public partial class ArmyTaskListResponse : global::ProtoBuf.IExtensible
  {
    public ArmyTaskListResponse() {}
    
    /// <summary>
    /// Each element is written under its own tag 1 because the member is not packed. An empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommonTaskDaily> _list = new global::System.Collections.Generic.List<CommonTaskDaily>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonTaskDaily> list
    {
      get { return _list; }
    }
    
    /// <summary>
    /// Stays null unless field 2 arrives, so code reading the weekly part must handle null.
    /// </summary>
    private CommonTaskWeeklyAc _taskWeeklyAc = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"taskWeeklyAc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonTaskWeeklyAc taskWeeklyAc
    {
      get { return _taskWeeklyAc; }
      set { _taskWeeklyAc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
