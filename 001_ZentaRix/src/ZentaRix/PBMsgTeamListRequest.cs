/*
 * Request for a team list, filtered by a purpose enum plus two unsigned values, func_type and
 * func_id, in protobuf fields 1 to 3.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamListRequest")]
    [XmlType(TypeName="PBMsgTeamListRequest")]
    public class PBMsgTeamListRequest : IExtensible
    {
        public PBMsgTeamListRequest() {}

        /// <summary>
        /// Starts at a named enum member rather than zero, and the DefaultValue matches it. A
        /// request for PBTeamPurposeType_Guaji therefore sends no field 1, and the receiver gets
        /// that member back from its own initializer.
        /// </summary>
        private PBTeamPurposeType _purpose_type = PBTeamPurposeType.PBTeamPurposeType_Guaji;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"purpose_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(PBTeamPurposeType.PBTeamPurposeType_Guaji)]
        [XmlAttribute(AttributeName = "purpose_type")]
        public PBTeamPurposeType purpose_type
        {
            get { return _purpose_type; }
            set { _purpose_type = value; }
        }

        private uint _func_type = default(uint);
        /// <summary>
        /// Here func_type and func_id are uint with plain varints, while PBMsgTeamListResponse
        /// declares the same names as int with ZigZag. A value of 3 is sent as byte 3 here but as 6
        /// under ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "func_type")]
        public uint func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }
    
        private uint _func_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "func_id")]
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
