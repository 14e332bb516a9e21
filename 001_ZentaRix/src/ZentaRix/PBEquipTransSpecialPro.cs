/*
 * Holds a single unsigned regrenerate_pro_id, mapped to protobuf field 1 and to an XML attribute.
 * Beyond that it carries only protobuf-net extension data.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBEquipTransSpecialPro")]
    [ProtoContract(Name="PBEquipTransSpecialPro")]
    public class PBEquipTransSpecialPro : IExtensible
    {
        private uint _regrenerate_pro_id;
        private IExtension extensionObject;
        
        public PBEquipTransSpecialPro()
        {
        }
        
        /// <summary>
        /// Field 1 is written as a plain varint. A value below 128 fits in one byte, and the
        /// largest uint takes five.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="regrenerate_pro_id", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue(0L), XmlAttribute("regrenerate_pro_id")]
        public uint regrenerate_pro_id
        {
            get
            {
                return this._regrenerate_pro_id;
            }
            set
            {
                this._regrenerate_pro_id = value;
            }
        }
        
        /// <summary>
        /// Creates the shared extension object on demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
