/*
 * Holds six numeric values, fields 1 to 6, as one protobuf-net message that other messages embed
 * whole, as login_token in PBEnterGameRequest and PBSelectGameGatewayResponse. Five members are
 * 32-bit unsigned varints and char_id is a 64-bit one. None of them is a string, so every member
 * maps to an XML attribute when the token is written with XmlSerializer. The class neither checks
 * nor derives any of its values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[global::System.Serializable, XmlType(TypeName="PBLoginToken")]
	[global::ProtoBuf.ProtoContract(Name=@"PBLoginToken")]
	public class PBLoginToken : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A field holding 0 equals its default and is left out of the encoding. For example, a
		/// token with user_id set to 5 and every other field at 0 encodes as the two bytes 0x20
		/// 0x05.
		/// </summary>
		private uint _user_addr;
        private uint _user_key;
        private uint _game_id;
        private uint _user_id;
        private ulong _char_id;
        private uint _role_id;
        private global::ProtoBuf.IExtension extensionObject;

        public PBLoginToken() { }

        [XmlAttribute("user_addr"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_addr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_addr
        {
            get { return _user_addr; }
            set { _user_addr = value; }
        }

        [XmlAttribute("user_key"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_key
        {
            get { return _user_key; }
            set { _user_key = value; }
        }

        [XmlAttribute("game_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint game_id
        {
            get { return _game_id; }
            set { _game_id = value; }
        }

        [XmlAttribute("user_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// char_id is the only 64-bit member, so values above uint.MaxValue fit here but not in
        /// role_id or user_id.
        /// </summary>
        [XmlAttribute("char_id"), DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"char_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong char_id
        {
            get { return _char_id; }
            set { _char_id = value; }
        }

        [XmlAttribute("role_id"), DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

		  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
