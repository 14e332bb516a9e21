/*
 * Defines a message for protobuf-net and XmlSerializer that carries a single unsigned experience
 * counter as optional field 1. Protobuf fields it does not declare are kept in an extension
 * object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [System.Serializable, ProtoContract(Name="PBRuneItemPro"), XmlType(TypeName="PBRuneItemPro")]
    public class PBRuneItemPro : IExtensible
    {
        private uint _cur_exp;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A counter of zero counts as the default and is omitted from protobuf output. Because the
        /// type is unsigned, it cannot hold negative values.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="cur_exp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("cur_exp")]
        public uint cur_exp
        {
            get
            {
                return this._cur_exp;
            }
            set
            {
                this._cur_exp = value;
            }
        }
    }
}
