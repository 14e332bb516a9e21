/*
 * Defines a protobuf-net request that carries one unsigned 64-bit consign_id at tag 1. The same
 * value maps to an XML attribute for XmlSerializer.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignGetRewardRequire"), ProtoContract(Name = @"PBMsgConsignGetRewardRequire")]
    public class PBMsgConsignGetRewardRequire : IExtensible
    {
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignGetRewardRequire()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Only non-zero ids are sent, because 0 is the declared default and the field is optional.
        /// The value travels as an unsigned varint.
        /// </summary>
        [XmlAttribute("consign_id")]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [ProtoMember(1, IsRequired = false, Name=@"consign_id", DataFormat = DataFormat.TwosComplement)]
        public ulong consign_id
        {
            get { return _consign_id; }
            set { _consign_id = value; }
        }
    }
}
