/*
 * Defines a four-field message: an icon string plus three unsigned numbers, each optional,
 * numbered 1 to 4 for protobuf-net and written as XML attributes for XmlSerializer. A field equal
 * to its declared default is left off the wire, and the field initializers give that default back
 * when a message without the field is read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCharBaseInfo")]
    [XmlType(TypeName = "PBMsgCharBaseInfo")]
    public partial class PBMsgCharBaseInfo : global::ProtoBuf.IExtensible
    {
        private string _head_icon = string.Empty;
        /// <summary>
        /// Empty string is both the initializer and the declared default, so an empty head_icon is
        /// not written and an absent field reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"head_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("head_icon")]
        [DefaultValue("")]
        public string head_icon
        {
            get { return _head_icon; }
            set { _head_icon = value; }
        }
        private uint _role;
        /// <summary>
        /// The uint fields use plain varints: a value such as 300 takes two bytes, and zero is not
        /// sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("role")]
        [DefaultValue(default(uint))]
        public uint role
        {
            get { return _role; }
            set { _role = value; }
        }
        private uint _gender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("gender")]
        [DefaultValue(default(uint))]
        public uint gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private uint _server_camp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"server_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("server_camp")]
        [DefaultValue(default(uint))]
        public uint server_camp
        {
            get { return _server_camp; }
            set { _server_camp = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns the stored buffer of unrecognised fields, creating it only when createIfMissing
        /// is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
