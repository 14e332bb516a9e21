/*
 * Carries a leader's name and three unsigned 64-bit values, vpa, vpb and vpc. These are protobuf
 * fields 1 to 4 and XML attributes of the same names. Each DefaultValue matches its field's
 * initializer, so an untouched object writes none of them, and reading an empty element yields an
 * empty name and three zeros.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBIULeaderInfo"), ProtoContract(Name=@"PBIULeaderInfo")]
    public class PBIULeaderInfo : IExtensible
    {


        /// <summary>
        /// Starts as the empty string rather than null. DefaultValue("") keeps an empty name out of
        /// both XML and protobuf output.
        /// </summary>
        private string _leader_name = string.Empty;
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name=@"leader_name", DataFormat = DataFormat.Default), XmlAttribute("leader_name")]
        public string leader_name
        {
            get { return _leader_name; }
            set { _leader_name = value; }
        }

        /// <summary>
        /// As TwosComplement, a ulong is a plain varint: 300 takes two bytes, and values near the
        /// top of the range take up to ten.
        /// </summary>
        private ulong _vpa = default(ulong);
        [ProtoMember(2, IsRequired = false, Name=@"vpa", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong)), XmlAttribute("vpa")]
        public ulong vpa
        {
            get { return _vpa; }
            set { _vpa = value; }
        }

        private ulong _vpb = default(ulong);
        [ProtoMember(3, IsRequired = false, Name=@"vpb", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong)), XmlAttribute("vpb")]
        public ulong vpb
        {
            get { return _vpb; }
            set { _vpb = value; }
        }

        /// <summary>
        /// vpc follows the same rules as vpa and vpb: varint encoding, a default of 0, and no
        /// output while it stays 0.
        /// </summary>
        private ulong _vpc = default(ulong);
        [ProtoMember(4, IsRequired = false, Name=@"vpc", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong)), XmlAttribute("vpc")]
        public ulong vpc
        {
            get { return _vpc; }
            set { _vpc = value; }
        }
        /// <summary>
        /// Keeps unknown protobuf fields attached to this object. It is created lazily, only when
        /// asked with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
