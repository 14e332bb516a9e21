/*
 * Report message carrying one signed integer, is_run, in protobuf field 1.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamMemberFollowSpeedReport")]
    [XmlType(TypeName="PBMsgTeamMemberFollowSpeedReport")]
    public class PBMsgTeamMemberFollowSpeedReport : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTeamMemberFollowSpeedReport() {}
		
        private int _is_run = default(int);
        /// <summary>
        /// Only non-zero values are written: is_run 0 matches the default and yields an empty body.
        /// A value of 1 is sent as tag byte 8 followed by ZigZag value 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_run", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "is_run")]
        public int is_run
        {
            get { return _is_run; }
            set { _is_run = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
