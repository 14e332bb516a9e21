/*
 * Carries the reply to a consign-down request: a ZigZag-encoded result code, the character id, an
 * item string and a list of strings. The item and the list start out empty rather than null.
 * Callers can read them without null checks unless a setter has been given null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBConsignDownResponse"), Serializable, XmlType(TypeName="PBConsignDownResponse")]
    public class PBConsignDownResponse : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ulong _char_id;
        private ProtoBuf.IExtension extensionObject;
        private string _pb_item = string.Empty;
        /// <summary>
        /// Created at construction so my_list is usable at once. A deserializer can add to this
        /// instance, or the setter can replace it.
        /// </summary>
        private List<string> _my_list = new List<string>();

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=ProtoBuf.DataFormat.ZigZag), XmlAttribute("ret_code"), DefaultValue(0)]
        public int ret_code
        {
            get => _ret_code;
            set => _ret_code = value;
        }

        [XmlAttribute("char_id"), ProtoBuf.ProtoMember(2, IsRequired=false, Name="char_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue((float) 0f)]
        public ulong char_id
        {
            get => _char_id;
            set => _char_id = value;
        }

        [XmlAttribute("pb_item"), DefaultValue("")]
        public string pb_item
        {
            get => _pb_item;
            set => _pb_item = value;
        }

        /// <summary>
        /// Each string in the list becomes its own my_list element in XML, placed at position 4
        /// among the ordered elements. An empty list writes no elements.
        /// </summary>
        [XmlElement("my_list", Order=4)]
        public List<string> my_list
        {
            get => _my_list;
            set => _my_list = value;
        }
    }
}
