/*
 * Carries two integers as a protobuf-net and XML contract. Fields left at zero are omitted from
 * both encodings because of their DefaultValue attributes, and unrecognized wire fields are kept
 * in the extension object.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace ZentaRix
{
    #region PBLoginPosition
    [ProtoContract(Name = "PBLoginPosition")]
    [Serializable, XmlType(TypeName = "PBLoginPosition")]
    public class PBLoginPosition : IExtensible
    {
        public PBLoginPosition() { }

        private int _position;
        /// <summary>
        /// ZigZag keeps negative numbers short: -1 maps to 1 and is written as a one-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "position", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("position")]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _wait_seconds;
        /// <summary>
        /// Twos-complement varint: non-negative values stay compact, but a negative value such as
        /// -1 is written as ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "wait_seconds", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("wait_seconds")]
        public int wait_seconds
        {
            get { return _wait_seconds; }
            set { _wait_seconds = value; }
        }
        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
