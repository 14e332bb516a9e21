/*
 * Defines protobuf-net and XmlSerializer contracts for online-gift status and claims.
 * PBMsgOnlineGiftsRewardStatusNotice wraps one PBOnlineGiftsStatusInfo. That object carries an
 * act_id, an is_open flag and a list of PBOnlineGiftsGetStatus entries, each with an index, a
 * TActRewardStatus and a leftTime. PBMsgGetOnlineGiftsRequest pairs an act_id with an index, and
 * PBMsgGetOnlineGiftsResponse returns only a ret_code. The request's index and each entry's index
 * share the uint type and varint encoding, but nothing here links them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnlineGiftsRewardStatusNotice")]
    [XmlTypeAttribute(TypeName = "PBMsgOnlineGiftsRewardStatusNotice")]
    public partial class PBMsgOnlineGiftsRewardStatusNotice : global::ProtoBuf.IExtensible
    {
        public PBMsgOnlineGiftsRewardStatusNotice() {}
        
        /// <summary>
        /// Null until set or decoded from tag 1. A notice with no status_info decodes with this
        /// still null, so callers must check it first.
        /// </summary>
        private PBOnlineGiftsStatusInfo _status_info = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(PBOnlineGiftsStatusInfo))]
        [XmlElement("status_info",  Order = 1)]
        public PBOnlineGiftsStatusInfo status_info
        {
            get { return _status_info; }
            set { _status_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnlineGiftsStatusInfo")]
    [XmlTypeAttribute(TypeName = "PBOnlineGiftsStatusInfo")]
    public partial class PBOnlineGiftsStatusInfo : global::ProtoBuf.IExtensible
    {
        public PBOnlineGiftsStatusInfo() {}
        
        /// <summary>
        /// An unsigned varint under tag 1. 0 is the default and is not written.
        /// </summary>
        private uint _act_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("act_id")]
        public uint act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        /// <summary>
        /// Starts as an empty list, so it is not null after construction. Each tag-2 entry decoded
        /// is appended, and an empty list writes nothing. Entries keep their stream order and are
        /// not deduplicated by index.
        /// </summary>
        private List<PBOnlineGiftsGetStatus> _status = new List<PBOnlineGiftsGetStatus>();
        [global::ProtoBuf.ProtoMember(2, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("status",  Order = 2)]
        public List<PBOnlineGiftsGetStatus> status
        {
            get { return _status; }
            set { _status = value; }
        }
    
        /// <summary>
        /// A true value is written as varint 1. false equals the default and is omitted, so a
        /// missing field and false decode the same way.
        /// </summary>
        private bool _is_open = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        [XmlAttribute("is_open")]
        public bool is_open
        {
            get { return _is_open; }
            set { _is_open = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnlineGiftsGetStatus")]
    [XmlTypeAttribute(TypeName = "PBOnlineGiftsGetStatus")]
    public partial class PBOnlineGiftsGetStatus : global::ProtoBuf.IExtensible
    {
        public PBOnlineGiftsGetStatus() {}
        
        /// <summary>
        /// Unsigned varint. An entry with index 0 omits the field and still decodes as 0.
        /// </summary>
        private uint _index = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("index")]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Initialised to enActReward_None, the same value named by DefaultValue, so that value is
        /// not written and an absent tag 2 decodes back to it. Other values are written as their
        /// underlying integer in a TwosComplement varint.
        /// </summary>
        private TActRewardStatus _status = TActRewardStatus.enActReward_None;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(TActRewardStatus.enActReward_None)]
        [XmlAttribute("status")]
        public TActRewardStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// uint leftTime cannot hold a negative value. 0 is omitted and decodes as 0.
        /// </summary>
        private uint _leftTime = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("leftTime")]
        public uint leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGetOnlineGiftsRequest")]
    [XmlTypeAttribute(TypeName = "PBMsgGetOnlineGiftsRequest")]
    public partial class PBMsgGetOnlineGiftsRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgGetOnlineGiftsRequest() {}
        
        /// <summary>
        /// Two unsigned varints. A request for act_id 0 and index 0 encodes to an empty payload,
        /// because both values match their defaults.
        /// </summary>
        private uint _act_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("act_id")]
        public uint act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        private uint _index = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("index")]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgGetOnlineGiftsResponse")]
    [XmlTypeAttribute(TypeName = "PBMsgGetOnlineGiftsResponse")]
    public partial class PBMsgGetOnlineGiftsResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgGetOnlineGiftsResponse() {}
        
        /// <summary>
        /// The only result field, ZigZag-encoded. The response carries no updated status, so any
        /// new state would have to arrive some other way, such as through the notice above.
        /// </summary>
        private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
