/*
 * Request message with one signed integer, is_auto, in protobuf field 1.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamMemberAutoFollowRequest")]
    [XmlType(TypeName="PBMsgTeamMemberAutoFollowRequest")]
    public class PBMsgTeamMemberAutoFollowRequest : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTeamMemberAutoFollowRequest() {}
		
        private int _is_auto = default(int);
        /// <summary>
        /// An int is used here rather than a bool. A value of 0 equals the default and is omitted,
        /// so a request with is_auto 0 serializes to no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_auto", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_auto")]
        public int is_auto
        {
            get { return _is_auto; }
            set { _is_auto = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
