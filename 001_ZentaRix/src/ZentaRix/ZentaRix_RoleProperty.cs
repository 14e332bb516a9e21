/*
 * Holds role data as string key/value pairs. PBGMRoleDetail owns an ordered list of PBGMRolePair
 * entries, and each entry is written as XML key and value attributes. Both classes are
 * protobuf-net contracts, each with its own extension slot.
 */
namespace ZentaRix{

    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBGMRolePair")]
    [System.Xml.Serialization.XmlType(TypeName = "PBGMRolePair")]
    public partial class PBGMRolePair : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Both strings start empty, matching DefaultValue(""), so an unset key or value is omitted
        /// from the XML and reads back as empty rather than null.
        /// </summary>
        private string _key = string.Empty;
        private string _value = string.Empty;

        public PBGMRolePair(){}


        /// <summary>
        /// Creates extensionObject lazily, and only when createIfMissing is true. Each pair
        /// instance keeps its own slot.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        [System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("key")]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        [System.ComponentModel.DefaultValue("")]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

    }


    [System.Serializable, ProtoBuf.ProtoContract(Name=@"PBGMRoleDetail")]
    [System.Xml.Serialization.XmlType(TypeName = "PBGMRoleDetail")]
    public partial class PBGMRoleDetail : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Starts as an empty list and checks nothing, so two pairs with the same key are both kept
        /// in the order they were added.
        /// </summary>
        private System.Collections.Generic.List<PBGMRolePair> _role_pair = new System.Collections.Generic.List<PBGMRolePair>();

        public PBGMRoleDetail(){}


        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }



        /// <summary>
        /// Each pair becomes its own role_pair element with no wrapper element around the list. An
        /// empty list writes no role_pair element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("role_pair", Order = 1)]
        public System.Collections.Generic.List<PBGMRolePair> role_pair
        {
            get { return _role_pair; }
            set { _role_pair = value; }
        }
    }

}
