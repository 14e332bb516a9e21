/*
 * Wraps a single 64-bit character id for a consign list request. It has no other state, except a
 * lazily created store for protobuf fields that this class does not know.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, ProtoBuf.ProtoContract(Name="PBConsignListRequire"), XmlType(TypeName="PBConsignListRequire")]
    public class PBConsignListRequire : ProtoBuf.IExtensible
    {
        private ulong _char_id;
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// Field 1 as an unsigned varint. A char_id of 300, for example, takes two bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((float) 0f), XmlAttribute("char_id")]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }
    }
}
