/*
 * Defines the team message contracts. Messages named Require carry a role_id, the two build
 * responses return a uint ret_code, and every message named Sync carries a team_id at tag 1 and an
 * isnot_notice flag, plus the changed data. PBTeamBuildRequire, PBTeamSystemBuild,
 * PBTeamSystemBuildResponse and PBTeamBuildResponse all share a session_id field.
 * PBTeamSystemBuild and its response add a team_id, and PBTeamSystemBuild also holds a list of
 * member ids. Each class keeps its own protobuf-net extension slot, and scalar fields start at the
 * value their DefaultValue attribute names, so omitted members read back as 0 or false.
 */
namespace ZentaRix{

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamBuildRequire")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamBuildRequire")]
    public partial class PBTeamBuildRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamBuildRequire pairs a session_id with a role_id. session_id also appears in
        /// PBTeamSystemBuild and both build responses, so one number can be carried through all
        /// four messages.
        /// </summary>
        private uint _session_id = default(uint);
        private uint _role_id = default(uint);

        public PBTeamBuildRequire() { }

        ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates extensionObject through Extensible.GetExtensionObject only when createIfMissing
        /// is true. Each message instance keeps its own slot.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("session_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// Tag 2 as a standard varint, so a role id of 300 takes two value bytes. A role_id of 0 is
        /// left out.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamSystemBuild")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamSystemBuild")]
    public partial class PBTeamSystemBuild : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamSystemBuild carries a session_id, a team_id and the ids of the members.
        /// </summary>
        private uint _session_id = default(uint);
        private uint _team_id = default(uint);
        /// <summary>
        /// Created empty, so member_id stays non-null unless it is set to null. The list keeps ids
        /// in the order added and does not drop duplicates.
        /// </summary>
        private System.Collections.Generic.List<uint> _member_id = new System.Collections.Generic.List<uint>();

        public PBTeamSystemBuild() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("session_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// team_id is tag 2 here but tag 3 in PBTeamSystemBuildResponse and tag 1 in the Sync
        /// messages, so the same value sits under a different tag in each message.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// XmlSerializer writes each id as its own member_id element with no wrapper, so three
        /// members give three sibling elements at Order 3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("member_id", Order = 3)]
        public System.Collections.Generic.List<uint> member_id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }

    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamSystemBuildResponse")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamSystemBuildResponse")]
    public partial class PBTeamSystemBuildResponse : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamSystemBuildResponse shares session_id and team_id with PBTeamSystemBuild and adds
        /// a uint ret_code. All three start at 0.
        /// </summary>
        private uint _session_id = default(uint);
        private uint _ret_code = default(uint);
        private uint _team_id = default(uint);

        public PBTeamSystemBuildResponse() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("session_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// Because ret_code is a uint, it cannot hold a negative code, unlike
        /// PBBianJingTPResponse's int ret_code. A ret_code of 0 equals the default and is not
        /// written.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "ret_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// Tag 3. A response whose ret_code and team_id are both 0 writes neither tag.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamBuildResponse")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamBuildResponse")]
    public partial class PBTeamBuildResponse : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamBuildResponse carries a session_id and a uint ret_code, without the team_id that
        /// PBTeamSystemBuildResponse adds.
        /// </summary>
        private uint _session_id = default(uint);
        private uint _ret_code = default(uint);

        public PBTeamBuildResponse() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("session_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        /// <summary>
        /// Tag 2 with wire type varint, so a ret_code of 1 encodes as the key byte 0x10 ((2
        /// &lt;&lt; 3) | 0) followed by 0x01.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "ret_code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("ret_code")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamBuildSync")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamBuildSync")]
    public partial class PBTeamBuildSync : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamBuildSync holds a team id, the leader as a PBRoleBase, and the isnot_notice flag.
        /// </summary>
        private uint _team_id = default(uint);
        /// <summary>
        /// Starts null, matching DefaultValue(null), so no leader element is written until one is
        /// set.
        /// </summary>
        private PBRoleBase _leader = null;
        private bool _isnot_notice = default(bool);

        public PBTeamBuildSync() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 1 and varint-encoded. Every Sync message here puts team_id at tag 1.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// Order 2 makes leader the only child element. XmlSerializer writes team_id and
        /// isnot_notice as attributes on the opening tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("leader", Order = 2)]
        [System.ComponentModel.DefaultValue(null)]
        public PBRoleBase leader
        {
            get { return _leader; }
            set { _leader = value; }
        }

        /// <summary>
        /// Defaults to false with DefaultValue(false), so XmlSerializer writes the isnot_notice
        /// attribute only when it is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isnot_notice")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isnot_notice
        {
            get { return _isnot_notice; }
            set { _isnot_notice = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamDismissRequire")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamDismissRequire")]
    public partial class PBTeamDismissRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamDismissRequire carries only a role_id under tag 1. As with the cancel message, a
        /// role_id of 0 and no extension data serialize to an empty message.
        /// </summary>
        private uint _role_id = default(uint);

        public PBTeamDismissRequire() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamDismissSync")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamDismissSync")]
    public partial class PBTeamDismissSync : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamDismissSync names the team by team_id and carries isnot_notice. The flag starts
        /// false and is left out of the XML while it stays false.
        /// </summary>
        private uint _team_id = default(uint);
        private bool _isnot_notice = default(bool);

        public PBTeamDismissSync() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        [System.Xml.Serialization.XmlAttribute("isnot_notice")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isnot_notice
        {
            get { return _isnot_notice; }
            set { _isnot_notice = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamChangeLeaderRequire")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamChangeLeaderRequire")]
    public partial class PBTeamChangeLeaderRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamChangeLeaderRequire holds role_id under tag 1 plus new_leader_id. Both start at 0
        /// to match their DefaultValue attributes.
        /// </summary>
        private uint _role_id = default(uint);
        private uint _new_leader_id = default(uint);

        public PBTeamChangeLeaderRequire() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Written as an XML attribute and omitted when 0, the same as new_leader_id in
        /// PBTeamChangeLeaderSync.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("new_leader_id")]
        public uint new_leader_id
        {
            get { return _new_leader_id; }
            set { _new_leader_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamChangeLeaderSync")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamChangeLeaderSync")]
    public partial class PBTeamChangeLeaderSync : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamChangeLeaderSync carries team_id, new_leader_id and isnot_notice. Unlike the
        /// require message, it has no role_id.
        /// </summary>
        private uint _team_id = default(uint);
        private uint _new_leader_id = default(uint);
        private bool _isnot_notice = default(bool);

        public PBTeamChangeLeaderSync() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [System.Xml.Serialization.XmlAttribute("new_leader_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint new_leader_id
        {
            get { return _new_leader_id; }
            set { _new_leader_id = value; }
        }
        [System.Xml.Serialization.XmlAttribute("isnot_notice")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isnot_notice
        {
            get { return _isnot_notice; }
            set { _isnot_notice = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamLeaveRequire")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamLeaveRequire")]
    public partial class PBTeamLeaveRequire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamLeaveRequire has the same shape as PBTeamDismissRequire: a single role_id at tag
        /// 1, omitted when 0.
        /// </summary>
        private uint _role_id = default(uint);

        public PBTeamLeaveRequire() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamAddMemberSync")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamAddMemberSync")]
    public partial class PBTeamAddMemberSync : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamAddMemberSync sends the whole PBRoleBase of the added member, while
        /// PBTeamRemoveMemberSync names the removed member only by role_id.
        /// </summary>
        private uint _team_id = default(uint);
        /// <summary>
        /// Starts null, matching DefaultValue(null), so XmlSerializer writes no role element until
        /// one is assigned.
        /// </summary>
        private PBRoleBase _role = null;
        private bool _isnot_notice = default(bool);

        public PBTeamAddMemberSync() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("team_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// Order 2 makes role the only child element, after the team_id and isnot_notice
        /// attributes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("role", Order = 2)]
        [System.ComponentModel.DefaultValue(null)]
        public PBRoleBase role
        {
            get { return _role; }
            set { _role = value; }
        }

        [System.Xml.Serialization.XmlAttribute("isnot_notice")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isnot_notice
        {
            get { return _isnot_notice; }
            set { _isnot_notice = value; }
        }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBTeamRemoveMemberSync")]
    [System.Xml.Serialization.XmlType(TypeName="PBTeamRemoveMemberSync")]
    public partial class PBTeamRemoveMemberSync : ProtoBuf.IExtensible
    {
        /// <summary>
        /// PBTeamRemoveMemberSync holds team_id at tag 1, role_id at tag 2 and isnot_notice. For a
        /// removal of role 5 from team 0, team_id is skipped as the default and role_id is written
        /// as 0x10 0x05.
        /// </summary>
        private uint _team_id = default(uint);
        private uint _role_id = default(uint);
        private bool _isnot_notice = default(bool);

        public PBTeamRemoveMemberSync() { }

        ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [System.Xml.Serialization.XmlAttribute("team_id")]
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "team_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlAttribute("role_id")]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Written as an XML attribute only when true, as in the other Sync messages.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("isnot_notice")]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isnot_notice
        {
            get { return _isnot_notice; }
            set { _isnot_notice = value; }
        }
    }

}
