/*
 * Response message holding a single signed result code in field 1. An extension slot keeps any
 * fields that this class does not declare.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgSetTeamPurposeResponse")]
    [XmlType(TypeName="PBMsgSetTeamPurposeResponse")]
    public class PBMsgSetTeamPurposeResponse : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgSetTeamPurposeResponse() {}
		
        private int _ret_code = default(int);
        /// <summary>
        /// A ret_code of 0 equals the declared default, so it is left off the wire. The receiver
        /// then reads 0 from the field initializer.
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
