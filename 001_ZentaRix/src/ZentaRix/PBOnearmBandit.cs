/*
 * Defines seven OnearmBandit message contracts for protobuf-net and XmlSerializer. Bless and
 * Reward each have a request that carries only act_id and a response whose ret_code under tag 1
 * comes before the result fields. PBMsgOnearmBanditRecordNotice wraps an act_id and one nested
 * PBOnearmBanditHistoryData. PBOnearmBanditClearReport declares no fields. The classes hold state
 * only, with no validation, and nothing in them sends messages or matches a response to its
 * request.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnearmBanditBlessRequest")]
    [XmlTypeAttribute(TypeName = "PBMsgOnearmBanditBlessRequest")]
    public partial class PBMsgOnearmBanditBlessRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgOnearmBanditBlessRequest() {}
        
        /// <summary>
        /// For uint, TwosComplement is a plain unsigned varint: act_id 100 takes one byte, and 300
        /// takes two. Because 0 equals the default and is not written, a request with act_id 0
        /// encodes as an empty payload.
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
        /// Holds unknown fields so a message decoded from a sender with extra tags keeps them when
        /// re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnearmBanditBlessResponse")]
    [XmlTypeAttribute(TypeName = "PBMsgOnearmBanditBlessResponse")]
    public partial class PBMsgOnearmBanditBlessResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgOnearmBanditBlessResponse() {}
        
        /// <summary>
        /// ret_code is ZigZag-encoded, so negative codes stay short; for example, -3 encodes as 5
        /// in one byte. The class does not interpret the code.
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
        /// <summary>
        /// item_index and multiple_index are unsigned varints. When the sender omits them, they
        /// decode as 0, the same as an explicit zero.
        /// </summary>
        private uint _item_index = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("item_index")]
        public uint item_index
        {
            get { return _item_index; }
            set { _item_index = value; }
        }
        private uint _multiple_index = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"multiple_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("multiple_index")]
        public uint multiple_index
        {
            get { return _multiple_index; }
            set { _multiple_index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnearmBanditRewardRequest")]
    [XmlTypeAttribute(TypeName = "PBMsgOnearmBanditRewardRequest")]
    public partial class PBMsgOnearmBanditRewardRequest : global::ProtoBuf.IExtensible
    {
        public PBMsgOnearmBanditRewardRequest() {}
        
        /// <summary>
        /// Same layout as the bless request: act_id alone under tag 1. Only the message type tells
        /// the two requests apart.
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

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnearmBanditRewardResponse")]
    [XmlTypeAttribute(TypeName = "PBMsgOnearmBanditRewardResponse")]
    public partial class PBMsgOnearmBanditRewardResponse : global::ProtoBuf.IExtensible
    {
        public PBMsgOnearmBanditRewardResponse() {}
        
        /// <summary>
        /// ZigZag int, the same encoding as the bless response's ret_code, so both responses read a
        /// result code the same way.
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
        /// <summary>
        /// An unset sheet stays as the empty-string initializer, not null. A value equal to the
        /// default is not written.
        /// </summary>
        private string _item_sheet = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_sheet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("item_sheet")]
        public string item_sheet
        {
            get { return _item_sheet; }
            set { _item_sheet = value; }
        }
        /// <summary>
        /// Unsigned varint. A count of 0 is omitted and decodes back to 0.
        /// </summary>
        private uint _item_num = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("item_num")]
        public uint item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }
        /// <summary>
        /// This is uint here but int in PBOnearmBanditHistoryData, both as TwosComplement varints.
        /// Values up to int.MaxValue have identical bytes in either form, so copying between them
        /// only differs above that value.
        /// </summary>
        private uint _multiple = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("multiple")]
        public uint multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
        /// <summary>
        /// left_times is signed but uses TwosComplement rather than ZigZag: 3 encodes as one byte,
        /// while -1 would be sign-extended to a ten-byte varint.
        /// </summary>
        private int _left_times = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"left_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("left_times")]
        public int left_times
        {
            get { return _left_times; }
            set { _left_times = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMsgOnearmBanditRecordNotice")]
    [XmlTypeAttribute(TypeName = "PBMsgOnearmBanditRecordNotice")]
    public partial class PBMsgOnearmBanditRecordNotice : global::ProtoBuf.IExtensible
    {
        public PBMsgOnearmBanditRecordNotice() {}
        
        /// <summary>
        /// The notice's act_id uses the same tag and encoding as in the requests.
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
        /// Stays null until set or decoded from tag 2. When it is absent, readers must check for
        /// null before using sheetid, num, multiple or player_name.
        /// </summary>
        private PBOnearmBanditHistoryData _data = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(PBOnearmBanditHistoryData))]
        [XmlElement("data",  Order = 2)]
        public PBOnearmBanditHistoryData data
        {
            get { return _data; }
            set { _data = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnearmBanditHistoryData")]
    [XmlTypeAttribute(TypeName = "PBOnearmBanditHistoryData")]
    public partial class PBOnearmBanditHistoryData : global::ProtoBuf.IExtensible
    {
        public PBOnearmBanditHistoryData() {}
        
        /// <summary>
        /// These four fields are carried without interpretation. player_name is stored as received.
        /// </summary>
        private string _sheetid = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sheetid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("sheetid")]
        public string sheetid
        {
            get { return _sheetid; }
            set { _sheetid = value; }
        }
        /// <summary>
        /// num uses ZigZag while multiple in the same class uses TwosComplement. The same negative
        /// value therefore costs one byte here but ten bytes there.
        /// </summary>
        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("num")]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _multiple = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("multiple")]
        public int multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
        private string _player_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        [XmlAttribute("player_name")]
        public string player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }

        /// <summary>
        /// The unknown-field buffer is per history entry and is separate from the enclosing
        /// notice's buffer.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBOnearmBanditClearReport")]
    [XmlTypeAttribute(TypeName = "PBOnearmBanditClearReport")]
    public partial class PBOnearmBanditClearReport : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With no fields, an instance serializes to an empty payload unless its extension buffer
        /// holds unknown fields read earlier.
        /// </summary>
        public PBOnearmBanditClearReport() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
