/*
 * Describes a single slot property made of three ints, prop_id, prop_func and prop_value. Each is
 * an XML attribute that defaults to 0 and is left out of the output at that value. The class is a
 * protobuf-net contract and keeps unknown protobuf fields in its extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMagicPetFormationSlotProp"), ProtoContract(Name=@"PBMagicPetFormationSlotProp")]
    public class PBMagicPetFormationSlotProp : IExtensible
    {


        private int _prop_id = default(int);
        [DefaultValue(default(int)), XmlAttribute("prop_id")]
        public int prop_id
        {
            get { return _prop_id; }
            set { _prop_id = value; }
        }

        private int _prop_func = default(int);
        [DefaultValue(default(int)), XmlAttribute("prop_func")]
        public int prop_func
        {
            get { return _prop_func; }
            set { _prop_func = value; }
        }

        /// <summary>
        /// prop_value is stored as given; nothing here limits its range or ties it to prop_func.
        /// </summary>
        private int _prop_value = default(int);
        [DefaultValue(default(int)), XmlAttribute("prop_value")]
        public int prop_value
        {
            get { return _prop_value; }
            set { _prop_value = value; }
        }
        /// <summary>
        /// Holds protobuf fields that no member here declares, so they are preserved when the
        /// object is written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
