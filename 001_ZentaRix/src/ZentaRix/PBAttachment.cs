/*
 * Defines one mail attachment record that can be written both as a protobuf message through
 * protobuf-net and as XML attributes through XmlSerializer. Each property passes straight through
 * to its backing field, and the protobuf tags 1 to 4 fix the wire layout.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ZentaRix
{
    [XmlType(TypeName="PBAttachment")]
    [ProtoContract(Name="PBAttachment")]
    [Serializable]
    public class PBAttachment : IExtensible
    {
        private uint _sheet_id;
        /// <summary>
        /// Uses ZigZag encoding, so small negative counts stay short: -1 is written as varint 1 and
        /// 1 as varint 2, where two's complement would take ten bytes for -1.
        /// </summary>
        private int _quantity;
        private bool _bind;
        /// <summary>
        /// Starts empty rather than null, so an unset text matches DefaultValue("") and is normally
        /// left out of the output.
        /// </summary>
        private string _item_desc = string.Empty;
        private IExtension extensionObject;
        [XmlAttribute("sheet_id"), DefaultValue((long)0), ProtoMember(1, IsRequired=false, Name="sheet_id", DataFormat=DataFormat.TwosComplement)]
        public uint sheet_id
        {
            get
            {
                return this._sheet_id;
            }
            set
            {
                this._sheet_id = value;
            }
        }
        [XmlAttribute("quantity"), DefaultValue(0), ProtoMember(2, IsRequired=false, Name="quantity", DataFormat=DataFormat.ZigZag)]
        public int quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                this._quantity = value;
            }
        }
        [ProtoMember(3, IsRequired=false, Name="bind", DataFormat=DataFormat.Default)]
        [XmlAttribute("bind"), DefaultValue(false)]
        public bool bind
        {
            get
            {
                return this._bind;
            }
            set
            {
                this._bind = value;
            }
        }
        [ProtoMember(4, IsRequired=false, Name="item_desc", DataFormat=DataFormat.Default)]
        [XmlAttribute("item_desc"), DefaultValue("")]
        public string item_desc
        {
            get
            {
                return this._item_desc;
            }
            set
            {
                this._item_desc = value;
            }
        }
        /// <summary>
        /// Lets protobuf-net keep unrecognised fields in extensionObject, which is created only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
