/*
 * Pairs one PBMsgItem with a rune index and is the element type of PBMsgRuneSlot.rune_item.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgRuneItem")]
    [ProtoContract(Name = "PBMsgRuneItem")]
    [Serializable]
    public class PBMsgRuneItem : IExtensible
    {
        /// <summary>
        /// Null when tag 1 is missing, so read item only after a null check.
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
        /// Unsigned varint. An index of 0 is the default and is read back when absent, so it cannot
        /// be told apart from an unset index.
        /// </summary>
        private uint _rune_index;
        [XmlAttribute("rune_index")]
        [DefaultValue(0L)]
        [ProtoMember(2, IsRequired = false, Name = "rune_index", DataFormat = DataFormat.TwosComplement)]
        public uint rune_index
        {
            get{ return this._rune_index;}
            set{ this._rune_index = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
