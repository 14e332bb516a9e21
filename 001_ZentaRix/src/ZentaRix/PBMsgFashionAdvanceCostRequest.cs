/*
 * Defines a message with one optional PBMsgSlot field. It can be serialized by protobuf-net as
 * field 1, by XmlSerializer as the element mainSlot, or by binary serialization.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBMsgFashionAdvanceCostRequest")]
    [ProtoContract(Name="PBMsgFashionAdvanceCostRequest")]
    public class PBMsgFashionAdvanceCostRequest : IExtensible
    {
        private PBMsgSlot _mainSlot;

        /// <summary>
        /// When mainSlot is null, protobuf-net writes no field 1. Because IsRequired is false,
        /// input without field 1 still deserializes and leaves mainSlot null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired=false, Name="mainSlot", DataFormat=DataFormat.Default)]
        [XmlElement("mainSlot", Order=1)]
        public PBMsgSlot mainSlot
        {
            get { return this._mainSlot; }
            set { this._mainSlot = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net stores fields this class does not declare in extensionObject.
        /// Extensible.GetExtensionObject creates that store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
