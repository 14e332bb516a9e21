/*
 * Groups a list of PBEquipSheet entries under an unsigned group id. The id maps to protobuf field
 * 1 and an XML attribute. The sheets are written to XML as repeated equip_sheet elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBEquipTransInfo")]
    [XmlType(TypeName="PBEquipTransInfo")]
    public class PBEquipTransInfo : IExtensible
    {
        /// <summary>
        /// Default-initialised to 0, the same value its DefaultValue names.
        /// </summary>
        private uint _equip_group_id;
        private List<PBEquipSheet> _equip_sheet = new List<PBEquipSheet>();
        private IExtension extensionObject;
        
        public PBEquipTransInfo()
        {
        }
        
        /// <summary>
        /// TwosComplement writes field 1 as a plain varint, so a uint takes one to five bytes, with
        /// values below 128 taking one byte.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="equip_group_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L), XmlAttribute("equip_group_id")]
        public uint equip_group_id
        {
            get
            {
                return this._equip_group_id;
            }
            set
            {
                this._equip_group_id = value;
            }
        }
        
        /// <summary>
        /// Each sheet becomes its own equip_sheet element at Order=2, with no wrapper element
        /// around the list.
        /// </summary>
        [XmlElement("equip_sheet", Order=2)]
        public List<PBEquipSheet> equip_sheet
        {
            get
            {
                return this._equip_sheet;
            }
            set
            {
                this._equip_sheet = value;
            }
        }
        
        /// <summary>
        /// Creates the protobuf-net extension object in the shared field on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
