/*
 * Response returning a signed result code with team id, member id, leader id, functype, sheetid,
 * matchid, matchtype and isinmatch as nine optional protobuf fields. ret_code is ZigZag-encoded,
 * the seven unsigned values are plain varints, and isinmatch is a bool. Each DefaultValue matches
 * its initializer, so zero and false are never written and come back from the initializers on
 * read.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTransportProposalAnswerResponse")]
    [XmlType(TypeName="PBMsgTransportProposalAnswerResponse")]
    public class PBMsgTransportProposalAnswerResponse : IExtensible
    {
        /// <summary>
        /// Stores wire fields that match no member here, for example numbers above 9, so they
        /// survive re-serialization.
        /// </summary>
        private IExtension extensionObject;
        public PBMsgTransportProposalAnswerResponse() { }

        private int _ret_code = default(int);
        /// <summary>
        /// Negative codes stay short: -3 is sent as 5 in one byte, whereas a plain varint of -3
        /// would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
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

        private uint _memberid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"memberid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "memberid")]
        public uint memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }

        /// <summary>
        /// leaderid is field 4 here but field 1 in PBMsgTransportProposalAnswerRequest. Only
        /// team_id and memberid share field numbers across the two messages.
        /// </summary>
        private uint _leaderid = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leaderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "leaderid")]
        public uint leaderid
        {
            get { return _leaderid; }
            set { _leaderid = value; }
        }

        /// <summary>
        /// functype through matchtype are plain uint varints: a value up to 127 takes one byte, and
        /// 128 takes two.
        /// </summary>
        private uint _functype = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"functype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "functype")]
        public uint functype
        {
            get { return _functype; }
            set { _functype = value; }
        }

        private uint _sheetid = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sheetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "sheetid")]
        public uint sheetid
        {
            get { return _sheetid; }
            set { _sheetid = value; }
        }

        private uint _matchid = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"matchid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "matchid")]
        public uint matchid
        {
            get { return _matchid; }
            set { _matchid = value; }
        }

        private uint _matchtype = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"matchtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "matchtype")]
        public uint matchtype
        {
            get { return _matchtype; }
            set { _matchtype = value; }
        }

        /// <summary>
        /// Written as varint 1 only when true. False is the default and is omitted, so a missing
        /// field 9 reads as false.
        /// </summary>
        private bool _isinmatch = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isinmatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [XmlAttribute(AttributeName = "isinmatch")]
        public bool isinmatch
        {
            get { return _isinmatch; }
            set { _isinmatch = value; }
        }

        /// <summary>
        /// protobuf-net calls this explicit member to read or create the extension store. The
        /// shared helper allocates the store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
