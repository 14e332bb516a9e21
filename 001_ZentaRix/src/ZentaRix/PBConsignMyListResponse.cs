/*
 * Carries the reply to a request for one's own consign entries. It has the same shape as the
 * general list reply: a ZigZag result code, the character id, and a string list. The field
 * numbers, names and XML order match that reply, so the two can be read with the same handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBConsignMyListResponse"), ProtoBuf.ProtoContract(Name="PBConsignMyListResponse")]
    public class PBConsignMyListResponse : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ulong _char_id;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Starts empty so info_list is non-null unless a caller assigns null.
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

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((float) 0f), XmlAttribute("char_id")]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        /// <summary>
        /// One info_list XML element per list entry, at order 3 among elements.
        /// </summary>
        [XmlElement("info_list", Order=3)]
        public List<string> info_list
        {
            get => _info_list;
            set => _info_list = value;
        }
    }
}
