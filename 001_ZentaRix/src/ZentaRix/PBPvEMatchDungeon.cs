/*
 * Describes one dungeon in the PvE match configuration: its sheet, a match time, a match level and
 * the creatures it holds. dungeon_sheet and match_time are protobuf fields 1 and 2. The scalars
 * are XML attributes, and each creature is a nested creature element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBPvEMatchDungeon"), ProtoContract(Name=@"PBPvEMatchDungeon")]
    public class PBPvEMatchDungeon : IExtensible
    {


        private string _dungeon_sheet = string.Empty;
        /// <summary>
        /// Field 1 on the protobuf wire. The empty-string default is not written, so an unset sheet
        /// adds no bytes.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"dungeon_sheet", DataFormat = DataFormat.Default), XmlAttribute("dungeon_sheet")]
        public string dungeon_sheet
        {
            get { return _dungeon_sheet; }
            set { _dungeon_sheet = value; }
        }

        private int _match_time = default(int);
        /// <summary>
        /// Encoded under TwosComplement as a plain varint, so a negative match_time would cost ten
        /// bytes. 0 is the default and is not written.
        /// </summary>
        [DefaultValue(default(int)), XmlAttribute("match_time")]
        [ProtoMember(2, IsRequired = false, Name=@"match_time", DataFormat = DataFormat.TwosComplement)]
        public int match_time
        {
            get { return _match_time; }
            set { _match_time = value; }
        }

        /// <summary>
        /// An XML attribute defaulting to 0. A missing attribute reads as 0.
        /// </summary>
        private int _match_level = default(int);
        [DefaultValue(default(int)), XmlAttribute("match_level")]
        public int match_level
        {
            get { return _match_level; }
            set { _match_level = value; }
        }

        private List<PBPvEMatchCreature> _creature = new List<PBPvEMatchCreature>();
        /// <summary>
        /// Each creature element read from XML is added in document order. Order = 4 places these
        /// elements in the element sequence.
        /// </summary>
        [XmlElement("creature", Order = 4)]
        public List<PBPvEMatchCreature> creature
        {
            get { return _creature; }
            set { _creature = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
