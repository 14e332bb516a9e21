/*
 * Bundles a repeated list of 64-bit role ids with five unsigned integers for protobuf-net and XML
 * serialization. The list is the only collection. It is created up front so callers can add ids
 * directly, and deserialization appends each incoming entry to it. The scalar properties are plain
 * get/set wrappers whose zero values are omitted on write, and unknown fields go to the extension
 * object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace ZentaRix
{
    #region PBPlayerKickSelfRequest
    [ProtoContract(Name = "PBPlayerKickSelfRequest")]
    [Serializable, XmlType(TypeName = "PBPlayerKickSelfRequest")]
    public class PBPlayerKickSelfRequest : IExtensible
    {
        public PBPlayerKickSelfRequest() { }

        /// <summary>
        /// There is no IsPacked flag, so each id is written as its own field-1 entry. Duplicate ids
        /// are kept in order, and an empty list writes nothing.
        /// </summary>
        private List<ulong> _role_id = new List<ulong>();
        [ProtoMember(1, Name = "role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("role_id", Order = 1)]
        public List<ulong> role_id
        {
            get { return _role_id; }
            // The setter replaces the list outright, discarding the instance created by the
            // initializer.
            set { _role_id = value; }
        }

        private uint _user_id;
        [ProtoMember(2, IsRequired = false, Name = "user_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("user_id")]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private uint _ip_addr;
        [ProtoMember(3, IsRequired = false, Name = "ip_addr", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("ip_addr")]
        public uint ip_addr
        {
            get { return _ip_addr; }
            set { _ip_addr = value; }
        }
        private uint _game_id;
        [ProtoMember(4, IsRequired = false, Name = "game_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("game_id")]
        public uint game_id
        {
            get { return _game_id; }
            set { _game_id = value; }
        }
        private uint _src_gateway_id;
        [ProtoMember(5, IsRequired = false, Name = "src_gateway_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("src_gateway_id")]
        public uint src_gateway_id
        {
            get { return _src_gateway_id; }
            set { _src_gateway_id = value; }
        }
        private uint _logined_gateway_id;
        [ProtoMember(6, IsRequired = false, Name = "logined_gateway_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("logined_gateway_id")]
        public uint logined_gateway_id
        {
            get { return _logined_gateway_id; }
            set { _logined_gateway_id = value; }
        }
        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
