/*
 * Describes a punishment on one resource type: a gain value, a start and end time held as plain
 * strings, and the role ids it applies to. XmlSerializer carries everything, with scalars as
 * attributes and each role id as its own punishment_role_id element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBResourcePunishment"), ProtoContract(Name=@"PBResourcePunishment")]
    public class PBResourcePunishment : IExtensible
    {


        private int _resource_type = default(int);
        [DefaultValue(default(int)), XmlAttribute("resource_type")]
        public int resource_type
        {
            get { return _resource_type; }
            set { _resource_type = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue are both 5000. A fresh object holds 5000, output skips
        /// the attribute while it is 5000, and reading an element without the attribute leaves 5000
        /// in place. If the two numbers differed, say an initializer of 0, a stored 5000 would be
        /// skipped on write and read back as 0.
        /// </summary>
        private int _gain_resource_per = 5000;
        [DefaultValue(5000), XmlAttribute("gain_resource_per")]
        public int gain_resource_per
        {
            get { return _gain_resource_per; }
            set { _gain_resource_per = value; }
        }

        /// <summary>
        /// The start time is kept as a raw string. Nothing here parses or checks it, so its format
        /// is whatever the XML holds.
        /// </summary>
        private string _punishment_start_time = string.Empty;
        [DefaultValue("")]
        [XmlAttribute("punishment_start_time")]
        public string punishment_start_time
        {
            get { return _punishment_start_time; }
            set { _punishment_start_time = value; }
        }

        /// <summary>
        /// The end time is likewise raw text that defaults to empty and is omitted when empty.
        /// </summary>
        private string _punishment_end_time = string.Empty;
        [DefaultValue("")]
        [XmlAttribute("punishment_end_time")]
        public string punishment_end_time
        {
            get { return _punishment_end_time; }
            set { _punishment_end_time = value; }
        }

        private List<uint> _punishment_role_id = new List<uint>();
        /// <summary>
        /// Each uint becomes a separate punishment_role_id element, so three ids appear as three
        /// sibling elements. The list starts empty.
        /// </summary>
        [XmlElement("punishment_role_id", Order = 5)]
        public List<uint> punishment_role_id
        {
            get { return _punishment_role_id; }
            set { _punishment_role_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
