/*
 * Places one PBMsgItem on the soul-star layout by slot index, group id and page number. It is the
 * element type of PBMsgSoulStarInfo.soul_star_page.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgSoulStarItem")]
    [ProtoContract(Name = "PBMsgSoulStarItem")]
    [Serializable]
    public class PBMsgSoulStarItem : IExtensible
    {
        /// <summary>
        /// Null when tag 1 is absent, so check it before reading item fields.
        /// </summary>
        private PBMsgItem _item;
        [XmlElement("item", Order = 1)]
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = "item", DataFormat = DataFormat.Default)]
        public PBMsgItem item
        {
            get{ return this._item;}
            set{ this._item = value;}
        }
        /// <summary>
        /// All three position fields are unsigned varints that read back as 0 when absent. A zero
        /// slot, group or page cannot be told apart from an unset one.
        /// </summary>
        private uint _slot_index;
        [XmlAttribute("slot_index")]
        [DefaultValue(0L)]
        [ProtoMember(2, IsRequired = false, Name = "slot_index", DataFormat = DataFormat.TwosComplement)]
        public uint slot_index
        {
            get{ return this._slot_index;}
            set{ this._slot_index = value;}
        }
        private uint _group_id;
        [XmlAttribute("group_id")]
        [DefaultValue(0L)]
        [ProtoMember(3, IsRequired = false, Name = "group_id", DataFormat = DataFormat.TwosComplement)]
        public uint group_id
        {
            get{ return this._group_id;}
            set{ this._group_id = value;}
        }
        /// <summary>
        /// Tag 4. Entries from several pages share one soul_star_page list, so a caller separates
        /// pages by this value.
        /// </summary>
        private uint _page_num;
        [XmlAttribute("page_num")]
        [DefaultValue(0L)]
        [ProtoMember(4, IsRequired = false, Name = "page_num", DataFormat = DataFormat.TwosComplement)]
        public uint page_num
        {
            get{ return this._page_num;}
            set{ this._page_num = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
