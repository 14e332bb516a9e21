/*
 * Describes one formation page for magic pets: an is_open value held as an int, and the slots on
 * the page. The int is an XML attribute, and each slot is written as a repeated formation_slot
 * element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMagicPetFormationPage"), ProtoContract(Name=@"PBMagicPetFormationPage")]
    public class PBMagicPetFormationPage : IExtensible
    {


        /// <summary>
        /// An int rather than a bool, so any integer is stored. 0 is the default and is left out of
        /// the XML.
        /// </summary>
        private int _is_open = default(int);
        [DefaultValue(default(int)), XmlAttribute("is_open")]
        public int is_open
        {
            get { return _is_open; }
            set { _is_open = value; }
        }

        /// <summary>
        /// Created empty so slots can be added at once. Order = 2 places these elements in the XML
        /// element sequence, and the setter accepts any list, null included.
        /// </summary>
        private List<PBMagicPetFormationSlot> _formation_slot = new List<PBMagicPetFormationSlot>();
        [XmlElement("formation_slot", Order = 2)]
        public List<PBMagicPetFormationSlot> formation_slot
        {
            get { return _formation_slot; }
            set { _formation_slot = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
