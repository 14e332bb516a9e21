/*
 * Carries one luck type together with a list of PBLuckItem entries. The type maps to protobuf
 * field 1 and an XML attribute, and the items become repeated item child elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBMsgLuckInfoNotice")]
    [XmlType(TypeName="PBMsgLuckInfoNotice")]
    public class PBMsgLuckInfoNotice : IExtensible
    {
        /// <summary>
        /// Starts at the enum's zero value.
        /// </summary>
        private PBELuckType _type;
        /// <summary>
        /// Starts empty, so reading item on a new instance returns an empty list.
        /// </summary>
        private List<PBLuckItem> _item = new List<PBLuckItem>();
        private IExtension extensionObject;
        
        public PBMsgLuckInfoNotice()
        {
        }
        
        /// <summary>
        /// The enum is written as a plain varint in field 1. It is skipped when equal to
        /// eLuckType_XianYuan because IsRequired is false.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(PBELuckType.eLuckType_XianYuan), XmlAttribute("type")]
        public PBELuckType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        
        /// <summary>
        /// Each item is written as its own item element at Order=2.
        /// </summary>
        [XmlElement("item", Order=2)]
        public List<PBLuckItem> item
        {
            get
            {
                return this._item;
            }
            set
            {
                this._item = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which lazily creates the extension object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
