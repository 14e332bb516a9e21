/*
 * Holds a string and four unsigned integers for protobuf-net and XML serialization, under protobuf
 * field numbers 1 to 5. Each property wraps a private field. A value equal to its declared default
 * is skipped when writing, and unrecognized fields from the wire are kept in the extension object.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace ZentaRix
{
    #region PBLoginRoleInfo
    [ProtoContract(Name = "PBLoginRoleInfo")]
    [Serializable, XmlType(TypeName = "PBLoginRoleInfo")]
    public class PBLoginRoleInfo : IExtensible
    {
        public PBLoginRoleInfo() { }

        private uint _gw;
        /// <summary>
        /// Unsigned fields marked TwosComplement are written as plain varints, so values under 128
        /// take a single byte and the largest uint takes five.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "gw", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("gw")]
        public uint gw
        {
            get { return _gw; }
            set { _gw = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so a message lacking field 2 reads back as
        /// "". That matches the DefaultValue and keeps the field off the wire.
        /// </summary>
        private string _rn = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = "rn", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        [XmlAttribute("rn")]
        public string rn
        {
            get { return _rn; }
            set { _rn = value; }
        }
        private uint _rl;
        [ProtoMember(3, IsRequired = false, Name = "rl", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("rl")]
        public uint rl
        {
            get { return _rl; }
            set { _rl = value; }
        }
        private uint _ro;
        [ProtoMember(4, IsRequired = false, Name = "ro", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ro")]
        public uint ro
        {
            get { return _ro; }
            set { _ro = value; }
        }
        private uint _rg;
        [ProtoMember(5, IsRequired = false, Name = "rg", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("rg")]
        public uint rg
        {
            get { return _rg; }
            set { _rg = value; }
        }
        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
