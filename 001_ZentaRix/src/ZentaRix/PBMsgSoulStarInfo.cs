/*
 * Groups a mount's soul-star data into two repeated lists, the placed page items and the chip
 * entries. PBMsgMount.soul_star_info holds one of these and is null when tag 9 is absent.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgSoulStarInfo")]
    [ProtoContract(Name = "PBMsgSoulStarInfo")]
    [Serializable]
    public class PBMsgSoulStarInfo : IExtensible
    {
        /// <summary>
        /// Starts as an empty list. Each PBMsgSoulStarItem carries its own slot_index, group_id and
        /// page_num, so the list order is only the order received.
        /// </summary>
        private List<PBMsgSoulStarItem> _soul_star_page = new List<PBMsgSoulStarItem>();
        [XmlElement("soul_star_page", Order = 1)]
        [ProtoMember(1, Name = "soul_star_page", DataFormat = DataFormat.Default)]
        public List<PBMsgSoulStarItem> soul_star_page
        {
            get{ return this._soul_star_page;}
            set{ this._soul_star_page = value;}
        }
        /// <summary>
        /// Never null after construction. Each decoded tag 2 entry is appended as one
        /// PBMsgSoulStarChip.
        /// </summary>
        private List<PBMsgSoulStarChip> _soul_star_chip_list = new List<PBMsgSoulStarChip>();
        [XmlElement("soul_star_chip_list", Order = 2)]
        [ProtoMember(2, Name = "soul_star_chip_list", DataFormat = DataFormat.Default)]
        public List<PBMsgSoulStarChip> soul_star_chip_list
        {
            get{ return this._soul_star_chip_list;}
            set{ this._soul_star_chip_list = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
