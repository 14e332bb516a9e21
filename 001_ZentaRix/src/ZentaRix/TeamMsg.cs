/*
 * Team message contracts, covering leaving, kicking, invitations, applications and per-member
 * status updates, as plain data classes with no logic of their own. Each class keeps one private
 * backing field per property and tags it with a protobuf field number, a wire encoding and an XML
 * attribute or element name, so protobuf-net or XmlSerializer can read and write it through the
 * attributes. Requests carrying ids or an answer type are paired by name with responses that carry
 * only a signed ret_code. Four update notices nest another message object beside a role_id. Every
 * class also keeps an extension slot that carries fields this contract does not declare.
 */
#pragma warning disable CS1591, CS0612
namespace ZentaRix
{
    /// <summary>
    /// Response holding a single signed result code. The ProtoContract name, not the C# class name,
    /// is the message name the protobuf schema uses, so renaming the class leaves the wire format
    /// unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamLeaveResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamLeaveResponse")]
    public class PBMsgTeamLeaveResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays 0 unless the property is set or a decoded message contains field 1.
        /// </summary>
        private int _ret_code;
        
        /// <summary>
        /// Lazily created holder for fields found on the wire whose numbers this class does not
        /// declare, so they survive a read followed by a rewrite.
        /// </summary>
        private
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// ZigZag maps signed values to small unsigned varints: -1 becomes 1 and 3 becomes 6, one
        /// byte each, whereas plain two's-complement would spend ten bytes on any negative int.
        /// Because DefaultValue is 0, a ret_code of 0 is not written at all, and a reader that
        /// finds no field 1 leaves it at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        /// <summary>
        /// Explicit interface implementation that hands the ref field to protobuf-net. With
        /// createIfMissing false it can return null when no unknown fields were seen; with true it
        /// allocates the holder on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice carrying one signed code, laid out on the wire exactly like the ret_code responses.
    /// Only the field name differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamLeaveOppositeTipNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamLeaveOppositeTipNotice")]
    public class PBMsgTeamLeaveOppositeTipNotice : global::ProtoBuf.IExtensible
    {
        private int _notice_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Field 1 uses ZigZag, so negative codes stay short on the wire. A value of 0 is omitted,
        /// and reading an empty message yields 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("notice_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int notice_code
        {
          get{ return _notice_code;}
          set{ _notice_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request naming one member by a 64-bit id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamKickRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamKickRequest")]
    public class PBMsgTeamKickRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Full 64-bit id; 0 is both the unset state and the value that is never written.
        /// </summary>
        private ulong _kicked_full_id;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("kicked_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"kicked_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong kicked_full_id
        {
          get{ return _kicked_full_id;}
          set{ _kicked_full_id = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result message for the kick request, with the same single ZigZag int at field 1 as the other
    /// responses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamKickResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamKickResponse")]
    public class PBMsgTeamKickResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The order of attributes on a member does not matter. The tag number 1 is what identifies
        /// the field on the wire, so it must not change while peers use it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying the invitee's 64-bit id as its only field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalRequest")]
    public class PBMsgTeamProposalRequest : global::ProtoBuf.IExtensible
    {
        private ulong _invatee_full_id;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The misspelled invatee name is part of both the XML attribute and the protobuf field
        /// name. Correcting it would rename the field in XML output, while the protobuf wire bytes
        /// stay the same because only tag 1 is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("invatee_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invatee_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invatee_full_id
        {
          get{ return _invatee_full_id;}
          set{ _invatee_full_id = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Outcome of the invitation request, encoded as a ZigZag int at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalResponse")]
    public class PBMsgTeamProposalResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice carrying both ids and the invitee's name, at field numbers 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalExamineNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalExamineNotice")]
    public class PBMsgTeamProposalExamineNotice : global::ProtoBuf.IExtensible
    {
        private ulong _invater_full_id;
        private ulong _invatee_full_id;
        /// <summary>
        /// Null until assigned or read. The name travels as raw bytes, and this class applies no
        /// text encoding to them.
        /// </summary>
        private byte[] _invatee_name;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("invater_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invater_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invater_full_id
        {
          get{ return _invater_full_id;}
          set{ _invater_full_id = value;}
        }

        [global::System.Xml.Serialization.XmlAttribute("invatee_full_id")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invatee_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invatee_full_id
        {
          get{ return _invatee_full_id;}
          set{ _invatee_full_id = value;}
        }

        /// <summary>
        /// A null name is not written. A present but empty name is a different wire state from an
        /// absent one, and consumers can see the two as null versus a zero-length array. The array
        /// is stored and returned by reference, so later changes to the caller's array show through
        /// this property.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("invatee_name")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"invatee_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] invatee_name
        {
          get{ return _invatee_name;}
          set{ _invatee_name = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Answer to the examine notice. It echoes both ids and adds an answer_type at field 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalExamineAnswerRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalExamineAnswerRequest")]
    public class PBMsgTeamProposalExamineAnswerRequest : global::ProtoBuf.IExtensible
    {
        private ulong _invater_full_id;
        private ulong _invatee_full_id;
        /// <summary>
        /// The initializer must match the DefaultValue below. Serialization skips a value equal to
        /// DefaultValue, and deserialization of a missing field leaves the initializer in place. A
        /// sent Agree therefore arrives as Agree only because both name the same member.
        /// </summary>
        private PBTeamAnswerType _answer_type = PBTeamAnswerType.enPBTeamAnswerType_Agree;

        private
        global::ProtoBuf.IExtension extensionObject;
        
        [global::System.Xml.Serialization.XmlAttribute("invater_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"invater_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invater_full_id
        {
          get{ return _invater_full_id;}
          set{ _invater_full_id = value;}
        }
        
        [global::System.Xml.Serialization.XmlAttribute("invatee_full_id")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"invatee_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invatee_full_id
        {
          get{ return _invatee_full_id;}
          set{ _invatee_full_id = value;}
        }

        /// <summary>
        /// TwosComplement on an enum writes its underlying integer as a varint. Because Agree is
        /// the default, it is the one answer that is never written: a message with both ids at 0
        /// and answer Agree serializes to zero bytes.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("answer_type")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"answer_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        public PBTeamAnswerType answer_type
        {
          get{ return _answer_type;}
          set{ _answer_type = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result of the examine answer, with the same ZigZag ret_code layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalExamineAnswerResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalExamineAnswerResponse")]
    public class PBMsgTeamProposalExamineAnswerResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice to the invitee carrying the inviter's id, the inviter's name as bytes, and a 32-bit
    /// team id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalNotice")]
    public class PBMsgTeamProposalNotice : global::ProtoBuf.IExtensible
    {
        private ulong _invater_full_id;
        private byte[] _invater_name;
        /// <summary>
        /// The unsigned 32-bit team id is encoded as a varint. For example, 300 needs two bytes
        /// (0xAC 0x02), while values up to 127 need one.
        /// </summary>
        private uint _team_id;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("invater_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"invater_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong invater_full_id
        {
          get{ return _invater_full_id;}
          set{ _invater_full_id = value;}
        }

        /// <summary>
        /// Same raw-byte handling as invatee_name above: null is omitted and the array is kept by
        /// reference.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("invater_name")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"invater_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] invater_name
        {
          get{ return _invater_name;}
          set{ _invater_name = value;}
        }

        [global::System.Xml.Serialization.XmlAttribute("team_id")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
          get{ return _team_id;}
          set{ _team_id = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The invitee's reply, keyed by team_id instead of by member ids. It uses the same Agree
    /// default scheme as the examine answer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalAnswerRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalAnswerRequest")]
    public class PBMsgTeamProposalAnswerRequest : global::ProtoBuf.IExtensible
    {
        private uint _team_id;
        /// <summary>
        /// As with the other answer fields, this initializer and the DefaultValue on answer_type
        /// have to change together.
        /// </summary>
        private PBTeamAnswerType _answer_type = PBTeamAnswerType.enPBTeamAnswerType_Agree;

        private
        global::ProtoBuf.IExtension extensionObject;
        
        [global::System.Xml.Serialization.XmlAttribute("team_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
          get{ return _team_id;}
          set{ _team_id = value;}
        }

        /// <summary>
        /// An omitted field 2 decodes as Agree, so a peer that never sets answer_type sends
        /// agreement.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("answer_type")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"answer_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        public PBTeamAnswerType answer_type
        {
          get{ return _answer_type;}
          set{ _answer_type = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result of the invitation answer as a ZigZag int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamProposalAnswerResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamProposalAnswerResponse")]
    public class PBMsgTeamProposalAnswerResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with a member id and a boolean at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamApplyRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamApplyRequest")]
    public class PBMsgTeamApplyRequest : global::ProtoBuf.IExtensible
    {
        private ulong _member_full_id;
        /// <summary>
        /// False unless set; false is the default, so it is not written.
        /// </summary>
        private bool _is_force;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("member_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"member_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong member_full_id
        {
          get{ return _member_full_id;}
          set{ _member_full_id = value;}
        }

        /// <summary>
        /// A bool with DataFormat.Default is written as a one-byte varint, so true costs two bytes
        /// including the tag. A message with member_full_id 0 and is_force false is empty on the
        /// wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("is_force")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_force", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_force
        {
          get{ return _is_force;}
          set{ _is_force = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result of the apply request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamApplyResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamApplyResponse")]
    public class PBMsgTeamApplyResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Answer to an application, identifying the applicant by 64-bit id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamApplyAnswerRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamApplyAnswerRequest")]
    public class PBMsgTeamApplyAnswerRequest : global::ProtoBuf.IExtensible
    {
        private ulong _applyer_full_id;
        /// <summary>
        /// Defaults to Agree, matching the DefaultValue attribute, so an omitted field decodes as
        /// agreement.
        /// </summary>
        private PBTeamAnswerType _answer_type = PBTeamAnswerType.enPBTeamAnswerType_Agree;

        private
        global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The applyer_full_id spelling is the wire and XML name; tag 1 is the varint-encoded
        /// ulong.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("applyer_full_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"applyer_full_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong applyer_full_id
        {
          get{ return _applyer_full_id;}
          set{ _applyer_full_id = value;}
        }

        [global::System.Xml.Serialization.XmlAttribute("answer_type")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"answer_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PBTeamAnswerType.enPBTeamAnswerType_Agree)]
        public PBTeamAnswerType answer_type
        {
          get{ return _answer_type;}
          set{ _answer_type = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result of the apply answer, with the same single ZigZag field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamApplyAnswerResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamApplyAnswerResponse")]
    public class PBMsgTeamApplyAnswerResponse : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("ret_code")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ret_code
        {
          get{ return _ret_code;}
          set{ _ret_code = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a role id with a nested base-data message, at fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamBaseDataUpdateNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamBaseDataUpdateNotice")]
    public class PBMsgTeamBaseDataUpdateNotice : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        /// <summary>
        /// Null until set; a null value is not written, so readers receive null when the sender
        /// left it unset.
        /// </summary>
        private PBMsgTeamBaseData _base_data;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
          get{ return _role_id;}
          set{ _role_id = value;}
        }

        /// <summary>
        /// Nested messages use XmlElement because XmlSerializer cannot put a complex type in an
        /// attribute. In protobuf the nested object is written as a length-prefixed sub-message
        /// under tag 2.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("base_data", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"base_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBMsgTeamBaseData base_data
        {
          get{ return _base_data;}
          set{ _base_data = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a role id with a nested HP/MP snapshot message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamSyncHPMPUpdateNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamSyncHPMPUpdateNotice")]
    public class PBMsgTeamSyncHPMPUpdateNotice : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private PBMsgTeamSyncHPMP _hpmp_data;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
          get{ return _role_id;}
          set{ _role_id = value;}
        }

        /// <summary>
        /// A null snapshot is not written, and a reader then keeps null, so consumers must check
        /// for it before use.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("hpmp_data", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hpmp_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBMsgTeamSyncHPMP hpmp_data
        {
          get{ return _hpmp_data;}
          set{ _hpmp_data = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a role id with a nested position message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamSyncPosUpdateNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamSyncPosUpdateNotice")]
    public class PBMsgTeamSyncPosUpdateNotice : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private PBMsgTeamSyncPos _pos_data;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
          get{ return _role_id;}
          set{ _role_id = value;}
        }

        /// <summary>
        /// Same nested-message rule: tag 2, written only when not null, and left null on read if it
        /// is absent.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("pos_data", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBMsgTeamSyncPos pos_data
        {
          get{ return _pos_data;}
          set{ _pos_data = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a role id with a nested buff-info message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamSyncBuffInfoUpdateNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamSyncBuffInfoUpdateNotice")]
    public class PBMsgTeamSyncBuffInfoUpdateNotice : global::ProtoBuf.IExtensible
    {
        private uint _role_id;
        private PBMsgTeamBuffInfo _buffInfo;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("role_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
          get{ return _role_id;}
          set{ _role_id = value;}
        }

        /// <summary>
        /// Unlike the other fields this name is camelCase, and XML output and the protobuf schema
        /// use it exactly as written.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("buffInfo", Order = 2)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PBMsgTeamBuffInfo buffInfo
        {
          get{ return _buffInfo;}
          set{ _buffInfo = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notice carrying a team-membership flag and two 32-bit ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgTeamFlagUpdateNotice")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBMsgTeamFlagUpdateNotice")]
    public class PBMsgTeamFlagUpdateNotice : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// False is the default, so false is not written. A message with the flag false and both
        /// ids 0 serializes to zero bytes, and an empty payload decodes back to exactly those
        /// values.
        /// </summary>
        private bool _is_in_team;
        private uint _leader_id;
        private uint _my_id;
        
        private
        global::ProtoBuf.IExtension extensionObject;

        [global::System.Xml.Serialization.XmlAttribute("is_in_team")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_in_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_in_team
        {
          get{ return _is_in_team;}
          set{ _is_in_team = value;}
        }

        /// <summary>
        /// A leader_id of 0 is indistinguishable on the wire from an unset field, because 0 equals
        /// the DefaultValue and is omitted.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("leader_id")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint leader_id
        {
          get{ return _leader_id;}
          set{ _leader_id = value;}
        }

        /// <summary>
        /// Field 3 is a varint of the unsigned id, with the same 0-means-absent rule as leader_id.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("my_id")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"my_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint my_id
        {
          get{ return _my_id;}
          set{ _my_id = value;}
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612
