/*
 * Holds a configuration tree that XmlSerializer maps: PBQuestPryCfg is the root, with two string
 * attributes, two integer attributes and two lists, one of PBQuestPryQualityCfg entries and one of
 * PBQuestPryOpenTimeCfg entries. The classes only store values. None of them reads, checks or
 * links its fields, so any lookup by quality or any test against an open time window is done by
 * the code that consumes the loaded object. Each class also implements protobuf-net's IExtensible
 * with an extension object of its own. No member here has a ProtoMember attribute; each is mapped
 * through XML attributes alone.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;

namespace ZentaRix
{
    /// <summary>
    /// PBQuestPryCfg
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestPryCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestPryCfg")]
    public class PBQuestPryCfg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializers create the object before they
        /// fill its members from the input.
        /// </summary>
        public PBQuestPryCfg() {}
        
        /// <summary>
        /// Starts as an empty string, not null. With DefaultValue("") an empty value is left out on
        /// write, and input without the attribute keeps this initial empty string; act_sheet below
        /// follows the same rule.
        /// </summary>
        private string _quality_ref_npc = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("quality_ref_npc")]
        [global::System.ComponentModel.DefaultValue("")]
        public string quality_ref_npc
        {
            get { return _quality_ref_npc; }
            set { _quality_ref_npc = value; }
        }
        /// <summary>
        /// Because XmlElement sits on a list, each entry is written as its own quality_list element
        /// directly under the parent, with no wrapping element. The list starts empty, so a
        /// document with no such elements yields a zero-length list. Order 2 puts these elements
        /// before the open_time_list ones (Order 4).
        /// </summary>
        private global::System.Collections.Generic.List<PBQuestPryQualityCfg> _quality_list = new global::System.Collections.Generic.List<PBQuestPryQualityCfg>();
        [global::System.Xml.Serialization.XmlElement("quality_list", Order = 2)]
        public global::System.Collections.Generic.List<PBQuestPryQualityCfg> quality_list
        {
            get { return _quality_list; }
            set { _quality_list = value; }
        }
        private string _act_sheet = string.Empty;
        [global::System.Xml.Serialization.XmlAttribute("act_sheet")]
        [global::System.ComponentModel.DefaultValue("")]
        public string act_sheet
        {
            get { return _act_sheet; }
            set { _act_sheet = value; }
        }
        /// <summary>
        /// Every element member in this class sets Order, and XmlSerializer rejects a type where
        /// only some element members do, so a new list or child element added here needs an Order
        /// value as well.
        /// </summary>
        private global::System.Collections.Generic.List<PBQuestPryOpenTimeCfg> _open_time_list = new global::System.Collections.Generic.List<PBQuestPryOpenTimeCfg>();
        [global::System.Xml.Serialization.XmlElement("open_time_list", Order = 4)]
        public global::System.Collections.Generic.List<PBQuestPryOpenTimeCfg> open_time_list
        {
            get { return _open_time_list; }
            set { _open_time_list = value; }
        }
        /// <summary>
        /// Integer attributes default to 0 both in the field and in DefaultValue, so a value of 0
        /// is not written and a missing attribute reads as 0. After loading, the two cases cannot
        /// be told apart.
        /// </summary>
        private int _quest_finish_notice_cd = default(int);
        [global::System.Xml.Serialization.XmlAttribute("quest_finish_notice_cd")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quest_finish_notice_cd
        {
            get { return _quest_finish_notice_cd; }
            set { _quest_finish_notice_cd = value; }
        }
        private int _quest_commit_notice_cd = default(int);
        [global::System.Xml.Serialization.XmlAttribute("quest_commit_notice_cd")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quest_commit_notice_cd
        {
            get { return _quest_commit_notice_cd; }
            set { _quest_commit_notice_cd = value; }
        }
        /// <summary>
        /// Backing store for IExtensible. The explicit GetExtensionObject passes it by reference to
        /// Extensible.GetExtensionObject, which creates the object on first use only when
        /// createIfMissing is true. It is private, so XmlSerializer does not map it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 品质相关配置
    /// 
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestPryQualityCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestPryQualityCfg")]
    public class PBQuestPryQualityCfg : global::ProtoBuf.IExtensible
    {
        public PBQuestPryQualityCfg() {}
        
        /// <summary>
        /// Nothing in the class ties one quality value to one entry. If quality_list holds two
        /// entries with the same quality, both are kept, and the consumer decides which one it
        /// uses.
        /// </summary>
        private int _quality = default(int);
        [global::System.Xml.Serialization.XmlAttribute("quality")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private int _prop = default(int);
        [global::System.Xml.Serialization.XmlAttribute("prop")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prop
        {
            get { return _prop; }
            set { _prop = value; }
        }
        private int _award = default(int);
        [global::System.Xml.Serialization.XmlAttribute("award")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// notice_id and the three gateway notice ids below are independent integers. Each one set
        /// to 0 is dropped from the XML output and reads back as 0.
        /// </summary>
        private int _notice_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("notice_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
        private int _success_buff_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("success_buff_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int success_buff_id
        {
            get { return _success_buff_id; }
            set { _success_buff_id = value; }
        }
        /// <summary>
        /// Stored exactly as read. The class applies no unit conversion or range check to it or to
        /// success_buff_id.
        /// </summary>
        private int _success_buff_mtime = default(int);
        [global::System.Xml.Serialization.XmlAttribute("success_buff_mtime")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int success_buff_mtime
        {
            get { return _success_buff_mtime; }
            set { _success_buff_mtime = value; }
        }
        private int _commit_gateway_notice_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("commit_gateway_notice_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commit_gateway_notice_id
        {
            get { return _commit_gateway_notice_id; }
            set { _commit_gateway_notice_id = value; }
        }
        private int _self_gateway_notice_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("self_gateway_notice_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int self_gateway_notice_id
        {
            get { return _self_gateway_notice_id; }
            set { _self_gateway_notice_id = value; }
        }
        private int _enemy_gateway_notice_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("enemy_gateway_notice_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enemy_gateway_notice_id
        {
            get { return _enemy_gateway_notice_id; }
            set { _enemy_gateway_notice_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 时间段配置
    /// </summary>

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBQuestPryOpenTimeCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBQuestPryOpenTimeCfg")]
    public class PBQuestPryOpenTimeCfg : global::ProtoBuf.IExtensible
    {
        public PBQuestPryOpenTimeCfg() {}
        
        /// <summary>
        /// begin_minute and end_minute are stored separately, with no rule between them in this
        /// class. For example, begin_minute="1200" with end_minute omitted loads as 1200 and 0
        /// without any error.
        /// </summary>
        private int _begin_minute = default(int);
        [global::System.Xml.Serialization.XmlAttribute("begin_minute")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int begin_minute
        {
            get { return _begin_minute; }
            set { _begin_minute = value; }
        }
        private int _end_minute = default(int);
        [global::System.Xml.Serialization.XmlAttribute("end_minute")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_minute
        {
            get { return _end_minute; }
            set { _end_minute = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
