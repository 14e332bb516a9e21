/*
 * Declares a protobuf-net request message, also XML-serializable, whose only field is a uint
 * activity id at field 1, plus an extension store for undeclared fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, ProtoContract(Name = @"PBJuBaoPenState_Request"), XmlType(TypeName = "PBJuBaoPenState_Request")]
    public class PBJuBaoPenState_Request : IExtensible
    {
    	public PBJuBaoPenState_Request() {}
        
        private uint _activity_id = default(uint);
        /// <summary>
        /// FixedSize encodes the id as fixed32, four bytes regardless of size; a value of 0 matches
        /// the default and is not written.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = "activity_id", DataFormat = DataFormat.FixedSize)]
        [XmlAttribute("activity_id")]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
