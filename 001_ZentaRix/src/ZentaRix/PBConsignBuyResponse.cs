/*
 * Holds the result of a consign buy: a signed result code, the ids echoed from the request, the
 * price, tax, two balances, the id of a second role, and an item held as a string. It has no logic
 * of its own. Callers or a serializer fill the properties, and readers take them back field by
 * field. Values are stored unchanged, so negative money figures pass through as they are.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, ProtoBuf.ProtoContract(Name="PBConsignBuyResponse"), XmlType(TypeName="PBConsignBuyResponse")]
    public class PBConsignBuyResponse : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private uint _game_id;
        private uint _gw_id;
        private uint _user_id;
        private uint _role_id;
        private ulong _consign_id;
        private int _tax;
        private int _src_balance;
        private int _dst_balance;
        private uint _dst_role_id;
        private int _price;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Starts as string.Empty to match the DefaultValue("") on pb_item. A fresh response
        /// therefore has a non-null item string, and XmlSerializer writes no pb_item attribute for
        /// it.
        /// </summary>
        private string _pb_item = string.Empty;

        /// <summary>
        /// Keeps unknown protobuf fields in a store that is created lazily when createIfMissing is
        /// true. This lets a newer sender's extra fields be written back out unchanged.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// ZigZag keeps small negative codes short on the wire: -1 maps to 1 and -2 maps to 3, each
        /// one byte. Plain TwosComplement would spend ten bytes on them.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=ProtoBuf.DataFormat.ZigZag), DefaultValue(0), XmlAttribute("ret_code")]
        public int ret_code
        {
            get => _ret_code;
            set => _ret_code = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="game_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("game_id"), DefaultValue((long) 0L)]
        public uint game_id
        {
            get => _game_id;
            set => _game_id = value;
        }

        [XmlAttribute("gw_id"), DefaultValue((long) 0L)]
        public uint gw_id
        {
            get => _gw_id;
            set => _gw_id = value;
        }

        [DefaultValue((long) 0L), XmlAttribute("user_id"), ProtoBuf.ProtoMember(4, IsRequired=false, Name="user_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get => _user_id;
            set => _user_id = value;
        }

        [XmlAttribute("role_id"), DefaultValue((long) 0L), ProtoBuf.ProtoMember(5, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint role_id
        {
            get => _role_id;
            set => _role_id = value;
        }

        [DefaultValue((float) 0f), XmlAttribute("consign_id")]
        public ulong consign_id
        {
            get => _consign_id;
            set => _consign_id = value;
        }

        /// <summary>
        /// tax, src_balance, dst_balance and price are all signed ints. A value of 0 matches
        /// DefaultValue(0) and is omitted from the XML output.
        /// </summary>
        [XmlAttribute("tax"), DefaultValue(0)]
        public int tax
        {
            get => _tax;
            set => _tax = value;
        }

        [XmlAttribute("pb_item"), DefaultValue("")]
        public string pb_item
        {
            get => _pb_item;
            set => _pb_item = value;
        }

        [XmlAttribute("src_balance"), DefaultValue(0)]
        public int src_balance
        {
            get => _src_balance;
            set => _src_balance = value;
        }

        [DefaultValue(0), XmlAttribute("dst_balance")]
        public int dst_balance
        {
            get => _dst_balance;
            set => _dst_balance = value;
        }

        /// <summary>
        /// A separate role id from role_id. The two are stored independently and nothing here
        /// relates them.
        /// </summary>
        [DefaultValue((long) 0L), XmlAttribute("dst_role_id")]
        public uint dst_role_id
        {
            get => _dst_role_id;
            set => _dst_role_id = value;
        }

        [DefaultValue(0), XmlAttribute("price")]
        public int price
        {
            get => _price;
            set => _price = value;
        }
    }
}
