/*
 * Carries a single sheet_id string that is mapped both to protobuf field 1 and to an XML
 * attribute. It serves as one element of an equipment list.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [ProtoContract(Name="PBEquipSheet")]
    [XmlType(TypeName="PBEquipSheet")]
    public class PBEquipSheet : IExtensible
    {
        private string _sheet_id = string.Empty;
        private IExtension extensionObject;
        
        public PBEquipSheet()
        {
        }
        
        /// <summary>
        /// A string with DataFormat.Default is written as a length-delimited protobuf field.
        /// Because IsRequired is false and the default is "", protobuf-net skips the field when
        /// sheet_id is empty.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="sheet_id", DataFormat=DataFormat.Default), DefaultValue(""), XmlAttribute("sheet_id")]
        public string sheet_id
        {
            get
            {
                return this._sheet_id;
            }
            set
            {
                this._sheet_id = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which lazily creates the extension object in the shared
        /// field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
