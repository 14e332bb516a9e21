/*
 * Holds the universe chat limits: limit_cancel_level and a list of PBUniverseChatLevelTable rows.
 * It is laid out in XML the same way as PBCampChatCfg, with the level as an attribute and each row
 * as a level_table element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBUniverseChatCfg"), ProtoContract(Name=@"PBUniverseChatCfg")]
    public class PBUniverseChatCfg : IExtensible
    {


        /// <summary>
        /// An XML attribute defaulting to 0, so a missing attribute reads as 0 and a 0 value is not
        /// written.
        /// </summary>
        private int _limit_cancel_level = default(int);
        [DefaultValue(default(int)), XmlAttribute("limit_cancel_level")]
        public int limit_cancel_level
        {
            get { return _limit_cancel_level; }
            set { _limit_cancel_level = value; }
        }

        /// <summary>
        /// Created empty so rows can be added without a null check. Order = 2 fixes the elements'
        /// position in the XML sequence.
        /// </summary>
        private List<PBUniverseChatLevelTable> _level_table = new List<PBUniverseChatLevelTable>();
        [XmlElement("level_table", Order = 2)]
        public List<PBUniverseChatLevelTable> level_table
        {
            get { return _level_table; }
            set { _level_table = value; }
        }
        /// <summary>
        /// Holds unknown protobuf fields for round-tripping. It is created only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
