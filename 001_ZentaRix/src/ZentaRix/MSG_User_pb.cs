/*
 * Defines protobuf-net message contracts, also marked for XML and binary serialization, for a
 * phone binding status, a quest teleport request and response, UI open conditions and an empty
 * quest request. Each class only holds data: properties read and write a backing field, and the
 * attributes fix each member's wire field number, name and integer encoding. PBUiOpenCondition
 * groups PBUIOpenPlayerLv, PBUIOpenVipLv and PBUIOpenQuest as optional nested messages. Every
 * class implements IExtensible, so fields that these contracts do not declare are kept in an
 * extension object instead of being lost.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBPhoneBindSuccessRequest")]
    [ProtoContract(Name="PBPhoneBindSuccessRequest")]
    public class PBPhoneBindSuccessRequest : IExtensible
    {
        /// <summary>
        /// TwosComplement on a uint is a plain varint, so values below 128 take one byte; because
        /// of DefaultValue, protobuf-net does not write the field at all when status is 0.
        /// </summary>
        private uint _status;
        [ProtoMember(1, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("status")]
        [DefaultValue(0L)]
        public uint status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        /// <summary>
        /// Stays null until first requested with createIfMissing set; protobuf-net stores unknown
        /// fields read during deserialization here and writes them back when the object is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly and passes the field by ref, so the Extensible helper can
        /// allocate the extension object on demand and store it back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    [Serializable]
    [XmlType(TypeName="PBQuestTeleportRequest")]
    [ProtoContract(Name="PBQuestTeleportRequest")]
    public class PBQuestTeleportRequest : IExtensible
    {
        /// <summary>
        /// Peers match fields by the numbers 1 and 2 in ProtoMember, not by property names, so
        /// renumbering breaks compatibility while renaming does not.
        /// </summary>
        private uint _quest_id;
        [DefaultValue(0L)]
        [ProtoMember(1, IsRequired=false, Name="quest_id", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("quest_id")]
        public uint quest_id
        {
            get
            {
                return this._quest_id;
            }
            set
            {
                this._quest_id = value;
            }
        }
        private uint _op_type;
        [ProtoMember(2, IsRequired=false, Name="op_type", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("op_type")]
        [DefaultValue(0L)]
        public uint op_type
        {
            get
            {
                return this._op_type;
            }
            set
            {
                this._op_type = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name="PBQuestTeleportResponse")]
    [Serializable]
    [XmlType(TypeName="PBQuestTeleportResponse")]
    public class PBQuestTeleportResponse : IExtensible
    {
        /// <summary>
        /// Like the other uint members, a ret_code of 0 is left off the wire and reads back as 0.
        /// </summary>
        private uint _ret_code;
        [DefaultValue(0L)]
        [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.TwosComplement)]
        [XmlAttribute("ret_code")]
        public uint ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name="PBUiOpenCondition")]
    [Serializable]
    [XmlType(TypeName="PBUiOpenCondition")]
    public class PBUiOpenCondition : IExtensible
    {
        /// <summary>
        /// Each of the three nested conditions starts null, a null one is not written, and an
        /// absent one stays null after reading, so code reading this message has to null-check each
        /// property.
        /// </summary>
        private PBUIOpenPlayerLv _player_lv;
        [ProtoMember(1, IsRequired=false, Name="player_lv", DataFormat=DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("player_lv", Order=1)]
        public PBUIOpenPlayerLv player_lv
        {
            get
            {
                return this._player_lv;
            }
            set
            {
                this._player_lv = value;
            }
        }
        private PBUIOpenVipLv _vip_lv;
        /// <summary>
        /// The XmlElement Order values 1 to 3 make the XML serializer write the elements in the
        /// same order as the protobuf field numbers.
        /// </summary>
        [XmlElement("vip_lv", Order=2)]
        [ProtoMember(2, IsRequired=false, Name="vip_lv", DataFormat=DataFormat.Default)]
        [DefaultValue(null)]
        public PBUIOpenVipLv vip_lv
        {
            get
            {
                return this._vip_lv;
            }
            set
            {
                this._vip_lv = value;
            }
        }
        private PBUIOpenQuest _quest;
        [XmlElement("quest", Order=3)]
        [DefaultValue(null)]
        [ProtoMember(3, IsRequired=false, Name="quest", DataFormat=DataFormat.Default)]
        public PBUIOpenQuest quest
        {
            get
            {
                return this._quest;
            }
            set
            {
                this._quest = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    [Serializable]
    [XmlType(TypeName="PBUIOpenPlayerLv")]
    [ProtoContract(Name="PBUIOpenPlayerLv")]
    public class PBUIOpenPlayerLv : IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue are both 0xffff. protobuf-net therefore skips level
        /// when it equals 0xffff, and a freshly built instance starts at 0xffff, so an unwritten
        /// level reads back as 0xffff rather than 0. A level of 0 is written explicitly. ZigZag
        /// encodes -1 as 1 and 1 as 2.
        /// </summary>
        private int _level = 0xffff;
        [ProtoMember(1, IsRequired=false, Name="level", DataFormat=DataFormat.ZigZag), DefaultValue(0xffff), XmlAttribute("level")]
        public int level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    [Serializable]
    [ProtoContract(Name="PBUIOpenVipLv")]
    [XmlType(TypeName="PBUIOpenVipLv")]
    public class PBUIOpenVipLv : IExtensible
    {
        /// <summary>
        /// ZigZag keeps small negative values short: -1 takes one byte instead of the ten a
        /// TwosComplement int would need.
        /// </summary>
        private int _vip_level;
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="vip_level", DataFormat=DataFormat.ZigZag)]
        [XmlAttribute("vip_level")]
        public int vip_level
        {
            get
            {
                return this._vip_level;
            }
            set
            {
                this._vip_level = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    [XmlType(TypeName="PBUIOpenQuest")]
    [ProtoContract(Name="PBUIOpenQuest")]
    [Serializable]
    public class PBUIOpenQuest : IExtensible
    {
        /// <summary>
        /// Unlike quest_id in PBQuestTeleportRequest, this one is a signed int with ZigZag
        /// encoding, so a value of 5 goes on the wire as 10.
        /// </summary>
        private int _quest_id;
        [ProtoMember(1, IsRequired=false, Name="quest_id", DataFormat=DataFormat.ZigZag)]
        [DefaultValue(0)]
        [XmlAttribute("quest_id")]
        public int quest_id
        {
            get
            {
                return this._quest_id;
            }
            set
            {
                this._quest_id = value;
            }
        }
        private int _quest_state;
        [XmlAttribute("quest_state"), DefaultValue(0), ProtoMember(2, IsRequired=false, Name="quest_state", DataFormat=DataFormat.ZigZag)]
        public int quest_state
        {
            get
            {
                return this._quest_state;
            }
            set
            {
                this._quest_state = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// No fields are declared, so an instance serializes to zero bytes unless its extension object
    /// holds unknown fields read earlier.
    /// </summary>
    [ProtoContract(Name="PBQuestOtherRequest")]
    [Serializable]
    [XmlType(TypeName="PBQuestOtherRequest")]
    public class PBQuestOtherRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
