/*
 * Records one luck entry: a PBELuckType plus a current level and star count. The type maps to
 * protobuf field 1 and an XML attribute, and the two ints are XML attributes. The values are
 * stored as given, with no range checks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBLuckInfo")]
    [ProtoContract(Name="PBLuckInfo")]
    public class PBLuckInfo : IExtensible
    {
        /// <summary>
        /// Default-initialised to the enum's zero value, whichever member that is.
        /// </summary>
        private PBELuckType _type;
        private int _cur_level;
        private int _cur_star;
        private IExtension extensionObject;
        
        public PBLuckInfo()
        {
        }
        
        /// <summary>
        /// Field 1 writes the enum's integer value as a plain varint. With IsRequired false,
        /// protobuf-net omits it when it equals eLuckType_XianYuan.
        /// </summary>
        [XmlAttribute("type")]
        [DefaultValue(PBELuckType.eLuckType_XianYuan)]
        [ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
        public PBELuckType type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        
        /// <summary>
        /// cur_level and cur_star both default to 0, so either one at 0 writes no attribute.
        /// </summary>
        [DefaultValue(0)]
        [XmlAttribute("cur_level")]
        public int cur_level
        {
            get
            {
                return this._cur_level;
            }
            set
            {
                this._cur_level = value;
            }
        }
        
        [XmlAttribute("cur_star")]
        [DefaultValue(0)]
        public int cur_star
        {
            get
            {
                return this._cur_star;
            }
            set
            {
                this._cur_star = value;
            }
        }
        
        /// <summary>
        /// Delegates to protobuf-net, which creates the extension object in the shared field only
        /// when asked to.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
