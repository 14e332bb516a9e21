/*
 * Describes a request that names a character and one consign entry, both by 64-bit id. It is a
 * bare serializable holder whose properties pass values straight to their fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBConsignDownRequire"), ProtoBuf.ProtoContract(Name="PBConsignDownRequire")]
    public class PBConsignDownRequire : ProtoBuf.IExtensible
    {
        private ulong _char_id;
        private ulong _consign_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Holds any protobuf fields that this class does not declare, creating the store only when
        /// asked to.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("char_id"), DefaultValue((float) 0f)]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        [DefaultValue((float) 0f), XmlAttribute("consign_id")]
        public ulong consign_id
        {
            get => _consign_id;
            set => _consign_id = value;
        }
    }
}
