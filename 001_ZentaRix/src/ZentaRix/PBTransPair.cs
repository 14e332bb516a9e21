/*
 * Pairs two unsigned values, str_src and str_dest, both as XML attributes. It is used as one
 * mapping entry in a PBTransRule list. The values are stored as given.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBTransPair")]
    [ProtoContract(Name="PBTransPair")]
    public class PBTransPair : IExtensible
    {
        /// <summary>
        /// Both fields start at 0. Their DefaultValue is 0, so either one at 0 produces no
        /// attribute.
        /// </summary>
        private uint _str_src;
        private uint _str_dest;
        private IExtension extensionObject;
        
        public PBTransPair()
        {
        }
        
        /// <summary>
        /// Only the XML attribute mapping is declared for this property.
        /// </summary>
        [DefaultValue(0L), XmlAttribute("str_src")]
        public uint str_src
        {
            get
            {
                return this._str_src;
            }
            set
            {
                this._str_src = value;
            }
        }
        
        [DefaultValue(0L), XmlAttribute("str_dest")]
        public uint str_dest
        {
            get
            {
                return this._str_dest;
            }
            set
            {
                this._str_dest = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which lazily creates the extension object.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
