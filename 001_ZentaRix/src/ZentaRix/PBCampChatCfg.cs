/*
 * Holds a camp's chat limits: one level value and a list of per-level rows. XmlSerializer reads
 * and writes it, and the class is also marked as a protobuf-net contract. Each row is written as
 * its own level_table element directly under this element, with no wrapping container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBCampChatCfg"), ProtoContract(Name=@"PBCampChatCfg")]
    public class PBCampChatCfg : IExtensible
    {


        /// <summary>
        /// Defaults to 0. DefaultValue makes XmlSerializer leave the attribute out when the value
        /// is 0, and a missing attribute reads back as 0.
        /// </summary>
        private int _limit_cancel_level = default(int);
        [DefaultValue(default(int)), XmlAttribute("limit_cancel_level")]
        public int limit_cancel_level
        {
            get { return _limit_cancel_level; }
            set { _limit_cancel_level = value; }
        }

        /// <summary>
        /// Created empty with the object, so rows can be added without a null check. The setter
        /// replaces the list with whatever is assigned, null included.
        /// </summary>
        private List<PBCampChatLevelTable> _level_table = new List<PBCampChatLevelTable>();
        [XmlElement("level_table", Order = 2)]
        public List<PBCampChatLevelTable> level_table
        {
            get { return _level_table; }
            set { _level_table = value; }
        }
        /// <summary>
        /// protobuf-net keeps fields with undeclared tags here so they survive a read and rewrite.
        /// The object is created only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
