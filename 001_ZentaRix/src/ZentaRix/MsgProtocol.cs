/*
 * Defines the request and response messages for the red-packet shake, exchange, exchange-list and
 * points calls. They are written with protobuf-net in binary and with XmlSerializer as XML, where
 * single values become attributes. Each class only holds data in private fields behind properties
 * and has no logic. The ProtoMember tag numbers, not the property names, fix the binary layout, so
 * renaming a property keeps old bytes readable but renumbering a tag does not. Requests send
 * unsigned ids as plain varints, responses send signed amounts with ZigZag, and the exchange-list
 * response nests PBServerWeiXinExchangeInfo entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ZentaRix
{

    /// <summary>
    /// Holds fields 1 to 3 as unsigned 32-bit plain varints and field 4 as a string. Its tags,
    /// types and formats match PBServerMsgRedPacketExchangeRequest field for field, so equal values
    /// encode to identical bytes; the contract name is not part of the binary encoding.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketShakeRequest"), XmlType(TypeName = "PBServerMsgRedPacketShakeRequest")]
    public class PBServerMsgRedPacketShakeRequest : IExtensible
    {
        /// <summary>
        /// Left at zero it equals the declared default, and protobuf-net then omits the field. A
        /// reader sees zero whether the field was absent or sent.
        /// </summary>
        private uint _user_id;

        [XmlAttribute("user_id")]
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// Tag 2 here and in every other request in this file that carries role_id, so these
        /// messages agree on where it sits.
        /// </summary>
        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Held as one unsigned 32-bit number and written as a varint: a value below 128 takes one
        /// byte, and 4,000,000,000 takes five.
        /// </summary>
        private uint _user_ip;

        [XmlAttribute("user_ip")]
        [ProtoMember(3, IsRequired = false, Name = @"user_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_ip
        {
            get { return _user_ip; }
            set { _user_ip = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a message built or read without this
        /// field still returns "". DefaultValue("") lets protobuf-net skip writing it.
        /// </summary>
        private string _user_mac = string.Empty;

        [XmlAttribute("user_mac")]
        [ProtoMember(4, IsRequired = false, Name = @"user_mac", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string user_mac
        {
            get { return _user_mac; }
            set { _user_mac = value; }
        }

        /// <summary>
        /// Created on demand to hold fields whose tags this class does not declare. protobuf-net
        /// fills it on read and writes it back, so unknown data passes through unchanged.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this. With createIfMissing false it hands back the store as it is,
        /// which stays null until something is stored. With true it allocates the store on first
        /// use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// All four fields are signed and ZigZag encoded, so small negative values stay short. For
    /// example, -1 encodes as 1 and 1 as 2, one byte each, where plain varint encoding would spend
    /// ten bytes on -1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketShakeResponse"), XmlType(TypeName = "PBServerMsgRedPacketShakeResponse")]
    public class PBServerMsgRedPacketShakeResponse : IExtensible
    {
        /// <summary>
        /// Zero is both the C# default and the declared default, so a zero code is not written and
        /// reads back as zero.
        /// </summary>
        private int _ret_code;

        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// ZigZag maps 0, -1, 1, -2, 2 to 0, 1, 2, 3, 4, so amounts between -64 and 63 fit in one
        /// byte.
        /// </summary>
        private int _point_amount;

        [XmlAttribute("point_amount")]
        [ProtoMember(2, IsRequired = false, Name = @"point_amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int point_amount
        {
            get { return _point_amount; }
            set { _point_amount = value; }
        }

        /// <summary>
        /// Sits at tag 3 here but at tag 2 in PBServerMsgRedPacketJifenResponse, so each response
        /// must be read with its own class.
        /// </summary>
        private int _user_balance;

        [XmlAttribute("user_balance")]
        [ProtoMember(3, IsRequired = false, Name = @"user_balance", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int user_balance
        {
            get { return _user_balance; }
            set { _user_balance = value; }
        }

        private int _pool_balance;

        [XmlAttribute("pool_balance")]
        [ProtoMember(4, IsRequired = false, Name = @"pool_balance", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int pool_balance
        {
            get { return _pool_balance; }
            set { _pool_balance = value; }
        }

        /// <summary>
        /// Same lazily created store as in the request classes, keeping unknown tags across a read
        /// and rewrite.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The layout matches the shake request exactly, so only the surrounding context tells a reader
    /// which of the two it holds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketExchangeRequest"), XmlType(TypeName = "PBServerMsgRedPacketExchangeRequest")]
    public class PBServerMsgRedPacketExchangeRequest : IExtensible
    {
        private uint _user_id;

        [XmlAttribute("user_id")]
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private uint _user_ip;

        [XmlAttribute("user_ip")]
        [ProtoMember(3, IsRequired = false, Name = @"user_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_ip
        {
            get { return _user_ip; }
            set { _user_ip = value; }
        }

        /// <summary>
        /// An empty string is the default and is omitted when written, so a sent "" and a missing
        /// field both read back as "".
        /// </summary>
        private string _user_mac = string.Empty;

        [XmlAttribute("user_mac")]
        [ProtoMember(4, IsRequired = false, Name = @"user_mac", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string user_mac
        {
            get { return _user_mac; }
            set { _user_mac = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// A ZigZag result code and amounts sit around a string token at tag 2. token and token_type
    /// are at tags 2 and 3 here but at 1 and 2 in PBServerWeiXinExchangeInfo, so the two messages
    /// do not decode as each other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketExchangeResponse"), XmlType(TypeName = "PBServerMsgRedPacketExchangeResponse")]
    public class PBServerMsgRedPacketExchangeResponse : IExtensible
    {
        private int _ret_code;

        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Initialised to "" so callers never see null on a fresh or decoded instance unless they
        /// assign it.
        /// </summary>
        private string _token = string.Empty;

        [XmlAttribute("token")]
        [ProtoMember(2, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Signed and ZigZag encoded here, the same encoding used for token_type in
        /// PBServerWeiXinExchangeInfo.
        /// </summary>
        private int _token_type;

        [XmlAttribute("token_type")]
        [ProtoMember(3, IsRequired = false, Name = @"token_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int token_type
        {
            get { return _token_type; }
            set { _token_type = value; }
        }

        private int _point_amount;

        [XmlAttribute("point_amount")]
        [ProtoMember(4, IsRequired = false, Name = @"point_amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int point_amount
        {
            get { return _point_amount; }
            set { _point_amount = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries only tags 1 and 2, with the same formats as the shake and exchange requests. Either
    /// of those encodings parsed as this type yields user_id and role_id, and tags 3 and 4 go to
    /// the extension store.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketExchangeListRequest"), XmlType(TypeName = "PBServerMsgRedPacketExchangeListRequest")]
    public class PBServerMsgRedPacketExchangeListRequest : IExtensible
    {
        private uint _user_id;

        [XmlAttribute("user_id")]
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The element type of weixin_exchange_info in PBServerMsgRedPacketExchangeListResponse. Each
    /// entry is written there as a length-prefixed sub-message under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerWeiXinExchangeInfo"), XmlType(TypeName = "PBServerWeiXinExchangeInfo")]
    public class PBServerWeiXinExchangeInfo : IExtensible
    {
        private string _token = string.Empty;

        [XmlAttribute("token")]
        [ProtoMember(1, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Tag 2 here, one lower than in PBServerMsgRedPacketExchangeResponse.
        /// </summary>
        private int _token_type;

        [XmlAttribute("token_type")]
        [ProtoMember(2, IsRequired = false, Name = @"token_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int token_type
        {
            get { return _token_type; }
            set { _token_type = value; }
        }

        /// <summary>
        /// ZigZag encoded like the other signed fields, so negative values stay short.
        /// </summary>
        private int _use_state;

        [XmlAttribute("use_state")]
        [ProtoMember(3, IsRequired = false, Name = @"use_state", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int use_state
        {
            get { return _use_state; }
            set { _use_state = value; }
        }

        private int _point_amount;

        [XmlAttribute("point_amount")]
        [ProtoMember(4, IsRequired = false, Name = @"point_amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int point_amount
        {
            get { return _point_amount; }
            set { _point_amount = value; }
        }

        /// <summary>
        /// Unsigned 32-bit, so it spans 0 to 4,294,967,295, written as a plain varint of one to
        /// five bytes.
        /// </summary>
        private uint _generate_time;

        [XmlAttribute("generate_time")]
        [ProtoMember(5, IsRequired = false, Name = @"generate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint generate_time
        {
            get { return _generate_time; }
            set { _generate_time = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pairs a result code with a repeated list, each element becoming its own tag-2 record. An
    /// empty list writes nothing, and the reader still gets an empty list rather than null because
    /// the field starts initialised.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketExchangeListResponse"), XmlType(TypeName = "PBServerMsgRedPacketExchangeListResponse")]
    public class PBServerMsgRedPacketExchangeListResponse : IExtensible
    {
        private int _ret_code;

        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Created up front so Add works on a fresh instance and protobuf-net can append decoded
        /// entries to it. The setter stores the caller's list reference without copying it.
        /// </summary>
        private System.Collections.Generic.List<ZentaRix.PBServerWeiXinExchangeInfo> _weixin_exchange_info = new System.Collections.Generic.List<ZentaRix.PBServerWeiXinExchangeInfo>();

        /// <summary>
        /// In XML each entry becomes a child element rather than an attribute, since a list cannot
        /// be an attribute value.
        /// </summary>
        [XmlElement("weixin_exchange_info", Order = 2)]
        [ProtoMember(2, Name = @"weixin_exchange_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ZentaRix.PBServerWeiXinExchangeInfo> weixin_exchange_info
        {
            get { return _weixin_exchange_info; }
            set { _weixin_exchange_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same two-field layout as PBServerMsgRedPacketExchangeListRequest, both tags unsigned plain
    /// varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketJifenRequest"), XmlType(TypeName = "PBServerMsgRedPacketJifenRequest")]
    public class PBServerMsgRedPacketJifenRequest : IExtensible
    {
        private uint _user_id;

        [XmlAttribute("user_id")]
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        private uint _role_id;

        [XmlAttribute("role_id")]
        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Returns only a result code and a balance, both signed and ZigZag encoded.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBServerMsgRedPacketJifenResponse"), XmlType(TypeName = "PBServerMsgRedPacketJifenResponse")]
    public class PBServerMsgRedPacketJifenResponse : IExtensible
    {
        private int _ret_code;

        [XmlAttribute("ret_code")]
        [ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Tag 2, whereas the shake response keeps user_balance at tag 3.
        /// </summary>
        private int _user_balance;

        [XmlAttribute("user_balance")]
        [ProtoMember(2, IsRequired = false, Name = @"user_balance", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(default(int))]
        public int user_balance
        {
            get { return _user_balance; }
            set { _user_balance = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
