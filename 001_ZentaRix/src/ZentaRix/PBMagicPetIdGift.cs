/*
 * Links an effect id to a gift name, both stored as XML attributes. An effect_id of 0 and an empty
 * gift_name are the defaults and are not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMagicPetIdGift"), ProtoContract(Name=@"PBMagicPetIdGift")]
    public class PBMagicPetIdGift : IExtensible
    {


        private int _effect_id = default(int);
        [DefaultValue(default(int)), XmlAttribute("effect_id")]
        public int effect_id
        {
            get { return _effect_id; }
            set { _effect_id = value; }
        }

        /// <summary>
        /// Initialized to the empty string, so a freshly built object returns "" rather than null
        /// until something assigns a value.
        /// </summary>
        private string _gift_name = string.Empty;
        [DefaultValue("")]
        [XmlAttribute("gift_name")]
        public string gift_name
        {
            get { return _gift_name; }
            set { _gift_name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
