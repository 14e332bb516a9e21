/*
 * Reply carrying a signed result code, func_type and func_id, and a repeated list of PBMsgTeamInfo
 * entries in field 4. All the scalar fields are ZigZag ints that are omitted when 0.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZentaRix
{
    
    [Serializable, ProtoContract(Name=@"PBMsgTeamListResponse")]
    [XmlType(TypeName="PBMsgTeamListResponse")]
    public class PBMsgTeamListResponse : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to an empty list so team is not null on a fresh instance. protobuf-net adds
        /// decoded entries to the existing list, so deserializing into an instance that already
        /// holds entries appends rather than replaces.
        /// </summary>
        private List<PBMsgTeamInfo> _team= new List<PBMsgTeamInfo>();
        public PBMsgTeamListResponse() {}
        
		private int _ret_code = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        private int _func_type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"func_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "func_type")]
        public int func_type
        {
            get { return _func_type; }
            set { _func_type = value; }
        }

        private int _func_id= default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"func_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [XmlAttribute(AttributeName = "func_id")]
        public int func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }

        /// <summary>
        /// Repeated field with no default: each PBMsgTeamInfo is written as its own length-prefixed
        /// field 4, and an empty list writes nothing. In XML each entry becomes a sibling team
        /// element with no wrapping list element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "team", Order = 4)]
        public List<PBMsgTeamInfo> team
        {
            get { return _team; }
            set { _team = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
