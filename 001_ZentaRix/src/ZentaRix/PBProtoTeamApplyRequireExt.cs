/*
 * Defines data contracts for team messages: applicant and role updates, kick, invite, apply and
 * answer requests, session leave, character info forwarding, full team snapshots and team purpose
 * changes. Each class holds private backing fields behind public get/set properties. Each also
 * implements IExtensible explicitly so protobuf-net can keep tags it does not recognise in a
 * lazily created extension object, and those tags survive a decode and re-encode. Only properties
 * marked ProtoMember are part of the protobuf encoding, keyed by their tag numbers; properties
 * with only XmlAttribute or XmlElement are handled by XmlSerializer alone. Numbers default to 0
 * and complex members to null, and both serializers skip writing a value equal to its
 * DefaultValue.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix 
{
    /// <summary>
    /// Pairs a team id with one PBRoleBase entry; role has no ProtoMember, so the protobuf form
    /// carries only team_id at tag 1.
    /// </summary>
    [XmlType("PBTeamAddApplicantSync"), Serializable, ProtoContract(Name="PBTeamAddApplicantSync")]
    public class PBTeamAddApplicantSync : IExtensible
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and protobuf-net also uses it to
        /// build the instance before filling members.
        /// </summary>
        public PBTeamAddApplicantSync () {}
        
        private uint _team_id;
        private PBRoleBase _role;
        /// <summary>
        /// TwosComplement on a uint gives a plain varint, so an id of 5 takes one byte and values
        /// from 2^28 upward take five; because the default is 0, a team_id of 0 is not written at
        /// all and reads back as 0.
        /// </summary>
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// Once any XmlElement in a type sets Order, XmlSerializer requires every element member of
        /// that type to set one; attributes are exempt, and role is the only element here.
        /// </summary>
        [XmlElement("role", Order = 2)]
        [DefaultValue(null)]
        public PBRoleBase role
        {
            get { return _role; }
            set { _role = value; }
        }
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject allocates it only when createIfMissing is
        /// true, such as when the reader meets a tag this class does not declare. Being private, it
        /// is ignored by XmlSerializer.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so the method is reachable only through an IExtensible reference
        /// and does not show on the class's public members.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// team_id is encoded at tag 1, while applicant_id has no ProtoMember, so after a protobuf
    /// round trip applicant_id comes back as 0 whatever was sent.
    /// </summary>
    [XmlType("PBTeamRemoveApplicantSync"), Serializable, ProtoContract(Name="PBTeamRemoveApplicantSync")]
    public class PBTeamRemoveApplicantSync : IExtensible
    {
        public PBTeamRemoveApplicantSync () {}
        
        private uint _team_id;
        private uint _applicant_id;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// With DefaultValue 0, XmlSerializer omits the attribute when applicant_id is 0, and a
        /// reader that finds no attribute leaves the field at 0.
        /// </summary>
        [XmlAttribute("applicant_id"), DefaultValue(default(uint))]
        public uint applicant_id
        {
            get { return _applicant_id; }
            set { _applicant_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// PBTeamRoleBaseSync, PBTeamRoleEnterSceneSync and PBTeamRoleLeaveSceneSync have the same
    /// members with the same tags. A protobuf body alone therefore cannot tell them apart; the type
    /// chosen at decode time decides which class is built.
    /// </summary>
    [XmlType("PBTeamRoleBaseSync"), Serializable, ProtoContract(Name="PBTeamRoleBaseSync")]
    public class PBTeamRoleBaseSync : IExtensible
    {
        public PBTeamRoleBaseSync () {}
        
        private uint _team_id;
        private PBRoleBase _role_base;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// A null role_base writes no element, and a document without the element leaves the
        /// property null, so readers must check for null before use.
        /// </summary>
        [XmlElement("role_base", Order = 2)]
        [DefaultValue(null)]
        public PBRoleBase role_base
        {
            get { return _role_base; }
            set { _role_base = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same shape as PBTeamRoleBaseSync: team_id at tag 1 on the wire, role_base as an XML element
    /// only.
    /// </summary>
    [XmlType("PBTeamRoleEnterSceneSync"), Serializable, ProtoContract(Name="PBTeamRoleEnterSceneSync")]
    public class PBTeamRoleEnterSceneSync : IExtensible
    {
        public PBTeamRoleEnterSceneSync () {}
        
        private uint _team_id;
        private PBRoleBase _role_base;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [XmlElement("role_base", Order = 2)]
        [DefaultValue(null)]
        public PBRoleBase role_base
        {
            get { return _role_base; }
            set { _role_base = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same shape as the two classes above; only the contract names differ.
    /// </summary>
    [XmlType("PBTeamRoleLeaveSceneSync"), Serializable, ProtoContract(Name="PBTeamRoleLeaveSceneSync")]
    public class PBTeamRoleLeaveSceneSync : IExtensible
    {
        public PBTeamRoleLeaveSceneSync () {}
        
        private uint _team_id;
        private PBRoleBase _role_base;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [XmlElement("role_base", Order = 2)]
        [DefaultValue(null)]
        public PBRoleBase role_base
        {
            get { return _role_base; }
            set { _role_base = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// role_id travels at tag 1; member_id is an XML attribute only and decodes from protobuf as 0.
    /// </summary>
    [XmlType("PBTeamKickRequire"), Serializable, ProtoContract(Name="PBTeamKickRequire")]
    public class PBTeamKickRequire : IExtensible
    {
        public PBTeamKickRequire () {}
        
        private uint _role_id;
        private uint _member_id;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [XmlAttribute("member_id"), DefaultValue(default(uint))]
        public uint member_id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// No member carries ProtoMember, so a protobuf encoding of this class holds none of its fields
    /// and only extension data can come through; inviter and invitee are carried by XmlSerializer.
    /// </summary>
    [XmlType("PBTeamInviteRequire"), Serializable, ProtoContract(Name="PBTeamInviteRequire")]
    public class PBTeamInviteRequire : IExtensible
    {
        public PBTeamInviteRequire () {}
        
        private uint _inviter;
        private uint _invitee;
        [XmlAttribute("inviter"), DefaultValue(default(uint))]
        public uint inviter
        {
            get { return _inviter; }
            set { _inviter = value; }
        }
        [XmlAttribute("invitee"), DefaultValue(default(uint))]
        public uint invitee
        {
            get { return _invitee; }
            set { _invitee = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// All four members are XML attributes only; the answer enum is written as the name of its enum
    /// member, not as its number.
    /// </summary>
    [XmlType("PBTeamInviteExamRequire"), Serializable, ProtoContract(Name="PBTeamInviteExamRequire")]
    public class PBTeamInviteExamRequire : IExtensible
    {
        public PBTeamInviteExamRequire () {}
        
        private uint _leader_id;
        private uint _inviter_id;
        private uint _invitee_id;
        /// <summary>
        /// The initializer and the DefaultValue both use Agree. XmlSerializer omits answer when it
        /// is Agree, and a reader that finds no attribute keeps the initializer, so Agree
        /// round-trips. If the two ever differed, a written Agree would be omitted and read back as
        /// the initializer's value.
        /// </summary>
        private PBTeamAnswerType _answer = PBTeamAnswerType.enPBTeamAnswerType_Agree;
        [XmlAttribute("leader_id"), DefaultValue(default(uint))]
        public uint leader_id
        {
            get { return _leader_id; }
            set { _leader_id = value; }
        }
        [XmlAttribute("inviter_id"), DefaultValue(default(uint))]
        public uint inviter_id
        {
            get { return _inviter_id; }
            set { _inviter_id = value; }
        }
        [XmlAttribute("invitee_id"), DefaultValue(default(uint))]
        public uint invitee_id
        {
            get { return _invitee_id; }
            set { _invitee_id = value; }
        }
        [XmlAttribute("answer"), DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        public PBTeamAnswerType answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// All three members are encoded, at tags 1 to 3.
    /// </summary>
    [XmlType("PBTeamInviteResponse"), Serializable, ProtoContract(Name="PBTeamInviteResponse")]
    public class PBTeamInviteResponse : IExtensible
    {
        public PBTeamInviteResponse () {}
        
        private uint _role_id;
        private uint _team_id;
        private PBTeamAnswerType _answer = PBTeamAnswerType.enPBTeamAnswerType_Agree;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// The enum is written as a varint of its underlying number. When answer equals Agree it is
        /// skipped, and the decoder keeps the field initializer, which is also Agree, so the value
        /// is restored.
        /// </summary>
        [ProtoMember(/*tag*/3, IsRequired = false, Name=@"answer", DataFormat = DataFormat.TwosComplement), DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        [XmlAttribute("answer")]
        public PBTeamAnswerType answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// All three ids are encoded. For example, role_id 7, target_id 0 and team_id 300 produce five
    /// bytes: key 0x08 with value 0x07, nothing for target_id because 0 is the default, and key
    /// 0x18 followed by 0xAC 0x02 for 300.
    /// </summary>
    [XmlType("PBTeamApplyRequire"), Serializable, ProtoContract(Name="PBTeamApplyRequire")]
    public class PBTeamApplyRequire : IExtensible
    {
        public PBTeamApplyRequire () {}
        
        private uint _role_id;
        private uint _target_id;
        private uint _team_id;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"target_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("target_id")]
        public uint target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }
        [ProtoMember(/*tag*/3, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// role_id and answer are encoded at tags 1 and 3; applicant_id is an XML attribute only and
    /// decodes from protobuf as 0.
    /// </summary>
    [XmlType("PBTeamApplyAnswerRequire"), Serializable, ProtoContract(Name="PBTeamApplyAnswerRequire")]
    public class PBTeamApplyAnswerRequire : IExtensible
    {
        public PBTeamApplyAnswerRequire () {}
        
        private uint _role_id;
        private uint _applicant_id;
        /// <summary>
        /// Matches the DefaultValue below, so an omitted answer decodes as Agree in both
        /// serializers.
        /// </summary>
        private PBTeamAnswerType _answer = PBTeamAnswerType.enPBTeamAnswerType_Agree;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [XmlAttribute("applicant_id"), DefaultValue(default(uint))]
        public uint applicant_id
        {
            get { return _applicant_id; }
            set { _applicant_id = value; }
        }
        [ProtoMember(/*tag*/3, IsRequired = false, Name=@"answer", DataFormat = DataFormat.TwosComplement), DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        [XmlAttribute("answer")]
        public PBTeamAnswerType answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Its only member is role_id at tag 1, so a role_id of 0 encodes to an empty message, and an
    /// empty message decodes back to 0.
    /// </summary>
    [XmlType("PBTeamLeaveTeamDungeon"), Serializable, ProtoContract(Name="PBTeamLeaveTeamDungeon")]
    public class PBTeamLeaveTeamDungeon : IExtensible
    {
        public PBTeamLeaveTeamDungeon () {}
        
        private uint _role_id;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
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
    /// role_id is encoded at tag 2; session_id is an XML attribute only and is lost in the protobuf
    /// form.
    /// </summary>
    [XmlType("PBTeamSessionLeaveRequire"), Serializable, ProtoContract(Name="PBTeamSessionLeaveRequire")]
    public class PBTeamSessionLeaveRequire : IExtensible
    {
        public PBTeamSessionLeaveRequire () {}
        
        private uint _session_id;
        private uint _role_id;
        [XmlAttribute("session_id"), DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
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
    /// ret_code is encoded at tag 2 and session_id only in XML. A ret_code of 0 is the default and
    /// is not written, so a reader cannot tell an explicit 0 from an absent field.
    /// </summary>
    [XmlType("PBTeamSessionLeaveResponse"), Serializable, ProtoContract(Name="PBTeamSessionLeaveResponse")]
    public class PBTeamSessionLeaveResponse : IExtensible
    {
        public PBTeamSessionLeaveResponse () {}
        
        private uint _session_id;
        private uint _ret_code;
        [XmlAttribute("session_id"), DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("ret_code")]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a PBMsgCharInfoResquest together with role_id. Only role_id, at tag 1, is in the
    /// protobuf encoding; request goes out as an XML element.
    /// </summary>
    [XmlType("PBGateCharInfoRequest"), Serializable, ProtoContract(Name="PBGateCharInfoRequest")]
    public class PBGateCharInfoRequest : IExtensible
    {
        public PBGateCharInfoRequest () {}
        
        private uint _role_id;
        private PBMsgCharInfoResquest _request;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// The nested request is serialized through its own contract as a child element; a null
        /// request writes nothing.
        /// </summary>
        [XmlElement("request", Order = 2)]
        [DefaultValue(null)]
        public PBMsgCharInfoResquest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Mirrors PBGateCharInfoRequest with a PBMsgCharInfoResponse in place of the request: role_id
    /// at tag 1, response as an XML element only.
    /// </summary>
    [XmlType("PBGateCharInfoResponse"), Serializable, ProtoContract(Name="PBGateCharInfoResponse")]
    public class PBGateCharInfoResponse : IExtensible
    {
        public PBGateCharInfoResponse () {}
        
        private uint _role_id;
        private PBMsgCharInfoResponse _response;
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        [XmlElement("response", Order = 2)]
        [DefaultValue(null)]
        public PBMsgCharInfoResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// None of the five members carries ProtoMember, so every value here reaches the wire only
    /// through XmlSerializer. The four uints are attributes, and request is the only element.
    /// </summary>
    [XmlType("PBSpanGetCharInfoRequest"), Serializable, ProtoContract(Name="PBSpanGetCharInfoRequest")]
    public class PBSpanGetCharInfoRequest : IExtensible
    {
        public PBSpanGetCharInfoRequest () {}
        
        private uint _gatewayid;
        private uint _campid;
        private uint _roleid;
        private PBMsgCharInfoResquest _request;
        private uint _router_num;
        [XmlAttribute("gatewayid"), DefaultValue(default(uint))]
        public uint gatewayid
        {
            get { return _gatewayid; }
            set { _gatewayid = value; }
        }
        [XmlAttribute("campid"), DefaultValue(default(uint))]
        public uint campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
        [XmlAttribute("roleid"), DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Order 4 is the only Order in this type because the other members are attributes, which
        /// XmlSerializer writes on the start tag without ordering.
        /// </summary>
        [XmlElement("request", Order = 4)]
        [DefaultValue(null)]
        public PBMsgCharInfoResquest request
        {
            get { return _request; }
            set { _request = value; }
        }
        [XmlAttribute("router_num"), DefaultValue(default(uint))]
        public uint router_num
        {
            get { return _router_num; }
            set { _router_num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds a list of full team snapshots; team has no ProtoMember, so the list is carried only in
    /// XML.
    /// </summary>
    [XmlType("PBTeamSync"), Serializable, ProtoContract(Name="PBTeamSync")]
    public class PBTeamSync : IExtensible
    {
        public PBTeamSync () {}
        
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add teams without a null check.
        /// Assigning null through the setter removes that guarantee.
        /// </summary>
        private List<PBTeam> _team = new List<PBTeam>();
        /// <summary>
        /// XmlElement on a list writes each team as its own sibling team element, with no wrapping
        /// element around them; an empty list writes nothing.
        /// </summary>
        [XmlElement("team", Order = 1)]
        public List<PBTeam> team
        {
            get { return _team; }
            set { _team = value; }
        }
  
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// team_id and leader_id are encoded at tags 1 and 2. The member and applicant lists are
    /// carried only in XML.
    /// </summary>
    [XmlType("PBTeam"), Serializable, ProtoContract(Name="PBTeam")]
    public class PBTeam : IExtensible
    {
        public PBTeam () {}
        
        private uint _team_id;
        private uint _leader_id;
        /// <summary>
        /// Both lists start empty and hold the same PBRoleBase type; only the property they sit in
        /// tells a member from an applicant.
        /// </summary>
        private List<PBRoleBase> _member = new List<PBRoleBase>();
        private List<PBRoleBase> _applicant = new List<PBRoleBase>();
        [ProtoMember(/*tag*/1, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"leader_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("leader_id")]
        public uint leader_id
        {
            get { return _leader_id; }
            set { _leader_id = value; }
        }
        /// <summary>
        /// Orders 3 and 4 make XmlSerializer write every member element before any applicant
        /// element. As in PBTeamSync, there is no wrapping element around either list.
        /// </summary>
        [XmlElement("member", Order = 3)]
        public List<PBRoleBase> member
        {
            get { return _member; }
            set { _member = value; }
        }
  
        /// <summary>
        /// Each applicant is written as a flat applicant element after the members; the Order
        /// values must stay distinct from the member list's so the sequence stays defined.
        /// </summary>
        [XmlElement("applicant", Order = 4)]
        public List<PBRoleBase> applicant
        {
            get { return _applicant; }
            set { _applicant = value; }
        }
  
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// func_type and func_id are encoded at tags 2 and 3; leader_id is an XML attribute only and
    /// decodes from protobuf as 0.
    /// </summary>
    [XmlType("PBServerTeamSetPurposeRequest"), Serializable, ProtoContract(Name="PBServerTeamSetPurposeRequest")]
    public class PBServerTeamSetPurposeRequest : IExtensible
    {
        public PBServerTeamSetPurposeRequest () {}
        
        private uint _leader_id;
        private uint _func_type;
        private uint _func_id;
        [XmlAttribute("leader_id"), DefaultValue(default(uint))]
        public uint leader_id
        {
            get { return _leader_id; }
            set { _leader_id = value; }
        }
        [ProtoMember(/*tag*/2, IsRequired = false, Name=@"func_type", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("func_type")]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }
        /// <summary>
        /// A func_id of 0 is the default and is omitted on the wire, so 0 cannot be told apart from
        /// an unset func_id after decoding.
        /// </summary>
        [ProtoMember(/*tag*/3, IsRequired = false, Name=@"func_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        [XmlAttribute("func_id")]
        public uint func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
