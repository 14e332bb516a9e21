/*
 * Defines the pet item message as a protobuf-net contract that XmlSerializer can also read and
 * write. Each public property only wraps its private field. The ProtoMember numbers 1 to 9 are the
 * field tags on the wire, so they must not change if existing data is to keep decoding. With
 * IsRequired false, a scalar that equals its DefaultValue is left out when written. Fields this
 * class does not know are kept in the extension object and survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace ZentaRix
{
    /// <summary>
    /// 道具-宠物
    /// </summary>
    [Serializable, XmlType(TypeName = "PBItemPet"), ProtoContract(Name = @"PBItemPet")]
    public class PBItemPet : IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is written as a plain varint, so 300 takes two bytes.
        /// </summary>
        private uint _sheet_id;
        [XmlAttribute("sheet_id")]
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"sheet_id", DataFormat = DataFormat.TwosComplement)]
        public uint sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }

        /// <summary>
        /// Starts as empty rather than null, so a message without tag 2 reads back as empty; empty
        /// also equals the DefaultValue and is therefore not written.
        /// </summary>
        private string _name = string.Empty;
        [XmlAttribute("name")]
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private uint _level;
        [XmlAttribute("level")]
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// This repeated field is not packed, so each element is written as its own tag 4 entry,
        /// and decoding appends values to this list in wire order.
        /// </summary>
        private List<uint> _rand_base = new List<uint>();
        [XmlElement("rand_base", Order = 4)]
        [ProtoMember(4, Name = @"rand_base", DataFormat = DataFormat.TwosComplement)]
        public List<uint> rand_base
        {
            get { return _rand_base; }
            set { _rand_base = value; }
        }

        private List<uint> _rand_grow_base = new List<uint>();
        [XmlElement("rand_grow_base", Order = 5)]
        [ProtoMember(5, Name = @"rand_grow_base", DataFormat = DataFormat.TwosComplement)]
        public List<uint> rand_grow_base
        {
            get { return _rand_grow_base; }
            set { _rand_grow_base = value; }
        }

        /// <summary>
        /// Each nested skill message is written as a separate length-prefixed tag 6 entry.
        /// </summary>
        private List<PBPetSkillList> _skill_list = new List<PBPetSkillList>();
        [XmlElement("skill_list", Order = 6)]
        [ProtoMember(6, Name = @"skill_list", DataFormat = DataFormat.Default)]
        public List<PBPetSkillList> skill_list
        {
            get { return _skill_list; }
            set { _skill_list = value; }
        }

        /// <summary>
        /// ZigZag maps signed values to small unsigned ones (0→0, -1→1, 1→2), so a small negative
        /// exp costs one byte instead of ten.
        /// </summary>
        private long _exp;
        [XmlAttribute("exp")]
        [DefaultValue(default(long))]
        [ProtoMember(7, IsRequired = false, Name = @"exp", DataFormat = DataFormat.ZigZag)]
        public long exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private uint _life;
        [XmlAttribute("life")]
        [DefaultValue(default(uint))]
        [ProtoMember(8, IsRequired = false, Name = @"life", DataFormat = DataFormat.TwosComplement)]
        public uint life
        {
            get { return _life; }
            set { _life = value; }
        }

        /// <summary>
        /// Uses the same ZigZag encoding as exp, but on a 32-bit int.
        /// </summary>
        private int _rand_grow_battle;
        [XmlAttribute("rand_grow_battle")]
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"rand_grow_battle", DataFormat = DataFormat.ZigZag)]
        public int rand_grow_battle
        {
            get { return _rand_grow_battle; }
            set { _rand_grow_battle = value; }
        }
        /// <summary>
        /// Holds wire fields whose tags match no member here; it is created only when protobuf-net
        /// asks with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
