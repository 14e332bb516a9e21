/*
 * Request naming a leader, a team and a member by three unsigned ids in fields 1 to 3.
 * PBMsgTransportProposalAnswerResponse carries the same three names with the same types and
 * encoding, but not all at the same field numbers.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name = @"PBMsgTransportProposalAnswerRequest")]
    [XmlType(TypeName = "PBMsgTransportProposalAnswerRequest")]
    public class PBMsgTransportProposalAnswerRequest : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTransportProposalAnswerRequest() { }

        private uint _leaderid = default(uint);
        /// <summary>
        /// Field numbers, not property names, identify values on the wire. leaderid is field 1 here
        /// but field 4 in the response, so matching the two messages by number would mix up ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "leaderid")]
        public uint leaderid
        {
            get { return _leaderid; }
            set { _leaderid = value; }
        }

        private uint _team_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "team_id")]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }

        /// <summary>
        /// An id of 0 equals the default and is not written. A receiver therefore cannot tell a
        /// memberid of 0 from an absent one.
        /// </summary>
        private uint _memberid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "memberid")]
        public uint memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
