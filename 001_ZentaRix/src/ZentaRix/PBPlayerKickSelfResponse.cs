/*
 * Carries one 64-bit and two 32-bit unsigned values as a protobuf-net and XML contract, under
 * field numbers 1 to 3. Zero-valued fields are left out of both encodings, and any fields not
 * declared here are kept in the extension object so they round-trip.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace ZentaRix
{
    #region PBPlayerKickSelfResponse
    [ProtoContract(Name = "PBPlayerKickSelfResponse")]
    [Serializable, XmlType(TypeName = "PBPlayerKickSelfResponse")]
    public class PBPlayerKickSelfResponse : IExtensible
    {
        public PBPlayerKickSelfResponse() { }

        private ulong _player_id;
        /// <summary>
        /// Written as a varint: a value below 128 takes one byte, while values using the top bit of
        /// the ulong take ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("player_id")]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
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
        private uint _do_gateway_id;
        /// <summary>
        /// Field number 3 must stay stable, since renumbering breaks messages already encoded.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "do_gateway_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("do_gateway_id")]
        public uint do_gateway_id
        {
            get { return _do_gateway_id; }
            set { _do_gateway_id = value; }
        }
        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
