/*
 * Response message with one signed result code in field 1, plus the extension store for undeclared
 * fields.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamMemberAutoFollowResponse")]
    [XmlType(TypeName="PBMsgTeamMemberAutoFollowResponse")]
    public class PBMsgTeamMemberAutoFollowResponse : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTeamMemberAutoFollowResponse() {}
		
        private int _ret_code = default(int);
        /// <summary>
        /// ZigZag keeps negative codes small: -1 is sent as 1 and -2 as 3. A code of 0 is the
        /// default and is left out, so an all-zero response has an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
