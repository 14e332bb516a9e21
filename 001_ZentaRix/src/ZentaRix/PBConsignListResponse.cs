/*
 * Carries a consign list reply: a ZigZag result code, the character id, and a list of entries held
 * as plain strings. The list starts empty, so a reply with no entries still gives callers a usable
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBConsignListResponse"), ProtoBuf.ProtoContract(Name="PBConsignListResponse")]
    public class PBConsignListResponse : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ulong _char_id;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Initialised here so info_list is non-null on a new instance. A setter given null
        /// replaces it with null.
        /// </summary>
        private List<string> _info_list = new List<string>();

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=ProtoBuf.DataFormat.ZigZag), XmlAttribute("ret_code"), DefaultValue(0)]
        public int ret_code
        {
            get => _ret_code;
            set => _ret_code = value;
        }

        [DefaultValue((float) 0f), ProtoBuf.ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), XmlAttribute("char_id")]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        /// <summary>
        /// Written as one repeated info_list element per string, at element order 3. Three entries
        /// produce three sibling elements.
        /// </summary>
        [XmlElement("info_list", Order=3)]
        public List<string> info_list
        {
            get => _info_list;
            set => _info_list = value;
        }
    }
}
