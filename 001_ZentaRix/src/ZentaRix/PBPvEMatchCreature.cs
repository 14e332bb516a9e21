/*
 * Describes one creature entry in a PvE match dungeon: the sheet it comes from, a group name and a
 * level. All three are XML attributes, and group_name is also protobuf field 2.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBPvEMatchCreature"), ProtoContract(Name=@"PBPvEMatchCreature")]
    public class PBPvEMatchCreature : IExtensible
    {


        /// <summary>
        /// Defaults to the empty string, which XmlSerializer omits when writing.
        /// </summary>
        private string _creature_sheet = string.Empty;
        [DefaultValue("")]
        [XmlAttribute("creature_sheet")]
        public string creature_sheet
        {
            get { return _creature_sheet; }
            set { _creature_sheet = value; }
        }

        private string _group_name = string.Empty;
        /// <summary>
        /// DataFormat.Default writes the string as length-prefixed UTF-8. An empty name equals the
        /// default and produces no output.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"group_name", DataFormat = DataFormat.Default), XmlAttribute("group_name")]
        public string group_name
        {
            get { return _group_name; }
            set { _group_name = value; }
        }

        /// <summary>
        /// Defaults to 0 and is left out of XML at that value. A missing attribute reads as 0.
        /// </summary>
        private int _creature_level = default(int);
        [DefaultValue(default(int)), XmlAttribute("creature_level")]
        public int creature_level
        {
            get { return _creature_level; }
            set { _creature_level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
