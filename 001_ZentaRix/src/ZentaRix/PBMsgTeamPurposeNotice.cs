/*
 * Notice carrying two signed integers, func_type and func_id, and a bool no_purpose in fields 1 to
 * 3. The first two match PBMsgSetTeamPurposeRequest in field number, type and encoding, so the
 * same values decode the same way in both messages.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBMsgTeamPurposeNotice")]
    [XmlType(TypeName="PBMsgTeamPurposeNotice")]
    public class PBMsgTeamPurposeNotice : IExtensible
    {
        private IExtension extensionObject;
        public PBMsgTeamPurposeNotice() {}
		
        private int _func_type = default(int);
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

        /// <summary>
        /// A bool is written as varint 0 or 1. False equals the default and is omitted, so only a
        /// true no_purpose reaches the wire, and a missing field 3 reads as false.
        /// </summary>
        private bool _no_purpose = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"no_purpose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [XmlAttribute(AttributeName = "no_purpose")]
        public bool no_purpose
        {
            get { return _no_purpose; }
            set { _no_purpose = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
