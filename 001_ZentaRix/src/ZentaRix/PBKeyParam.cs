/*
 * Holds a typed string parameter. param_type is protobuf field 1 and param_str is field 2, and
 * both also map to XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBKeyParam"), ProtoContract(Name=@"PBKeyParam")]
    public class PBKeyParam : IExtensible
    {


        private uint _param_type = default(uint);
        /// <summary>
        /// FixedSize writes param_type as a fixed 32-bit field of four bytes whatever its value, so
        /// 1 and 4,000,000,000 cost the same on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"param_type", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(uint)), XmlAttribute("param_type")]
        public uint param_type
        {
            get { return _param_type; }
            set { _param_type = value; }
        }

        /// <summary>
        /// Defaults to the empty string, which is omitted from the output. On the wire a non-empty
        /// value is length-prefixed UTF-8.
        /// </summary>
        private string _param_str = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"param_str", DataFormat = DataFormat.Default), XmlAttribute("param_str")]
        public string param_str
        {
            get { return _param_str; }
            set { _param_str = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
