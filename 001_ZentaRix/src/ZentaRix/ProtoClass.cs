/*
 * Defines message types that protobuf-net converts to and from the protocol buffer wire format.
 * XmlSerializer attributes give the same property names when the classes are written as XML. Each
 * property wraps a private field and is tagged with a field number. Each class also keeps an
 * extension object that holds unknown fields read from the wire. PBMsgImmortalMembersResponse
 * carries its own mId and a list of PBMsgImmortalMember entries, while PBMsgImmortalMembersRequest
 * declares no fields. The classes hold no logic; the library does all encoding from the
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    
    /// <summary>
    /// Peers match on the ProtoContract name and on the ProtoMember numbers below, so renumbering a
    /// member makes old and new encodings read its value into a different field or skip it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBDimensionHello")]
    [XmlType(TypeName="PBDimensionHello")]
    public class PBDimensionHello : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer equals DefaultValue(""), so an empty hello is left out when writing, and
        /// an absent field reads back as an empty string rather than null.
        /// </summary>
        private string _hello = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="hello", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlAttribute("hello")]
        public string hello
        {
            get { return _hello; }
            set { _hello = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so a message read from a peer
        /// that sends more fields can be written back with them intact. It stays null until the
        /// library asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// This is an explicit interface implementation, so the extension store is reached only
        /// through IExtensible. The helper creates the store on first need through the ref
        /// parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBDimensionChar")]
    [XmlType(TypeName="PBDimensionChar")]
    public class PBDimensionChar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TwosComplement writes the value as a plain varint. For example, role_id 300 takes two
        /// bytes, and the default 0 is not written at all.
        /// </summary>
        private ulong _role_id = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("role_id")]
        public ulong role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private uint _shard_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="shard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("shard_id")]
        public uint shard_id
        {
            get { return _shard_id; }
            set { _shard_id = value; }
        }
        private IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  

    //协议条目
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgImmortalMember")]
    [XmlType(TypeName="PBMsgImmortalMember")]
    public class PBMsgImmortalMember : global::ProtoBuf.IExtensible
    {
        private ulong _mId = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="mId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("mId")]
        public ulong mId
        {
            get { return _mId; }
            set { _mId = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlAttribute("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("level")]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _job = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("job")]
        public uint job
        {
            get { return _job; }
            set { _job = value; }
        }
        /// <summary>
        /// With TwosComplement a negative int is sign-extended to 64 bits before varint encoding.
        /// So -1 here costs ten bytes while 5 costs one, and capitalSum below is encoded the same
        /// way.
        /// </summary>
        private int _hornourPoit = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hornourPoit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("hornourPoit")]
        public int hornourPoit
        {
            get { return _hornourPoit; }
            set { _hornourPoit = value; }
        }
        private uint _title = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("title")]
        public uint title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// A bool in the default format is written as varint 0 or 1, and false, being the default,
        /// is omitted.
        /// </summary>
        private bool _isOnline = default(bool);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="isOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        [XmlAttribute("isOnline")]
        public bool isOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }

        //资产总合
        private int _capitalSum = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="capitalSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("capitalSum")]
        public int capitalSum
        {
            get { return _capitalSum; }
            set { _capitalSum = value; }
        }

        //离线时间
        private uint _offline_time = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("offline_time")]
        public uint offline_time
        {
            get { return _offline_time; }
            set { _offline_time = value; }
        }
        private IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  

    //回应
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgImmortalMembersResponse")]
    [XmlType(TypeName="PBMsgImmortalMembersResponse")]
    public class PBMsgImmortalMembersResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// mId is field 1 both here and in each PBMsgImmortalMember, but each message type numbers
        /// its fields on its own, so the two tags do not clash.
        /// </summary>
        private ulong _mId = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="mId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("mId")]
        public ulong mId
        {
            get { return _mId; }
            set { _mId = value; }
        }
        /// <summary>
        /// This is a repeated field. The list starts non-null so reading can append each decoded
        /// PBMsgImmortalMember to it. An empty list writes nothing, so a receiver cannot tell an
        /// empty list from a missing one.
        /// </summary>
        private List<global::ZentaRix.PBMsgImmortalMember> _member_list = new List<global::ZentaRix.PBMsgImmortalMember>();
        /// <summary>
        /// A repeated field takes no DefaultValue. For XML, each entry becomes its own child
        /// element named member_list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("member_list", Order = 2)]
        public List<global::ZentaRix.PBMsgImmortalMember> member_list
        {
            get { return _member_list; }
            set { _member_list = value; }
        }
            private IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  

    //请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBMsgImmortalMembersRequest")]
    [XmlType(TypeName="PBMsgImmortalMembersRequest")]
    public class PBMsgImmortalMembersRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With no declared fields, a new instance encodes to zero bytes and the message type alone
        /// carries the request. Any unknown fields received are still kept here.
        /// </summary>
        private IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
