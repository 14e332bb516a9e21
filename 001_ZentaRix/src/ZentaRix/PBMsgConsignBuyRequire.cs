/*
 * Defines a protobuf-net request that carries one unsigned 64-bit consign_id under tag 1.
 * XmlSerializer can also write the same object, with the id as an attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignBuyRequire"), ProtoContract(Name = @"PBMsgConsignBuyRequire")]
    public class PBMsgConsignBuyRequire : IExtensible
    {
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignBuyRequire()
        {
        }

        /// <summary>
        /// Returns the extension store, created on demand, that keeps unknown fields found while
        /// decoding so they are written back on re-encoding.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// IsRequired is false and the default is 0, so an id of 0 is never written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"consign_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("consign_id")]
        public ulong consign_id
        {
            get { return _consign_id; }
            set { _consign_id = value; }
        }
    }
}
