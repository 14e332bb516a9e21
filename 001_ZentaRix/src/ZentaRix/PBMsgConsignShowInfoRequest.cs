/*
 * Defines a protobuf-net request carrying one unsigned 64-bit consign_id at tag 1. The id is also
 * exposed to XmlSerializer as an attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignShowInfoRequest"), ProtoContract(Name = @"PBMsgConsignShowInfoRequest")]
    public class PBMsgConsignShowInfoRequest : IExtensible
    {
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignShowInfoRequest()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// The id is optional with a default of 0, so a zero id is skipped on output. Any other
        /// value goes out as an unsigned varint.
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
