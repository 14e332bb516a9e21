/*
 * Holds one character's data as a message that protobuf-net and XmlSerializer can both read and
 * write: a base record, properties, item, gem and gem-cutting lists, and optional pet, mount,
 * guard pet, xinfa, xiuzhen and magic-pet sections. Each property just wraps its backing field.
 * ProtoMember numbers 1 to 11 fix the wire tags and XmlElement Order fixes element order, so
 * changing either breaks compatibility with data already written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    
    [Serializable, XmlType(TypeName = "PBMsgCharInfo")]
    [ProtoContract(Name = "PBMsgCharInfo")]
    public class PBMsgCharInfo : IExtensible
    {
        private PBMsgCharBase _char_base;
        private PBMsgCharProperty _prop_info;
        /// <summary>
        /// Lists start empty, so a message with no entries reads back as an empty list rather than
        /// null. A setter can still replace a list, including with null.
        /// </summary>
        private List<PBMsgItem> _item_list = new List<PBMsgItem>();
        private List<PBGemState> _gem_info = new List<PBGemState>();
        private PBPetInfo _pet_info;
        private PBMsgMount _mount_info;
        private List<PBGemcuttingInfo> _gem_cutting_info = new List<PBGemcuttingInfo>();
        private PBCharPetGuardInfo _guard_pet_info;
        private PBCharXinfaInfo _xinfa_info;
        private PBCharXiuzhenInfo _xiuzhen_info;
        private PBCharMagicPetInfo _magic_pet_info;
        /// <summary>
        /// Backing store for fields this class does not declare; protobuf-net keeps them here on
        /// read and writes them out again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired = false with DefaultValue(null) makes this section optional: a null value is
        /// left out when writing, and the property stays null when the tag is absent on read.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"char_base", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("char_base", Order = 1)]
        public PBMsgCharBase char_base
        {
            get { return _char_base; }
            set { _char_base = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"prop_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("prop_info", Order = 2)]
        public PBMsgCharProperty prop_info
        {
            get { return _prop_info; }
            set { _prop_info = value; }
        }

        /// <summary>
        /// Written as repeated tag 3, one entry per element, so an empty list adds nothing to the
        /// output.
        /// </summary>
        [ProtoMember(3, Name = @"item_list", DataFormat = DataFormat.Default)]
        [XmlElement("item_list", Order = 3)]
        public List<PBMsgItem> item_list
        {
            get { return _item_list; }
            set { _item_list = value; }
        }

        [ProtoMember(4, Name = @"gem_info", DataFormat = DataFormat.Default)]
        [XmlElement("gem_info", Order = 4)]
        public List<PBGemState> gem_info
        {
            get { return _gem_info; }
            set { _gem_info = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"pet_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("pet_info", Order = 5)]
        public PBPetInfo pet_info
        {
            get { return _pet_info; }
            set { _pet_info = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"mount_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("mount_info", Order = 6)]
        public PBMsgMount mount_info
        {
            get { return _mount_info; }
            set { _mount_info = value; }
        }

        [ProtoMember(7, Name = @"gem_cutting_info", DataFormat = DataFormat.Default)]
        [XmlElement("gem_cutting_info", Order = 7)]
        public List<PBGemcuttingInfo> gem_cutting_info
        {
            get { return _gem_cutting_info; }
            set { _gem_cutting_info = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"guard_pet_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("guard_pet_info", Order = 8)]
        public PBCharPetGuardInfo guard_pet_info
        {
            get { return _guard_pet_info; }
            set { _guard_pet_info = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"xinfa_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("xinfa_info", Order = 9)]
        public PBCharXinfaInfo xinfa_info
        {
            get { return _xinfa_info; }
            set { _xinfa_info = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"xiuzhen_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("xiuzhen_info", Order = 10)]
        public PBCharXiuzhenInfo xiuzhen_info
        {
            get { return _xiuzhen_info; }
            set { _xiuzhen_info = value; }
        }

        /// <summary>
        /// Tag 11 is the highest in use, so a new section needs a tag not used here and the next
        /// XML Order.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"magic_pet_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("magic_pet_info", Order = 11)]
        public PBCharMagicPetInfo magic_pet_info
        {
            get { return _magic_pet_info; }
            set { _magic_pet_info = value; }
        }

        /// <summary>
        /// Explicit interface implementation, so the extension store is hidden from normal callers.
        /// The helper creates the store in extensionObject only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
