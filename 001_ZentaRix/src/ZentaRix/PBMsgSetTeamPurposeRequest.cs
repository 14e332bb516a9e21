/*
 * Request message carrying two signed integers, func_type and func_id, under protobuf field
 * numbers 1 and 2. The same names are used as XML attributes.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgSetTeamPurposeRequest")]
    [XmlType(TypeName="PBMsgSetTeamPurposeRequest")]
    public class PBMsgSetTeamPurposeRequest : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgSetTeamPurposeRequest() {}
		
        private int _func_type = default(int);
        /// <summary>
        /// ZigZag keeps small negative values short on the wire: -1 is written as 1 and 5 as 10,
        /// each a single byte. A value of 0 matches the default and is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "func_type")]
        public int func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private int _func_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "func_id")]
        public int func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
