/*
 * Holds the protobuf-net message ArmyBossInfoResponse: two repeated int fields and one optional
 * bool, which the serializer reads and writes through the attributed properties. Each list is
 * created once and exposed without a setter, so deserialization fills it in place. Fields with
 * numbers this type does not declare are kept in the extension object, so they survive a read and
 * a write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ArmyBossInfoResponse")]
    public partial class ArmyBossInfoResponse : global::ProtoBuf.IExtensible
    {
        public ArmyBossInfoResponse() {}
        
        /// <summary>
        /// Field 1 is written unpacked, with one key per element: [3, 7] becomes bytes 08 03 08 07,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _armyBossUidList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"armyBossUidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> armyBossUidList
        {
            get { return _armyBossUidList; }
        }

        private readonly global::System.Collections.Generic.List<int> _materialList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"materialList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> materialList
        {
            get { return _materialList; }
        }

        private bool _needRevenge = default(bool);
        /// <summary>
        /// IsRequired is false and the DefaultValue matches the initializer, so false is left out
        /// of the output and a reader that gets no field 3 keeps false; true is written as 18 01.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"needRevenge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool needRevenge
        {
            get { return _needRevenge; }
            set { _needRevenge = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
