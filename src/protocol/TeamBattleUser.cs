/*
 * Describes one team-battle participant as a protobuf-net message: an id string, a robot flag,
 * nested battle data and two integers under field tags 1 to 5. Each property is a plain get/set
 * over its backing field, and a value equal to its declared default is left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protocol
{   
    [Serializable, ProtoContract(Name=@"TeamBattleUser")]
    public class TeamBattleUser : IExtensible
    {
        /// <summary>
        /// Starts empty so it matches DefaultValue(""); an unset uid is skipped on write and reads
        /// back as empty, not null.
        /// </summary>
        private string _uid = string.Empty;
        private bool _isRobot;
        private BattleData _battleData;
        private int _tId;
        private int _pos;
    
        private IExtension extensionObject;
        public TeamBattleUser() {}
        
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default), DefaultValue("")]
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        
        [ProtoMember(2, IsRequired = false, Name=@"isRobot", DataFormat = DataFormat.Default), DefaultValue(false)]
        public bool isRobot
        {
            get { return _isRobot; }
            set { _isRobot = value; }
        }
        
        [ProtoMember(3, IsRequired = false, Name=@"battleData", DataFormat = DataFormat.Default), DefaultValue(null)]
        public BattleData battleData
        {
            get { return _battleData; }
            set { _battleData = value; }
        }
        
        /// <summary>
        /// TwosComplement writes a plain varint: small non-negative values take one byte, but any
        /// negative value takes ten.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"tId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int tId
        {
            get { return _tId; }
            set { _tId = value; }
        }
        
        [ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }


        /// <summary>
        /// Keeps fields with unknown tags from a read so they are written back out; the store is
        /// created only when createIfMissing asks for it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
    
}
