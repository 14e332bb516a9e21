/*
 * Holds a snapshot of a role's state: ids, name, faction and class values, progress figures,
 * guild, head icon, current dungeon and map, and a player id. PBRoleEnterEGS nests it as its sync
 * member. Every property is a direct field accessor with no validation. String members start as
 * string.Empty, so a new snapshot has no null strings until a caller assigns one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBRoleInfoSync"), XmlType(TypeName="PBRoleInfoSync"), Serializable]
    public class PBRoleInfoSync : ProtoBuf.IExtensible
    {
        private uint _role_id;
        private ulong _char_id;
        /// <summary>
        /// Strings start empty to match the DefaultValue("") on name, guild_name and head_icon.
        /// Unset strings therefore produce no XML attributes.
        /// </summary>
        private string _name = string.Empty;
        private uint _camp_id;
        private uint _role;
        private uint _gender;
        private int _level;
        /// <summary>
        /// Unlike the other counters, which are 32-bit ints, exp is a 64-bit long, so values above
        /// 2,147,483,647 fit without overflow.
        /// </summary>
        private long _exp;
        private int _battle_score;
        private int _pvp_score;
        private int _kills;
        private int _vip_level;
        private ulong _vpa;
        private ulong _vpb;
        private ulong _vpc;
        private uint _sheet_id;
        private ulong _guild_id;
        private string _guild_name = string.Empty;
        private string _head_icon = string.Empty;
        private ulong _dungeon_id;
        private ulong _map_id;
        private ProtoBuf.IExtension extensionObject;
        private ulong _player_id;

        /// <summary>
        /// Keeps unknown protobuf fields for round trips, creating the store lazily when
        /// createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// Field 1 as an unsigned varint. A role_id of 0 equals the default and is not written.
        /// </summary>
        [XmlAttribute("role_id"), ProtoBuf.ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint role_id
        {
            get => _role_id;
            set => _role_id = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("char_id"), DefaultValue((float) 0f)]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        /// <summary>
        /// DataFormat.Default for a string writes a length prefix followed by UTF-8 bytes. "Ann",
        /// for example, takes one length byte plus three data bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="name", DataFormat=ProtoBuf.DataFormat.Default), XmlAttribute("name"), DefaultValue("")]
        public string name
        {
            get => _name;
            set => _name = value;
        }

        [XmlAttribute("camp_id"), DefaultValue((long) 0L)]
        public uint camp_id
        {
            get => _camp_id;
            set => _camp_id = value;
        }

        [XmlAttribute("role"), DefaultValue((long) 0L)]
        public uint role
        {
            get => _role;
            set => _role = value;
        }

        [XmlAttribute("gender"), DefaultValue((long) 0L)]
        public uint gender
        {
            get => _gender;
            set => _gender = value;
        }

        [XmlAttribute("level"), DefaultValue(0)]
        public int level
        {
            get => _level;
            set => _level = value;
        }

        /// <summary>
        /// The DefaultValue here is a long zero matching the property type, so an exp of 0 is
        /// omitted from XML output.
        /// </summary>
        [XmlAttribute("exp"), DefaultValue((long) 0L)]
        public long exp
        {
            get => _exp;
            set => _exp = value;
        }

        [XmlAttribute("battle_score"), DefaultValue(0)]
        public int battle_score
        {
            get => _battle_score;
            set => _battle_score = value;
        }

        [DefaultValue(0), XmlAttribute("pvp_score")]
        public int pvp_score
        {
            get => _pvp_score;
            set => _pvp_score = value;
        }

        [DefaultValue(0), XmlAttribute("kills")]
        public int kills
        {
            get => _kills;
            set => _kills = value;
        }

        [DefaultValue(0), XmlAttribute("vip_level")]
        public int vip_level
        {
            get => _vip_level;
            set => _vip_level = value;
        }

        /// <summary>
        /// vpa, vpb and vpc are three independent unsigned 64-bit values, each stored exactly as
        /// assigned.
        /// </summary>
        [XmlAttribute("vpa"), DefaultValue((float) 0f)]
        public ulong vpa
        {
            get => _vpa;
            set => _vpa = value;
        }

        [XmlAttribute("vpb"), DefaultValue((float) 0f)]
        public ulong vpb
        {
            get => _vpb;
            set => _vpb = value;
        }

        [XmlAttribute("vpc"), DefaultValue((float) 0f)]
        public ulong vpc
        {
            get => _vpc;
            set => _vpc = value;
        }

        [XmlAttribute("sheet_id"), DefaultValue((long) 0L)]
        public uint sheet_id
        {
            get => _sheet_id;
            set => _sheet_id = value;
        }

        [DefaultValue((float) 0f), XmlAttribute("guild_id")]
        public ulong guild_id
        {
            get => _guild_id;
            set => _guild_id = value;
        }

        /// <summary>
        /// guild_name is stored separately from guild_id. Nothing here keeps the two consistent, so
        /// callers set both.
        /// </summary>
        [XmlAttribute("guild_name"), DefaultValue("")]
        public string guild_name
        {
            get => _guild_name;
            set => _guild_name = value;
        }

        [DefaultValue(""), XmlAttribute("head_icon")]
        public string head_icon
        {
            get => _head_icon;
            set => _head_icon = value;
        }

        [XmlAttribute("dungeon_id"), DefaultValue((float) 0f)]
        public ulong dungeon_id
        {
            get => _dungeon_id;
            set => _dungeon_id = value;
        }

        [DefaultValue((float) 0f), XmlAttribute("map_id")]
        public ulong map_id
        {
            get => _map_id;
            set => _map_id = value;
        }

        /// <summary>
        /// player_id is a 64-bit value separate from role_id and char_id. A zero value counts as
        /// unset for XML output.
        /// </summary>
        [XmlAttribute("player_id"), DefaultValue((float) 0f)]
        public ulong player_id
        {
            get => _player_id;
            set => _player_id = value;
        }
    }
}
