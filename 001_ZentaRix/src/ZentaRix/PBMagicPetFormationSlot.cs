/*
 * Describes one slot in a magic pet formation page: an id, the properties the slot carries, and
 * two thresholds, player_level_limit and score_limit. In XML the numbers are attributes and each
 * property is a nested property element. slot_id is also protobuf field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMagicPetFormationSlot"), ProtoContract(Name=@"PBMagicPetFormationSlot")]
    public class PBMagicPetFormationSlot : IExtensible
    {


        private int _slot_id = default(int);
        /// <summary>
        /// The tag 1 is what identifies this value in protobuf data, so changing it breaks reading
        /// of data already written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"slot_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int)), XmlAttribute("slot_id")]
        public int slot_id
        {
            get { return _slot_id; }
            set { _slot_id = value; }
        }

        private List<PBMagicPetFormationSlotProp> _property = new List<PBMagicPetFormationSlotProp>();
        /// <summary>
        /// Order = 4 fixes where the property elements fall in the XML element sequence. Attributes
        /// are not part of that ordering.
        /// </summary>
        [XmlElement("property", Order = 4)]
        public List<PBMagicPetFormationSlotProp> property
        {
            get { return _property; }
            set { _property = value; }
        }

        /// <summary>
        /// Both thresholds default to 0 and are left out of XML output while they hold that value.
        /// </summary>
        private int _player_level_limit = default(int);
        [DefaultValue(default(int)), XmlAttribute("player_level_limit")]
        public int player_level_limit
        {
            get { return _player_level_limit; }
            set { _player_level_limit = value; }
        }

        private int _score_limit = default(int);
        [DefaultValue(default(int)), XmlAttribute("score_limit")]
        public int score_limit
        {
            get { return _score_limit; }
            set { _score_limit = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
