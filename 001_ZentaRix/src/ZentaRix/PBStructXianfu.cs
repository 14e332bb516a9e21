/*
 * Holds a pair of float coefficients and PBXianfuSkillList, a list of PBXianfuSkillRepair entries
 * that each carry a skill level, an equip level and an equip quality. Every member in these three
 * classes carries a ProtoMember tag as well as an XML attribute or element. So protobuf-net and
 * XmlSerializer both read and write the same values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBCoefficient")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBCoefficient")]
    public class PBCoefficient : IExtensible
    {
        /// <summary>
        /// FixedSize floats take 4 bytes after key 0x0D whatever the value, and 0.0 equals the
        /// default, so it is not written at all.
        /// </summary>
        private float _cost_coefficient;
        [ProtoMember(1, IsRequired = false, Name=@"cost_coefficient", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        [System.Xml.Serialization.XmlAttributeAttribute("cost_coefficient")]
        public float cost_coefficient
        {
            get { return _cost_coefficient; }
            set { _cost_coefficient = value; }
        }
        /// <summary>
        /// Tag 2 uses key 0x15. Both coefficients default to 0, so an object read from data that
        /// omits them holds 0.
        /// </summary>
        private float _loss_coefficient;
        [ProtoMember(2, IsRequired = false, Name=@"loss_coefficient", DataFormat = DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        [System.Xml.Serialization.XmlAttributeAttribute("loss_coefficient")]
        public float loss_coefficient
        {
            get { return _loss_coefficient; }
            set { _loss_coefficient = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBXianfuSkillList")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBXianfuSkillList")]
    public class PBXianfuSkillList : IExtensible
    {
        /// <summary>
        /// Repeated tag 1 writes each entry as a length-delimited PBXianfuSkillRepair sub-message,
        /// and the XML form lists them as repeated skill elements; both keep list order.
        /// </summary>
        private List<PBXianfuSkillRepair> _skill = new List<PBXianfuSkillRepair>();
        [ProtoMember(1, DataFormat = DataFormat.Default, Name=@"skill")]
        [System.Xml.Serialization.XmlElementAttribute("skill", Order = 1)]
        public List<PBXianfuSkillRepair> skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBXianfuSkillRepair")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBXianfuSkillRepair")]
    public class PBXianfuSkillRepair : IExtensible
    {
        /// <summary>
        /// All three ints use ZigZag: skill_level 4 becomes varint 8, equip_quality -1 becomes
        /// varint 1, and 0 is omitted as the default in both protobuf and XML.
        /// </summary>
        private int _skill_level;
        [ProtoMember(1, IsRequired = false, Name=@"skill_level", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("skill_level")]
        public int skill_level
        {
            get { return _skill_level; }
            set { _skill_level = value; }
        }
        private int _equip_level;
        [ProtoMember(2, IsRequired = false, Name=@"equip_level", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("equip_level")]
        public int equip_level
        {
            get { return _equip_level; }
            set { _equip_level = value; }
        }
        private int _equip_quality;
        [ProtoMember(3, IsRequired = false, Name=@"equip_quality", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("equip_quality")]
        public int equip_quality
        {
            get { return _equip_quality; }
            set { _equip_quality = value; }
        }
        /// <summary>
        /// Collects any protobuf field other than tags 1 to 3 found when reading an entry.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
