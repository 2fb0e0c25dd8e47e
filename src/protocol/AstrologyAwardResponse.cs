/*
 * Protobuf-net message contract with four optional fields, two nested messages and two integers,
 * each identified on the wire by its tag number rather than by member order or name. The
 * serializer creates an instance through the parameterless constructor and sets each property as
 * its tag arrives. A field left at its default is not written and reads back as that default, so a
 * receiver cannot tell an unset field from one set to the default.
 */
using System;
using ProtoBuf;
namespace protocol
{
    [global::System.Serializable, ProtoContract(Name = @"AstrologyAwardResponse")]
    public class AstrologyAwardResponse : global::ProtoBuf.IExtensible
    {
        public AstrologyAwardResponse() {}
        
        private CommonUpdate _commonUpdate;
        /// <summary>
        /// Tag 1 has to match on both ends; a null value is never written, so the receiver gets
        /// null whenever the sender left it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonUpdate commonUpdate
        {
            get { return _commonUpdate; }
            set { _commonUpdate = value; }
        }
        private CommonAstrologyInfo _commonAstrologyInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commonAstrologyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonAstrologyInfo commonAstrologyInfo
        {
            get { return _commonAstrologyInfo; }
            set { _commonAstrologyInfo = value; }
        }
        private long _NextResetTimeUnix = default(long);
        /// <summary>
        /// TwosComplement writes a plain varint, so 0 takes no bytes on the wire while any negative
        /// value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NextResetTimeUnix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long NextResetTimeUnix
        {
            get { return _NextResetTimeUnix; }
            set { _NextResetTimeUnix = value; }
        }
        private int _FreeTimes = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"FreeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FreeTimes
        {
            get { return _FreeTimes; }
            set { _FreeTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
