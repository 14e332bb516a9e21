/*
 * Holds one consign-buy request as a plain data object that protobuf-net and XmlSerializer can
 * both write and read. It carries four 32-bit ids, a 64-bit consign id and a signed balance
 * amount. Every property reads or writes its backing field directly, with no checks, so any value
 * a caller or serializer supplies is kept as given.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBConsignBuyRequire"), Serializable, XmlType(TypeName="PBConsignBuyRequire")]
    public class PBConsignBuyRequire : ProtoBuf.IExtensible
    {
        private uint _game_id;
        private uint _gw_id;
        private uint _user_id;
        private uint _role_id;
        private ulong _consign_id;
        private int _balance_account;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Stores fields that protobuf-net reads but this class does not declare, so they survive a
        /// read-then-write round trip. The helper creates the store on first use only when
        /// createIfMissing is true; otherwise it can return the current, possibly null, object.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// A zero game_id equals the DefaultValue, so XmlSerializer leaves the attribute out rather
        /// than writing game_id="0".
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="game_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L), XmlAttribute("game_id")]
        public uint game_id
        {
            get => _game_id;
            set => _game_id = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="gw_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L), XmlAttribute("gw_id")]
        public uint gw_id
        {
            get => _gw_id;
            set => _gw_id = value;
        }

        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="user_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((long) 0L), XmlAttribute("user_id")]
        public uint user_id
        {
            get => _user_id;
            set => _user_id = value;
        }

        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("role_id"), DefaultValue((long) 0L)]
        public uint role_id
        {
            get => _role_id;
            set => _role_id = value;
        }

        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="consign_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((float) 0f), XmlAttribute("consign_id")]
        public ulong consign_id
        {
            get => _consign_id;
            set => _consign_id = value;
        }

        /// <summary>
        /// Signed and sent as TwosComplement, so a negative amount such as -1 is sign-extended to a
        /// ten-byte varint on the protobuf wire, while 5 takes one byte.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="balance_account", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("balance_account"), DefaultValue(0)]
        public int balance_account
        {
            get => _balance_account;
            set => _balance_account = value;
        }
    }
}
