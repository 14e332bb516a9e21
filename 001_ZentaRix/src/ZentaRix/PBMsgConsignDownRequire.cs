/*
 * Defines a protobuf-net request with a single unsigned 64-bit consign_id at tag 1. The id is
 * mirrored as an XML attribute for XmlSerializer.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignDownRequire"), ProtoContract(Name = @"PBMsgConsignDownRequire")]
    public class PBMsgConsignDownRequire : IExtensible
    {
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignDownRequire()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// TwosComplement sends the ulong as a plain unsigned varint. Because the default is 0, a
        /// zero id is omitted, and the reader sees 0 either way.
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
