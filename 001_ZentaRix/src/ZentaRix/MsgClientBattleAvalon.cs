/*
 * Declares three protobuf-net and XmlSerializer data contracts that carry a battle type, a ulong
 * battle id, a result code and a few counters between processes. They hold no logic: each is a
 * property bag whose attributes tell the two serializers which members to write, under which
 * protobuf tag or XML name, and in what encoding. Each class also keeps protobuf fields it does
 * not declare in a lazily created extension object, so those fields are written back out when a
 * received message is serialized again.
 */
using System;
using ProtoBuf;

namespace ZentaRix
{
    /// <summary>
    /// Request contract. Tag 1 is the battle type enum and tag 2 the battle id; dungeon_sheet,
    /// boss_add_level and guild_num carry XmlSerializer attributes but no ProtoMember tag.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgCreateBattleRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgCreateBattleRequest")]
    public class PBMsgCreateBattleRequest : IExtensible
    {
        public PBMsgCreateBattleRequest() { }

        private PBBattleType _battle_type;
        /// <summary>
        /// TwosComplement writes the enum's underlying number as a plain varint. Because of the
        /// DefaultValue attribute, protobuf-net and XmlSerializer both leave the member out
        /// whenever it equals eBattleType_Invialed.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("battle_type")]
        [System.ComponentModel.DefaultValue(PBBattleType.eBattleType_Invialed)]
        public ZentaRix.PBBattleType battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }
        private ulong _battle_id;
        /// <summary>
        /// Varint-encoded: an id below 128 fits in one byte, while the largest 64-bit value needs
        /// ten.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty so it matches DefaultValue(""). A fresh instance therefore writes
        /// no dungeon_sheet attribute, and the getter returns an empty string rather than null
        /// until a caller assigns null.
        /// </summary>
        private string _dungeon_sheet = string.Empty;
        [System.Xml.Serialization.XmlAttribute("dungeon_sheet")]
        [System.ComponentModel.DefaultValue("")]
        public string dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }
        private uint _boss_add_level;
        [System.Xml.Serialization.XmlAttribute("boss_add_level")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_add_level
        {
            get { return _boss_add_level; }
            set { _boss_add_level = value; }
        }
        private uint _guild_num;
        [System.Xml.Serialization.XmlAttribute("guild_num")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint guild_num
        {
            get { return _guild_num; }
            set { _guild_num = value; }
        }

        /// <summary>
        /// Holds fields protobuf-net reads but this class does not declare, so they survive a
        /// deserialize-then-serialize round trip. It stays null until protobuf-net asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. The Extensible helper returns the stored object; if it is null and
        /// createIfMissing is true it creates and stores one, and otherwise it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract whose protobuf tags are ret_code (1) and gateway_id (4). battle_type,
    /// battle_id and camp_id are XmlSerializer attributes only.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgCreateBattleResponse")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgCreateBattleResponse")]
    public class PBMsgCreateBattleResponse : IExtensible
    {
        public PBMsgCreateBattleResponse() { }

        private int _ret_code;
        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before varint encoding (0→0, -1→1, 1→2,
        /// -2→3). A negative result code therefore costs one byte instead of the ten a
        /// two's-complement negative int takes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBBattleType _battle_type;
        [System.Xml.Serialization.XmlAttribute("battle_type")]
        [System.ComponentModel.DefaultValue(PBBattleType.eBattleType_Invialed)]
        public PBBattleType battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }
        private ulong _battle_id;
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }
        private uint _gateway_id;
        [ProtoMember(4, IsRequired = false, Name = @"gateway_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("gateway_id")]
        public uint gateway_id
        {
            get { return _gateway_id; }
            set { _gateway_id = value; }
        }
        private uint _camp_id;
        [System.Xml.Serialization.XmlAttribute("camp_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint camp_id
        {
            get { return _camp_id; }
            set { _camp_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notice whose only data member is the battle id at tag 1. A zero id equals the DefaultValue
    /// and is left out of both protobuf and XML output, so a reader gets 0 either way.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PBMsgDestoryBattleNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgDestoryBattleNotice")]
    public class PBMsgDestoryBattleNotice : IExtensible
    {
        public PBMsgDestoryBattleNotice() { }

        private ulong _battle_id;
        [ProtoMember(1, IsRequired = false, Name = @"battle_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [System.Xml.Serialization.XmlAttribute("battle_id")]
        public ulong battle_id
        {
            get { return _battle_id; }
            set { _battle_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
