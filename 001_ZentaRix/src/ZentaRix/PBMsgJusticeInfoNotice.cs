/*
 * Defines a notice carrying ten signed int values, fields 1 to 10. protobuf-net encodes them as
 * plain two's-complement varints, and XmlSerializer exposes them as attributes. Each field is
 * optional with a default of zero, so a zero is never written and a missing field reads back as
 * zero. A receiver therefore cannot tell an explicit zero from an absent value. Unrecognised
 * fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgJusticeInfoNotice")]
    [XmlType(TypeName = "PBMsgJusticeInfoNotice")]
    public partial class PBMsgJusticeInfoNotice : global::ProtoBuf.IExtensible
    {
        private int _justice_value;
        /// <summary>
        /// TwosComplement writes non-negative values compactly, for example 100 in one byte and
        /// 1000 in two, but any negative value is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"justice_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_value")]
        [DefaultValue(default(int))]
        public int justice_value
        {
            get { return _justice_value; }
            set { _justice_value = value; }
        }
        private int _justice_level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"justice_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_level")]
        [DefaultValue(default(int))]
        public int justice_level
        {
            get { return _justice_level; }
            set { _justice_level = value; }
        }
        private int _justice_dayValue;
        /// <summary>
        /// The mixed-case name justice_dayValue is used as written for the XML attribute, so XML
        /// peers must match that spelling exactly. On the protobuf wire only the number 3 matters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"justice_dayValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_dayValue")]
        [DefaultValue(default(int))]
        public int justice_dayValue
        {
            get { return _justice_dayValue; }
            set { _justice_dayValue = value; }
        }
        private int _justice_limitvalue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"justice_limitvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_limitvalue")]
        [DefaultValue(default(int))]
        public int justice_limitvalue
        {
            get { return _justice_limitvalue; }
            set { _justice_limitvalue = value; }
        }
        private int _justice_upvalue;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"justice_upvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_upvalue")]
        [DefaultValue(default(int))]
        public int justice_upvalue
        {
            get { return _justice_upvalue; }
            set { _justice_upvalue = value; }
        }
        private int _evil_value;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"evil_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("evil_value")]
        [DefaultValue(default(int))]
        public int evil_value
        {
            get { return _evil_value; }
            set { _evil_value = value; }
        }
        private int _evil_level;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"evil_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("evil_level")]
        [DefaultValue(default(int))]
        public int evil_level
        {
            get { return _evil_level; }
            set { _evil_level = value; }
        }
        private int _evil_upvalue;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"evil_upvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("evil_upvalue")]
        [DefaultValue(default(int))]
        public int evil_upvalue
        {
            get { return _evil_upvalue; }
            set { _evil_upvalue = value; }
        }
        private int _justice_changevalue;
        /// <summary>
        /// Fields are matched on decode by their tag numbers, not by their position in the class,
        /// so renumbering any field here breaks compatibility with peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"justice_changevalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("justice_changevalue")]
        [DefaultValue(default(int))]
        public int justice_changevalue
        {
            get { return _justice_changevalue; }
            set { _justice_changevalue = value; }
        }
        private int _evil_changevalue;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"evil_changevalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("evil_changevalue")]
        [DefaultValue(default(int))]
        public int evil_changevalue
        {
            get { return _evil_changevalue; }
            set { _evil_changevalue = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields, such as a field numbered 11 that this class does not declare, are
        /// buffered here on read and written back on serialise instead of being dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
