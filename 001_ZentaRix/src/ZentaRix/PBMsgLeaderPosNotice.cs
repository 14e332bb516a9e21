/*
 * Notice message pairing an unsigned member id in field 1 with a nested PBTeamLeaderMapInfo record
 * in field 2. Both protobuf-net and XmlSerializer read and write it through the same properties.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgLeaderPosNotice")]
    [XmlType(TypeName="PBMsgLeaderPosNotice")]
    public class PBMsgLeaderPosNotice : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgLeaderPosNotice() {}
		
        private uint _member_id = default(uint);
        /// <summary>
        /// TwosComplement writes the uint as a plain varint. A member id of 0 equals the default
        /// and is omitted from the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [XmlAttribute(AttributeName = "member_id")]
        public uint member_id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }
    
        /// <summary>
        /// Starts null and is not written while null, so a receiver that gets no field 2 sees null
        /// and must check it before use. It is an XML element rather than an attribute because
        /// XmlSerializer cannot write an object as an attribute.
        /// </summary>
        private PBTeamLeaderMapInfo _lead_info = default(PBTeamLeaderMapInfo);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lead_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(PBTeamLeaderMapInfo))]
        [XmlElement(ElementName = "lead_info", Order = 2)]
        public PBTeamLeaderMapInfo lead_info
        {
            get { return _lead_info; }
            set { _lead_info = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
