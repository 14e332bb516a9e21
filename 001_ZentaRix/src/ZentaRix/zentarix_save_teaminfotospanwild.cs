/*
 * Defines message contracts that protobuf-net turns into bytes and XmlSerializer turns into XML,
 * and back again. The set holds request and response pairs, where each response carries a signed
 * ret_code, plus notices and two types whose repeated fields hold nested messages defined
 * alongside them. Each class only holds data: a public parameterless constructor, private backing
 * fields, and properties whose attributes fix the protobuf field number, the wire encoding and the
 * XML name. Nothing here reads or writes a stream. A serializer call walks these attributes, and
 * callers just fill or read the properties.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgSaveTeamInfoToSpanWildRequest"), XmlType(TypeName="PBMsgSaveTeamInfoToSpanWildRequest")]
    public class PBMsgSaveTeamInfoToSpanWildRequest : IExtensible
    {
        /// <summary>
        /// Kept public and parameterless because XmlSerializer can only build types that have one,
        /// and protobuf-net calls it to create the instance before filling fields from the stream.
        /// </summary>
        public PBMsgSaveTeamInfoToSpanWildRequest() {}
        
        /// <summary>
        /// The backing field starts at 0, which equals the DefaultValue below. With IsRequired
        /// false, protobuf-net leaves out a field holding its default, so leaderid 0 costs no bytes
        /// and a reader sees 0 back.
        /// </summary>
        private uint _leaderid;
        /// <summary>
        /// Only the number 1 goes on the wire, not the name. The XML name is fixed by XmlAttribute,
        /// so renaming the C# property is harmless to both formats. Changing the number makes bytes
        /// written under the old number land nowhere.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"leaderid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("leaderid")]
        public uint leaderid
        {
            get { return _leaderid; }
            set { _leaderid = value; }
        }
        
        /// <summary>
        /// Created up front so callers can Add ids without a null check. An empty list writes no
        /// XML elements at all.
        /// </summary>
        private List<uint> _memberlist = new List<uint>();
        /// <summary>
        /// Each id becomes its own &lt;memberlist&gt; element under the request, while the uint
        /// fields around it are written as attributes on that same element.
        /// </summary>
        [XmlElement("memberlist", Order = 2)]
        public List<uint> memberlist
        {
            get { return _memberlist; }
            set { _memberlist = value; }
        }
        
        private uint _sessionid;
        /// <summary>
        /// TwosComplement on a uint means a plain varint: sessionid 5 takes one byte after the tag,
        /// and 300 takes two, since each varint byte holds seven bits.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"sessionid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("sessionid")]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        
        private uint _gatewayid;
        [ProtoMember(4, IsRequired = false, Name=@"gatewayid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("gatewayid")]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }
        
        /// <summary>
        /// campid at field 5 follows the same uint varint rule. Field numbers must stay unique
        /// within a class, because protobuf-net refuses a contract with a duplicate number.
        /// </summary>
        private uint _campid;
        [ProtoMember(5, IsRequired = false, Name=@"campid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("campid")]
        public uint campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
        /// <summary>
        /// Starts null. protobuf-net fills it when a stream carries field numbers this class does
        /// not map, and writes those bytes back out on serialize, so unknown fields survive a read
        /// and re-write through this type.
        /// </summary>
        private IExtension extensionObject;
    
        /// <summary>
        /// Delegates to the library helper. The helper returns the existing store, creates one in
        /// the ref field when createIfMissing is true, or returns null when it is false and none
        /// exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgSaveTeamInfoToSpanWildResponse"), XmlType(TypeName="PBMsgSaveTeamInfoToSpanWildResponse")]
    public class PBMsgSaveTeamInfoToSpanWildResponse : IExtensible
    {
        public PBMsgSaveTeamInfoToSpanWildResponse() {}
        
        /// <summary>
        /// A ret_code of 0 equals the default and is never written. A reader that finds no field 1
        /// leaves the value at 0.
        /// </summary>
        private int _ret_code;
        /// <summary>
        /// ZigZag maps signed to unsigned before the varint step: 0→0, -1→1, 1→2, -2→3. So a
        /// negative code like -1 fits in one byte, where TwosComplement would spend ten bytes on
        /// any negative int.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        
        private uint _sessionid;
        /// <summary>
        /// sessionid sits at field 2 here but at field 3 in the request. The two classes share the
        /// value type and encoding but not the field layout.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"sessionid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("sessionid")]
        public uint sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgSpanWildRegainTeamRequest"), XmlType(TypeName="PBMsgSpanWildRegainTeamRequest")]
    public class PBMsgSpanWildRegainTeamRequest : IExtensible
    {
        public PBMsgSpanWildRegainTeamRequest() {}
        
        private uint _role_id;
        /// <summary>
        /// role_id is the only field. When it is 0, the whole message serializes to an empty
        /// payload, which still reads back as a valid instance.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgSpanWildRegainTeamResponse"), XmlType(TypeName="PBMsgSpanWildRegainTeamResponse")]
    public class PBMsgSpanWildRegainTeamResponse : IExtensible
    {
        public PBMsgSpanWildRegainTeamResponse() {}
        
        /// <summary>
        /// A response with ret_code 0 carries no bytes at all. Only a nonzero code puts field 1 on
        /// the wire.
        /// </summary>
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMergeData"), XmlType(TypeName="PBMergeData")]
    public class PBMergeData : IExtensible
    {
        public PBMergeData() {}
        
        private uint _src_gatewayid;
        /// <summary>
        /// FixedSize writes the uint as four little-endian bytes whatever its value. A value of 1
        /// costs four bytes instead of one varint byte, while 3,000,000,000 costs four bytes
        /// instead of the five a varint needs.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"src_gatewayid", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((uint)0)]
        [XmlAttribute("src_gatewayid")]
        public uint src_gatewayid
        {
            get { return _src_gatewayid; }
            set { _src_gatewayid = value; }
        }
        
        private uint _dec_gatewayid;
        /// <summary>
        /// dec_gatewayid also uses the fixed32 wire type. Both ends must agree on this encoding for
        /// fields 1 and 2, because a varint reader does not accept fixed32 bytes as the same field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"dec_gatewayid", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((uint)0)]
        [XmlAttribute("dec_gatewayid")]
        public uint dec_gatewayid
        {
            get { return _dec_gatewayid; }
            set { _dec_gatewayid = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgMergeDataReport"), XmlType(TypeName="PBMsgMergeDataReport")]
    public class PBMsgMergeDataReport : IExtensible
    {
        public PBMsgMergeDataReport() {}
        
        /// <summary>
        /// Pre-created so an empty report reads back as an empty list rather than null.
        /// Deserializing into an existing instance appends the read entries to whatever the list
        /// already holds.
        /// </summary>
        private List<PBMergeData> _megredatalist = new List<PBMergeData>();
        /// <summary>
        /// Each PBMergeData entry is written as its own length-prefixed sub-message under field 1,
        /// in list order. There is no DefaultValue, since the count is simply how many field-1
        /// entries the stream holds.
        /// </summary>
        [ProtoMember(1, Name=@"megredatalist", DataFormat = DataFormat.Default)]
        [XmlElement("megredatalist", Order = 1)]
        public List<PBMergeData> megredatalist
        {
            get { return _megredatalist; }
            set { _megredatalist = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgMergeDataResponse"), XmlType(TypeName="PBMsgMergeDataResponse")]
    public class PBMsgMergeDataResponse : IExtensible
    {
        public PBMsgMergeDataResponse() {}
        
        /// <summary>
        /// Same ZigZag signed result as the other responses: -3 goes out as zigzag 5 in one byte,
        /// and 0 is left out.
        /// </summary>
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgRksFireworksStatusNotice"), XmlType(TypeName="PBMsgRksFireworksStatusNotice")]
    public class PBMsgRksFireworksStatusNotice : IExtensible
    {
        public PBMsgRksFireworksStatusNotice() {}
        
        /// <summary>
        /// Holds nested PBMsgRksFireworksActInfo entries. Each one is written as a separate
        /// length-prefixed block under field 1, and the XML form writes one &lt;act_info&gt;
        /// element per entry.
        /// </summary>
        private List<PBMsgRksFireworksActInfo> _act_info = new List<PBMsgRksFireworksActInfo>();
        [ProtoMember(1, Name=@"act_info", DataFormat = DataFormat.Default)]
        [XmlElement("act_info", Order = 1)]
        public List<PBMsgRksFireworksActInfo> act_info
        {
            get { return _act_info; }
            set { _act_info = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgRksFireworksActInfo"), XmlType(TypeName="PBMsgRksFireworksActInfo")]
    public class PBMsgRksFireworksActInfo : IExtensible
    {
        public PBMsgRksFireworksActInfo() {}
        
        private int _act_id;
        /// <summary>
        /// act_id 63 becomes zigzag 126 and fits in one varint byte. 64 becomes 128 and needs two
        /// bytes, so the size grows with magnitude in either sign.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        
        private int _status;
        /// <summary>
        /// status is stored and sent as given. Nothing in the setter limits its range.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("status")]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgEgsFireworksActScoreReport"), XmlType(TypeName="PBMsgEgsFireworksActScoreReport")]
    public class PBMsgEgsFireworksActScoreReport : IExtensible
    {
        public PBMsgEgsFireworksActScoreReport() {}
        
        private uint _role_id;
        /// <summary>
        /// role_id stays a varint uint, while act_id and score below are signed ints using ZigZag.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        private int _act_id;
        [ProtoMember(2, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        
        private int _score;
        /// <summary>
        /// A score of -5 encodes as zigzag 9, one byte. A score left at 0 is omitted entirely and
        /// reads back as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("score")]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgRksFireworksActScoreNotice"), XmlType(TypeName="PBMsgRksFireworksActScoreNotice")]
    public class PBMsgRksFireworksActScoreNotice : IExtensible
    {
        public PBMsgRksFireworksActScoreNotice() {}
        
        private uint _role_id;
        /// <summary>
        /// This type matches PBMsgEgsFireworksActScoreReport field for field: 1 is a uint varint, 2
        /// and 3 are ZigZag ints. Bytes from one type therefore parse into the other, with field 3
        /// landing in cur_score.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        
        private int _act_id;
        [ProtoMember(2, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        
        private int _cur_score;
        [ProtoMember(3, IsRequired = false, Name=@"cur_score", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("cur_score")]
        public int cur_score
        {
            get { return _cur_score; }
            set { _cur_score = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgRksFireworksOpenNotice"), XmlType(TypeName="PBMsgRksFireworksOpenNotice")]
    public class PBMsgRksFireworksOpenNotice : IExtensible
    {
        public PBMsgRksFireworksOpenNotice() {}
        
        private int _act_id;
        [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        
        private int _act_percent;
        /// <summary>
        /// The setter accepts any int. Nothing here clamps act_percent to a range, and a negative
        /// value still costs few bytes thanks to ZigZag.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"act_percent", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_percent")]
        public int act_percent
        {
            get { return _act_percent; }
            set { _act_percent = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgRksFireworksFxNotice"), XmlType(TypeName="PBMsgRksFireworksFxNotice")]
    public class PBMsgRksFireworksFxNotice : IExtensible
    {
        public PBMsgRksFireworksFxNotice() {}
        
        private int _act_id;
        /// <summary>
        /// Single-field message: an act_id of 0 produces an empty payload.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("act_id")]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgSpanWildShardNotice"), XmlType(TypeName="PBMsgSpanWildShardNotice")]
    public class PBMsgSpanWildShardNotice : IExtensible
    {
        public PBMsgSpanWildShardNotice() {}
        
        private uint _gatewayid;
        [ProtoMember(1, IsRequired = false, Name=@"gatewayid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("gatewayid")]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }
        
        private uint _campid;
        [ProtoMember(2, IsRequired = false, Name=@"campid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("campid")]
        public uint campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
        
        private bool _isup;
        /// <summary>
        /// A bool goes on the wire as varint 1 when true. false equals the DefaultValue and is left
        /// out, so a notice with isup false and both ids at 0 serializes to nothing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"isup", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [XmlAttribute("isup")]
        public bool isup
        {
            get { return _isup; }
            set { _isup = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleFightDataRequest"), XmlType(TypeName="PBMsgPetBattleFightDataRequest")]
    public class PBMsgPetBattleFightDataRequest : IExtensible
    {
        public PBMsgPetBattleFightDataRequest() {}
        
        private uint _challenger_role_id;
        /// <summary>
        /// The order of attributes on a member has no effect. Listing XmlAttribute before
        /// DefaultValue behaves exactly like the order used in the classes above.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"challenger_role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("challenger_role_id")]
        [DefaultValue((uint)0)]
        public uint challenger_role_id
        {
            get { return _challenger_role_id; }
            set { _challenger_role_id = value; }
        }
        
        private uint _request_key;
        /// <summary>
        /// request_key is a plain uint varint at field 2. It is not checked or generated here;
        /// callers set whatever value they need.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"request_key", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("request_key")]
        public uint request_key
        {
            get { return _request_key; }
            set { _request_key = value; }
        }
        
        private bool _is_request_robot;
        /// <summary>
        /// Defaults to false and is only written when true, so a reader treats a missing field 3 as
        /// false.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"is_request_robot", DataFormat = DataFormat.Default)]
        [XmlAttribute("is_request_robot")]
        [DefaultValue(false)]
        public bool is_request_robot
        {
            get { return _is_request_robot; }
            set { _is_request_robot = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleFightDataResponse"), XmlType(TypeName="PBMsgPetBattleFightDataResponse")]
    public class PBMsgPetBattleFightDataResponse : IExtensible
    {
        public PBMsgPetBattleFightDataResponse() {}
        
        private int _ret_code;
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        
        private uint _challenger_role_id;
        /// <summary>
        /// challenger_role_id is at field 2 here but at field 1 in the request, so the request and
        /// response layouts are not interchangeable.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"challenger_role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("challenger_role_id")]
        [DefaultValue((uint)0)]
        public uint challenger_role_id
        {
            get { return _challenger_role_id; }
            set { _challenger_role_id = value; }
        }
        
        /// <summary>
        /// Starts null, and XmlSerializer writes no element while it stays null. Code reading a
        /// deserialized response must handle a null value.
        /// </summary>
        private PBCharPetPVPRankInfo _char_pet_battle_info = null;
        [XmlElement("char_pet_battle_info", Order = 3)]
        [DefaultValue(null)]
        public PBCharPetPVPRankInfo char_pet_battle_info
        {
            get { return _char_pet_battle_info; }
            set { _char_pet_battle_info = value; }
        }
        
        private uint _my_rank;
        /// <summary>
        /// my_rank keeps field number 4 even though the property above is declared between fields 2
        /// and 4.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"my_rank", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("my_rank")]
        [DefaultValue((uint)0)]
        public uint my_rank
        {
            get { return _my_rank; }
            set { _my_rank = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleChallengerDataNotice"), XmlType(TypeName="PBMsgPetBattleChallengerDataNotice")]
    public class PBMsgPetBattleChallengerDataNotice : IExtensible
    {
        public PBMsgPetBattleChallengerDataNotice() {}
        
        /// <summary>
        /// Null by default like the response's rank info. XmlSerializer omits the
        /// &lt;char_pet_bettle_info&gt; element while it is unset.
        /// </summary>
        private PBCharPetPVPRankInfo _char_pet_bettle_info = null;
        [XmlElement("char_pet_bettle_info", Order = 1)]
        [DefaultValue(null)]
        public PBCharPetPVPRankInfo char_pet_bettle_info
        {
            get { return _char_pet_bettle_info; }
            set { _char_pet_bettle_info = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleResultNotice"), XmlType(TypeName="PBMsgPetBattleResultNotice")]
    public class PBMsgPetBattleResultNotice : IExtensible
    {
        public PBMsgPetBattleResultNotice() {}
        
        private uint _challenger_role_id;
        [ProtoMember(1, IsRequired = false, Name=@"challenger_role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("challenger_role_id")]
        [DefaultValue((uint)0)]
        public uint challenger_role_id
        {
            get { return _challenger_role_id; }
            set { _challenger_role_id = value; }
        }
        
        private uint _fighter_role_id;
        [ProtoMember(2, IsRequired = false, Name=@"fighter_role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("fighter_role_id")]
        [DefaultValue((uint)0)]
        public uint fighter_role_id
        {
            get { return _fighter_role_id; }
            set { _fighter_role_id = value; }
        }
        
        private bool _is_win;
        /// <summary>
        /// is_win and is_fighter_robot are both left out when false. A result notice with only role
        /// ids set carries just fields 1 and 2.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"is_win", DataFormat = DataFormat.Default)]
        [XmlAttribute("is_win")]
        [DefaultValue(false)]
        public bool is_win
        {
            get { return _is_win; }
            set { _is_win = value; }
        }
        
        private bool _is_fighter_robot;
        [ProtoMember(4, IsRequired = false, Name=@"is_fighter_robot", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [XmlAttribute("is_fighter_robot")]
        public bool is_fighter_robot
        {
            get { return _is_fighter_robot; }
            set { _is_fighter_robot = value; }
        }
        
        private uint _fighter_rank;
        /// <summary>
        /// fighter_rank uses an unsigned varint: rank 1 takes one byte and rank 200 takes two. A
        /// rank of 0 is not written.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"fighter_rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        [XmlAttribute("fighter_rank")]
        public uint fighter_rank
        {
            get { return _fighter_rank; }
            set { _fighter_rank = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleFlushArrayNotice"), XmlType(TypeName="PBMsgPetBattleFlushArrayNotice")]
    public class PBMsgPetBattleFlushArrayNotice : IExtensible
    {
        public PBMsgPetBattleFlushArrayNotice() {}
        
        private uint _role_id;
        /// <summary>
        /// Only role_id is carried, so all of the message's content is this one varint field, or
        /// nothing when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("role_id")]
        [DefaultValue((uint)0)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgPetBattleQueryRecordNotice"), XmlType(TypeName="PBMsgPetBattleQueryRecordNotice")]
    public class PBMsgPetBattleQueryRecordNotice : IExtensible
    {
        public PBMsgPetBattleQueryRecordNotice() {}
        
        private uint _role_id;
        /// <summary>
        /// The attributes come in a different order here, with ProtoMember last. Serialization is
        /// unchanged, because attribute position on a member does not matter.
        /// </summary>
        [XmlAttribute("role_id")]
        [DefaultValue((uint)0)]
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name=@"PBMsgGetPetBattlePvPInfoRequest"), XmlType(TypeName="PBMsgGetPetBattlePvPInfoRequest")]
    public class PBMsgGetPetBattlePvPInfoRequest : IExtensible
    {
        public PBMsgGetPetBattlePvPInfoRequest() {}
        
        private uint _role_id;
        /// <summary>
        /// Same single role_id layout as the two notices above. An instance with role_id 5
        /// serializes to a tag byte followed by one value byte.
        /// </summary>
        [XmlAttribute("role_id")]
        [DefaultValue((uint)0)]
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private IExtension extensionObject;
    
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
