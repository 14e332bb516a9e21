/*
 * Carries the reply to a consign-up request: a ZigZag result code, the character id, a 64-bit item
 * id, a signed cost and a list of strings. The list is created with the object. There is no
 * behaviour beyond storing what callers or serializers put in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, ProtoBuf.ProtoContract(Name="PBConsignUpResponse"), XmlType(TypeName="PBConsignUpResponse")]
    public class PBConsignUpResponse : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ulong _char_id;
        private ulong _item_id;
        private int _cost;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Non-null on construction so callers can add to or enumerate my_list straight away.
        /// </summary>
        private List<string> _my_list = new List<string>();

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// ZigZag encoding: a ret_code of -3 is written as 5, which takes one byte.
        /// </summary>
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

        [XmlAttribute("item_id"), DefaultValue((float) 0f)]
        public ulong item_id
        {
            get => _item_id;
            set => _item_id = value;
        }

        [XmlAttribute("cost"), DefaultValue(0)]
        public int cost
        {
            get => _cost;
            set => _cost = value;
        }

        /// <summary>
        /// Each entry becomes its own my_list XML element at order 5. An empty list writes none.
        /// </summary>
        [XmlElement("my_list", Order=5)]
        public List<string> my_list
        {
            get => _my_list;
            set => _my_list = value;
        }
    }
}
