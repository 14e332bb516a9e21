/*
 * Notice describing a team member's follow state: signed values in fields 1 to 3 and 5 to 7, and a
 * nested leader map-info record in field 4. The int fields all use ZigZag with a default of 0, so
 * only non-zero values reach the wire. protobuf-net writes fields in member-number order, so the
 * position of declarations in the class does not change the output.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamMemberFollowInfoNotice")]
    [XmlType(TypeName="PBMsgTeamMemberFollowInfoNotice")]
    public class PBMsgTeamMemberFollowInfoNotice : IExtensible
    {
        public PBMsgTeamMemberFollowInfoNotice() {}

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "type")]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _list_index = default(int);
        /// <summary>
        /// list_index is signed, and under ZigZag a value of -1 costs one byte. A plain varint of
        /// -1 would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"list_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "list_index")]
        public int list_index
        {
            get { return _list_index; }
            set { _list_index = value; }
        }
    
        private int _is_following = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_following", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_following")]
        public int is_following
        {
            get { return _is_following; }
            set { _is_following = value; }
        }
    
        /// <summary>
        /// Null by default and not written while null, so a notice without field 4 leaves
        /// leader_info null and readers must check it. It is an XML element rather than an
        /// attribute because it is an object.
        /// </summary>
        private PBTeamLeaderMapInfo _leader_info = default(PBTeamLeaderMapInfo);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(PBTeamLeaderMapInfo))]
        [XmlElement(ElementName = "leader_info", Order = 4)]
        public PBTeamLeaderMapInfo leader_info
        {
            get { return _leader_info; }
            set { _leader_info = value; }
        }
    
        private int _is_mount = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_mount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_mount")]
        public int is_mount
        {
            get { return _is_mount; }
            set { _is_mount = value; }
        }

        /// <summary>
        /// Each of the three values in fields 5 to 7 is its own int. Any of them can be absent and
        /// reads as 0 when missing.
        /// </summary>
        private int _is_autofight = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_autofight", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_autofight")]
        public int is_autofight
        {
            get { return _is_autofight; }
            set { _is_autofight = value; }
        }

        private int _is_autofollow = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_autofollow", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_autofollow")]
        public int is_autofollow
        {
            get { return _is_autofollow; }
            set { _is_autofollow = value; }
        }

        /// <summary>
        /// Declared after the fields, which changes nothing: protobuf-net reaches it only through
        /// GetExtensionObject below.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
