/*
 * Defines a two-field message that pairs a 64-bit player_id with an icon string. protobuf-net
 * writes them as fields 1 and 2, and XmlSerializer writes them as attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCharIconChange")]
    [XmlType(TypeName = "PBMsgCharIconChange")]
    public partial class PBMsgCharIconChange : global::ProtoBuf.IExtensible
    {
        private ulong _player_id;
        /// <summary>
        /// A ulong varint takes one to ten bytes depending on its size, and a zero id matches the
        /// default and is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("player_id")]
        [DefaultValue(default(ulong))]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private string _icon = string.Empty;
        /// <summary>
        /// icon defaults to an empty string, so an empty icon sends nothing for field 2 instead of
        /// an empty value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("icon")]
        [DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
