/*
 * Defines a protobuf-net request holding one unsigned 64-bit consign_id under tag 1. XmlSerializer
 * can write it as an attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignToolTipRequire"), ProtoContract(Name = @"PBMsgConsignToolTipRequire")]
    public class PBMsgConsignToolTipRequire : IExtensible
    {
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignToolTipRequire()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Optional with a default of 0, so only non-zero ids are written. The reply type carries
        /// the id back at tag 3 rather than tag 1.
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
