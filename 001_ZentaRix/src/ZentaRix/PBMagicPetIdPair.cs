/*
 * Pairs an integer ID with a sheet_name string, both carried as XML attributes that default to 0
 * and the empty string.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMagicPetIdPair"), ProtoContract(Name=@"PBMagicPetIdPair")]
    public class PBMagicPetIdPair : IExtensible
    {


        private int _ID = default(int);
        /// <summary>
        /// The attribute is named ID in upper case. XmlSerializer matches attribute names
        /// case-sensitively, so an attribute written as id would not bind here.
        /// </summary>
        [DefaultValue(default(int)), XmlAttribute("ID")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _sheet_name = string.Empty;
        [DefaultValue("")]
        [XmlAttribute("sheet_name")]
        public string sheet_name
        {
            get { return _sheet_name; }
            set { _sheet_name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
