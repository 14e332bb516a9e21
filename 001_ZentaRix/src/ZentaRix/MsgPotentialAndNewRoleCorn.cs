/*
 * Defines the message classes for a request/response protocol covering potential feeding,
 * replacing, class upgrades and attribute states, and for a new-role purchase activity with daily
 * rewards. Each class is a plain property bag marked for both protobuf-net (ProtoContract and
 * ProtoMember tags) and XmlSerializer (XmlType, with XmlAttribute for scalars and XmlElement for
 * lists and nested messages). Responses pair a zigzag-encoded ret_code with their payload, while
 * four request classes declare no fields, so the message type alone says what is asked. Data nests
 * from holder to items, for example PBMsgNewRoleRoleDataNotice to PBNewRoleRoleDataOne to per-day
 * reward states. Every class implements IExtensible and keeps protobuf fields it does not
 * recognise in its own extensionObject, so a read followed by a write keeps them. No class holds
 * logic or shared state: callers create an instance, fill its properties and hand it to a
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using ProtoBuf;
using System.Xml.Serialization;
namespace ZentaRix
{
    /// <summary>
    /// Reply to a single feed: a result code plus the resulting property set, carried as protobuf
    /// fields 1 and 2.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialFeedResponse")]
    [XmlType(TypeName="PBMsgPotentialFeedResponse")]
    public class PBMsgPotentialFeedResponse : IExtensible
    {
        /// <summary>
        /// Both serializers need a public parameterless constructor to create instances before
        /// filling them from input.
        /// </summary>
        public PBMsgPotentialFeedResponse() {}
        
        private int _ret_code;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding, so small negative
        /// codes stay short: -1 becomes 1 and 1 becomes 2, each one byte on the wire, where plain
        /// two's complement would spend ten bytes on -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBProperties _pro_list;
        /// <summary>
        /// Nested message with a null default; while it is null, nothing is written for field 2,
        /// and readers must expect null when the peer omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pro_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [XmlElement("pro_list", Order=2)]
        public PBProperties pro_list
        {
            get { return _pro_list; }
            set { _pro_list = value; }
        }
        /// <summary>
        /// Holds protobuf fields this class has no property for; protobuf-net fills it on read and
        /// writes it back on write, so unknown data from a newer peer is kept.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member: with createIfMissing false it may return null when no
        /// unknown field has been seen, and with true it allocates the store on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Request with no fields; its encoded body is empty apart from any kept extension data, so
    /// only its message type carries meaning.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialTenFeedRequest")]
    [XmlType(TypeName="PBMsgPotentialTenFeedRequest")]
    public class PBMsgPotentialTenFeedRequest : IExtensible
    {
        public PBMsgPotentialTenFeedRequest() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Reply to a ten-times feed: a result code, one result per feed in result_list, and a success
    /// flag as field 3.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialTenFeedResponse")]
    [XmlType(TypeName="PBMsgPotentialTenFeedResponse")]
    public class PBMsgPotentialTenFeedResponse : IExtensible
    {
        public PBMsgPotentialTenFeedResponse() {}
        
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Starts as an empty list rather than null so callers can append at once; protobuf-net
        /// adds decoded items to the existing list, so reusing an instance for a second read would
        /// mix in the old entries.
        /// </summary>
        private List<PBMsgPotentialTenResult> _result_list = new List<PBMsgPotentialTenResult>();
        /// <summary>
        /// XmlElement on a list without XmlArray writes each item as a sibling element named
        /// result_list, with no wrapper element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("result_list", Order=2)]
        public List<PBMsgPotentialTenResult> result_list
        {
            get { return _result_list; }
            set { _result_list = value; }
        }
      
        private bool _success;
        /// <summary>
        /// Because the default is false, a false value is left out of both the protobuf and XML
        /// output and reads back as false from the field's own initial value.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlAttribute("success")]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
        
    /// <summary>
    /// Outcome of one feed inside a ten-times reply: the feed count and the properties after that
    /// feed.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialTenResult")]
    [XmlType(TypeName="PBMsgPotentialTenResult")]
    public class PBMsgPotentialTenResult : IExtensible
    {
        public PBMsgPotentialTenResult() {}
        
        private int _feed_times;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feed_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("feed_times")]
        public int feed_times
        {
            get { return _feed_times; }
            set { _feed_times = value; }
        }
        private PBProperties _pro_list;
        /// <summary>
        /// Uses protobuf tag 3 with no tag 2 in this class; tags must match the peer's schema, so
        /// renumbering would break reading data written by the other side.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pro_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("pro_list", Order=3)]
        public PBProperties pro_list
        {
            get { return _pro_list; }
            set { _pro_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Fieldless request, like the ten-feed request: the message type alone identifies the call.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialTenReplaceRequest")]
    [XmlType(TypeName="PBMsgPotentialTenReplaceRequest")]
    public class PBMsgPotentialTenReplaceRequest : IExtensible
    {
        public PBMsgPotentialTenReplaceRequest() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Reply to a ten-times replace, carrying only the result code.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialTenReplaceResponse")]
    [XmlType(TypeName="PBMsgPotentialTenReplaceResponse")]
    public class PBMsgPotentialTenReplaceResponse : IExtensible
    {
        public PBMsgPotentialTenReplaceResponse() {}
        
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// One attribute entry described by three integers (type, mode, state); all three default to 0
    /// and are omitted from output when 0, so a reader cannot tell an explicit 0 from a missing
    /// field.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBPotentialAttrState")]
    [XmlType(TypeName="PBPotentialAttrState")]
    public class PBPotentialAttrState : IExtensible
    {
        public PBPotentialAttrState() {}
        
        private int _attr_type;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attr_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("attr_type")]
        public int attr_type
        {
            get { return _attr_type; }
            set { _attr_type = value; }
        }
        private int _attr_mode;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attr_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("attr_mode")]
        public int attr_mode
        {
            get { return _attr_mode; }
            set { _attr_mode = value; }
        }
        private int _attr_state;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attr_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlAttribute("attr_state")]
        public int attr_state
        {
            get { return _attr_state; }
            set { _attr_state = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Wraps a repeated list in its own message so that request and response can each carry the
    /// whole list as one optional nested field.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBPotentialAttrList")]
    [XmlType(TypeName="PBPotentialAttrList")]
    public class PBPotentialAttrList : IExtensible
    {
        public PBPotentialAttrList() {}
        
        /// <summary>
        /// Empty list by default; an empty list writes nothing, so it reads back as an empty list,
        /// not null.
        /// </summary>
        private List<PBPotentialAttrState> _attrstate = new List<PBPotentialAttrState>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrstate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("attrstate", Order=1)]
        public List<PBPotentialAttrState> attrstate
        {
            get { return _attrstate; }
            set { _attrstate = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Request that sends a full attribute-state list; attrstate_list is null until set, and a null
    /// value writes no field 1.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgAttrStateRequest")]
    [XmlType(TypeName="PBMsgAttrStateRequest")]
    public class PBMsgAttrStateRequest : IExtensible
    {
        public PBMsgAttrStateRequest() {}
        
        private PBPotentialAttrList _attrstate_list;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attrstate_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("attrstate_list", Order=1)]
        public PBPotentialAttrList attrstate_list
        {
            get { return _attrstate_list; }
            set { _attrstate_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Reply with a result code and the attribute-state list as field 2, matching the list's type
    /// in the request so one PBPotentialAttrList instance fits both.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgAttrStateResponse")]
    [XmlType(TypeName="PBMsgAttrStateResponse")]
    public class PBMsgAttrStateResponse : IExtensible
    {
        public PBMsgAttrStateResponse() {}
        
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private PBPotentialAttrList _attrstate_list;
        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attrstate_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("attrstate_list", Order=2)]
        public PBPotentialAttrList attrstate_list
        {
            get { return _attrstate_list; }
            set { _attrstate_list = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Fieldless request; the message type alone identifies the replace call.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialReplaceRequest")]
    [XmlType(TypeName="PBMsgPotentialReplaceRequest")]
    public class PBMsgPotentialReplaceRequest : IExtensible
    {
        public PBMsgPotentialReplaceRequest() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Reply to a replace, carrying only the result code.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialReplaceResponse")]
    [XmlType(TypeName="PBMsgPotentialReplaceResponse")]
    public class PBMsgPotentialReplaceResponse : IExtensible
    {
        public PBMsgPotentialReplaceResponse() {}
        
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Fieldless request; the message type alone identifies the class-upgrade call.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialUpClassRequest")]
    [XmlType(TypeName="PBMsgPotentialUpClassRequest")]
    public class PBMsgPotentialUpClassRequest : IExtensible
    {
        public PBMsgPotentialUpClassRequest() {}
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Reply to a class upgrade: a result code plus the current class and value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgPotentialUpClassResponse")]
    [XmlType(TypeName="PBMsgPotentialUpClassResponse")]
    public class PBMsgPotentialUpClassResponse : IExtensible
    {
        public PBMsgPotentialUpClassResponse() {}
        
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Carries only XML and DefaultValue attributes here; in XML output a value of 0 is left
        /// out.
        /// </summary>
        private int _cur_class;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("cur_class")]
        public int cur_class
        {
            get { return _cur_class; }
            set { _cur_class = value; }
        }
        private int _cur_value;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("cur_value")]
        public int cur_value
        {
            get { return _cur_value; }
            set { _cur_value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Holds every new-role activity in one_act, one item per activity.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBNewRoleCornActAll")]
    [XmlType(TypeName="PBNewRoleCornActAll")]
    public class PBNewRoleCornActAll : IExtensible
    {
        public PBNewRoleCornActAll() {}
        
        /// <summary>
        /// The XmlElement Order values on list members must be kept on any new element member,
        /// because XmlSerializer throws when some elements of a type have Order and others do not.
        /// </summary>
        private List<PBNewRoleCornAct> _one_act = new List<PBNewRoleCornAct>();
        [XmlElement("one_act", Order=1)]
        public List<PBNewRoleCornAct> one_act
        {
            get { return _one_act; }
            set { _one_act = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// One new-role activity: its id, a 32-bit purchase-time value and the purchasable entries in
    /// one_rolecon.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBNewRoleCornAct")]
    [XmlType(TypeName="PBNewRoleCornAct")]
    public class PBNewRoleCornAct : IExtensible
    {
        public PBNewRoleCornAct() {}
        
        /// <summary>
        /// 64-bit unsigned id; other messages refer to this activity through an actid of the same
        /// type, such as PBNewRoleRoleDataOne.actid.
        /// </summary>
        private ulong _actid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("actid")]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private uint _buytimelastday;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("buytimelastday")]
        public uint buytimelastday
        {
            get { return _buytimelastday; }
            set { _buytimelastday = value; }
        }
        /// <summary>
        /// Element order 3 follows the two scalar attributes, which XmlSerializer writes as
        /// attributes whatever their position.
        /// </summary>
        private List<PBOneNewRoleCorn> _one_rolecon = new List<PBOneNewRoleCorn>();
        [XmlElement("one_rolecon", Order=3)]
        public List<PBOneNewRoleCorn> one_rolecon
        {
            get { return _one_rolecon; }
            set { _one_rolecon = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// One purchasable entry: its index, a condition value, display name and icon, current and
    /// previous price, and the rewards grouped by day.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBOneNewRoleCorn")]
    [XmlType(TypeName="PBOneNewRoleCorn")]
    public class PBOneNewRoleCorn : IExtensible
    {
        public PBOneNewRoleCorn() {}
        
        private uint _idx;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("idx")]
        public uint idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        private uint _cond_value;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("cond_value")]
        public uint cond_value
        {
            get { return _cond_value; }
            set { _cond_value = value; }
        }
        /// <summary>
        /// Starts as an empty string so readers never see null by default; with DefaultValue(""),
        /// an empty name is left out of both outputs and reads back as "".
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [XmlAttribute("name")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Icon reference; empty by default and, like name, omitted from XML when empty.
        /// </summary>
        private string _icon = "";
    
        [global::System.ComponentModel.DefaultValue("")]
        [XmlAttribute("icon")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private uint _price;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("price")]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// Held beside price; both are unsigned, so a value cannot be negative, and 0 is the
        /// default that XML output omits.
        /// </summary>
        private uint _old_price;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("old_price")]
        public uint old_price
        {
            get { return _old_price; }
            set { _old_price = value; }
        }
        /// <summary>
        /// Reward groups for this entry, written in XML as repeated reward_relation elements at
        /// order 7.
        /// </summary>
        private List<PBOneRewardRelation> _reward_relation = new List<PBOneRewardRelation>();
        [XmlElement("reward_relation", Order=7)]
        public List<PBOneRewardRelation> reward_relation
        {
            get { return _reward_relation; }
            set { _reward_relation = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
        
    /// <summary>
    /// Rewards tied to one day: the day number, the items given and a title.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBOneRewardRelation")]
    [XmlType(TypeName="PBOneRewardRelation")]
    public class PBOneRewardRelation : IExtensible
    {
        public PBOneRewardRelation() {}
        private uint _day;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("day")]
        public uint day
        {
            get { return _day; }
            set { _day = value; }
        }
        /// <summary>
        /// Items for this day, written as repeated reward_content elements; the list is empty, not
        /// null, when none are given.
        /// </summary>
        private List<PBOneRewardContent> _reward_content = new List<PBOneRewardContent>();
        [XmlElement("reward_content", Order=2)]
        public List<PBOneRewardContent> reward_content
        {
            get { return _reward_content; }
            set { _reward_content = value; }
        }
        /// <summary>
        /// Empty by default and omitted from XML while empty.
        /// </summary>
        private string _title = "";
        [global::System.ComponentModel.DefaultValue("")]
        [XmlAttribute("title")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// One reward item: an item_sheet reference string, a count and a bound flag.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBOneRewardContent")]
    [XmlType(TypeName="PBOneRewardContent")]
    public class PBOneRewardContent : IExtensible
    {
        public PBOneRewardContent() {}
        
        private string _item_sheet = "";
        [global::System.ComponentModel.DefaultValue("")]
        [XmlAttribute("item_sheet")]
        public string item_sheet
        {
            get { return _item_sheet; }
            set { _item_sheet = value; }
        }
        private uint _num;
        /// <summary>
        /// A uint with TwosComplement is a plain varint, so a count of 1 takes one byte and values
        /// up to 127 stay one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("num")]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }
        private bool _binded;
        /// <summary>
        /// Field 3 holds a bool; false is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"binded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [XmlAttribute("binded")]
        public bool binded
        {
            get { return _binded; }
            set { _binded = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
        
    /// <summary>
    /// Notice that carries per-entry role data, per-activity buy states and the activity start
    /// value in one message.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBMsgNewRoleRoleDataNotice")]
    [XmlType(TypeName="PBMsgNewRoleRoleDataNotice")]
    public class PBMsgNewRoleRoleDataNotice : IExtensible
    {
        public PBMsgNewRoleRoleDataNotice() {}
        
        /// <summary>
        /// Each item describes one entry of one activity, linked by actid and corn_idx.
        /// </summary>
        private List<PBNewRoleRoleDataOne> _pb_one = new List<PBNewRoleRoleDataOne>();
        [XmlElement("pb_one", Order=1)]
        public List<PBNewRoleRoleDataOne> pb_one
        {
            get { return _pb_one; }
            set { _pb_one = value; }
        }
  
        /// <summary>
        /// Per-activity buy status lists, separate from pb_one and organised by activity rather
        /// than by entry.
        /// </summary>
        private List<PBNewRoleRoleBuyDataOne> _role_buy_state = new List<PBNewRoleRoleBuyDataOne>();
        [XmlElement("role_buy_state", Order=2)]
        public List<PBNewRoleRoleBuyDataOne> role_buy_state
        {
            get { return _role_buy_state; }
            set { _role_buy_state = value; }
        }
  
        /// <summary>
        /// 64-bit start value; 0 is the default and is omitted from XML output.
        /// </summary>
        private ulong _act_begin;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("act_begin")]
        public ulong act_begin
        {
            get { return _act_begin; }
            set { _act_begin = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Buy status for one activity: its id, a charge point value and the state of each entry.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBNewRoleRoleBuyDataOne")]
    [XmlType(TypeName="PBNewRoleRoleBuyDataOne")]
    public class PBNewRoleRoleBuyDataOne : IExtensible
    {
        public PBNewRoleRoleBuyDataOne() {}
        
        private ulong _actid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("actid")]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private uint _chargepoint;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("chargepoint")]
        public uint chargepoint
        {
            get { return _chargepoint; }
            set { _chargepoint = value; }
        }
        /// <summary>
        /// One PBNewRoleBuyState per entry, each keyed by corn_idx.
        /// </summary>
        private List<PBNewRoleBuyState> _buy_state = new List<PBNewRoleBuyState>();
        [XmlElement("buy_state", Order=3)]
        public List<PBNewRoleBuyState> buy_state
        {
            get { return _buy_state; }
            set { _buy_state = value; }
        }
  
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Pairs an entry index with its buy state.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBNewRoleBuyState")]
    [XmlType(TypeName="PBNewRoleBuyState")]
    public class PBNewRoleBuyState : IExtensible
    {
        public PBNewRoleBuyState() {}
        
        private uint _corn_idx;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("corn_idx")]
        public uint corn_idx
        {
            get { return _corn_idx; }
            set { _corn_idx = value; }
        }
        /// <summary>
        /// Initial value and DefaultValue are the same enum member, so an omitted buy_state reads
        /// back as enNewRoleBuyState_HasBuy rather than as the enum's zero value; changing one
        /// without the other would make omitted values read differently.
        /// </summary>
        private enNewRoleBuyState _buy_state = enNewRoleBuyState.enNewRoleBuyState_HasBuy;
        [global::System.ComponentModel.DefaultValue(enNewRoleBuyState.enNewRoleBuyState_HasBuy)]
        [XmlAttribute("buy_state")]
        public enNewRoleBuyState buy_state
        {
            get { return _buy_state; }
            set { _buy_state = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
        
    /// <summary>
    /// Per-entry role data: activity id, entry index, buy state, reward states and a day value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"PBNewRoleRoleDataOne")]
    [XmlType(TypeName="PBNewRoleRoleDataOne")]
    public class PBNewRoleRoleDataOne : IExtensible
    {
        public PBNewRoleRoleDataOne() {}
        
        private ulong _actid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [XmlAttribute("actid")]
        public ulong actid
        {
            get { return _actid; }
            set { _actid = value; }
        }
        private uint _corn_idx;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("corn_idx")]
        public uint corn_idx
        {
            get { return _corn_idx; }
            set { _corn_idx = value; }
        }
        /// <summary>
        /// Same default pairing as PBNewRoleBuyState.buy_state, so a missing buy_state reads back
        /// as enNewRoleBuyState_HasBuy.
        /// </summary>
        private enNewRoleBuyState _buy_state = enNewRoleBuyState.enNewRoleBuyState_HasBuy;
        [global::System.ComponentModel.DefaultValue(enNewRoleBuyState.enNewRoleBuyState_HasBuy)]
        [XmlAttribute("buy_state")]
        public enNewRoleBuyState buy_state
        {
            get { return _buy_state; }
            set { _buy_state = value; }
        }
        /// <summary>
        /// Reward states for this entry, written as repeated role_reward_state elements at order 4;
        /// the list is empty, not null, by default.
        /// </summary>
        private List<PBNewRoleRoleDataState> _role_reward_state = new List<PBNewRoleRoleDataState>();
        [XmlElement("role_reward_state", Order=4)]
        public List<PBNewRoleRoleDataState> role_reward_state
        {
            get { return _role_reward_state; }
            set { _role_reward_state = value; }
        }
  
        /// <summary>
        /// Unsigned day value; 0 is the default and is not written to XML.
        /// </summary>
        private uint _dayth;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [XmlAttribute("dayth")]
        public uint dayth
        {
            get { return _dayth; }
            set { _dayth = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
}
