/*
 * Pairs an unsigned pro_id with an unsigned add_mod, as protobuf fields 1 and 2 and as XML
 * attributes. It forms one entry of a property-id list, and the values are stored without checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [XmlType(TypeName="PBProId"), Serializable]
    [ProtoContract(Name="PBProId")]
    public class PBProId : IExtensible
    {
        /// <summary>
        /// Both uint fields start at 0, the value their DefaultValue attributes name.
        /// </summary>
        private uint _pro_id;
        private uint _add_mod;
        private IExtension extensionObject;
        
        public PBProId()
        {
        }
        
        /// <summary>
        /// Field 1 is written as a plain varint, using one byte for values up to 127 and at most
        /// five for a uint.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="pro_id", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue(0L), XmlAttribute("pro_id")]
        public uint pro_id
        {
            get
            {
                return this._pro_id;
            }
            set
            {
                this._pro_id = value;
            }
        }
        
        /// <summary>
        /// Field 2 is also a plain varint. The attribute order on this line has no effect on
        /// encoding.
        /// </summary>
        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="add_mod", DataFormat=DataFormat.TwosComplement), XmlAttribute("add_mod")]
        public uint add_mod
        {
            get
            {
                return this._add_mod;
            }
            set
            {
                this._add_mod = value;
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
