/*
 * Request naming a luck type and a sheet_id. Both map to protobuf fields and to XML attributes,
 * with type as field 1 and sheet_id as field 2.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBMsgMountLuckUpdateRequest")]
    [ProtoContract(Name="PBMsgMountLuckUpdateRequest")]
    public class PBMsgMountLuckUpdateRequest : IExtensible
    {
        /// <summary>
        /// Starts as "" to match its DefaultValue, so it never reads back as null when the
        /// attribute or field is absent.
        /// </summary>
        private string _sheet_id = string.Empty;
        /// <summary>
        /// Starts at the enum's zero value.
        /// </summary>
        private PBELuckType _type;
        private IExtension extensionObject;
        
        public PBMsgMountLuckUpdateRequest()
        {
        }
        
        /// <summary>
        /// The field number, not the declaration order, fixes position on the wire: type is field 1
        /// even though _sheet_id is declared first. It is written as a varint and omitted when
        /// equal to eLuckType_XianYuan.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(PBELuckType.eLuckType_XianYuan), XmlAttribute("type")]
        public PBELuckType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        
        /// <summary>
        /// Written as a length-delimited string in field 2 and skipped when empty.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="sheet_id", DataFormat=DataFormat.Default), DefaultValue("")]
        [XmlAttribute("sheet_id")]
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
        /// Delegates to protobuf-net, which creates the extension object only when createIfMissing
        /// is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
