/*
 * Carries one repeated ChatInfo message list for protobuf-net, plus an extension store for fields
 * this type does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyRedBagListResponse")]
    public partial class ArmyRedBagListResponse : global::ProtoBuf.IExtensible
    {
        public ArmyRedBagListResponse() {}
        
        /// <summary>
        /// Each ChatInfo is written as its own length-prefixed field 1 entry. The list has a getter
        /// only, so the serializer adds to this instance rather than replacing it, and reading into
        /// a reused object appends.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatInfo> _redBagList = new global::System.Collections.Generic.List<ChatInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"redBagList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChatInfo> redBagList
        {
            get { return _redBagList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
