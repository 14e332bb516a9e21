/*
 * Defines a message holding one signed int, line, as protobuf-net field 1 and as an XML attribute
 * for XmlSerializer. Any fields read from the wire that the class does not declare are kept in a
 * lazily created extension object, so they survive a re-serialize.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    /// <summary> 通知客户端线路更改 </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgChangeLineNotice")]
    [XmlType(TypeName = "PBMsgChangeLineNotice")]
    public partial class PBMsgChangeLineNotice : global::ProtoBuf.IExtensible
    {
        private int _line;
        /// <summary>
        /// TwosComplement writes a plain varint, so a zero line matches the default and is skipped,
        /// while any negative line would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("line")]
        [DefaultValue(default(int))]
        public int line
        {
            get { return _line; }
            set { _line = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
