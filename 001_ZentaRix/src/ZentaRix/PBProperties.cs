/*
 * Defines a message for both protobuf-net and XmlSerializer that wraps a list of PBProperty
 * entries as repeated field 1. Protobuf fields it does not declare are kept in an extension
 * object, so they survive a read followed by a rewrite.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [System.Serializable, ProtoContract(Name="PBProperties"), XmlType(TypeName="PBProperties")]
    public class PBProperties : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Starts as an empty list, so callers can add items right away without a null check.
        /// </summary>
        private List<PBProperty> _properties = new List<PBProperty>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="properties", DataFormat=DataFormat.Default), XmlElement("properties", Order=1)]
        public List<PBProperty> properties
        {
            get
            {
                return this._properties;
            }
            set
            {
                this._properties = value;
            }
        }
    }
}
