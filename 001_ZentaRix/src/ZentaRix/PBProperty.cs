/*
 * Defines one property record of seven ints that serializes through protobuf-net and
 * XmlSerializer. funcMode, funcType, value and quality (tags 1 to 4) go on the wire as plain
 * varints, while prop_class, min_value and max_value (tags 5 to 7) use ZigZag encoding. Every
 * member is optional with a default of 0, so zero values are left out of protobuf output. In XML,
 * each member is written as an attribute rather than an element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [System.Serializable, XmlType(TypeName="PBProperty"), ProtoContract(Name="PBProperty")]
    public class PBProperty : IExtensible
    {
		private int _funcMode;
		private int _funcType;

        private int _value;
        private int _quality;
        private int _prop_class;
        private int _min_value;
        private int _max_value;
        /// <summary>
        /// Holds protobuf fields that this contract does not declare; it is created lazily through
        /// GetExtensionObject when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// ZigZag maps signed numbers to small unsigned ones, for example -1 becomes 1 and 1
        /// becomes 2, so a negative bound takes one byte instead of ten.
        /// </summary>
        [XmlAttribute("min_value"), ProtoMember(6, IsRequired=false, Name="min_value", DataFormat=DataFormat.ZigZag), DefaultValue(0)]
        public int min_value
        {
            get
            {
                return this._min_value;
            }
            set
            {
                this._min_value = value;
            }
        }
        [ProtoMember(7, IsRequired=false, Name="max_value", DataFormat=DataFormat.ZigZag), DefaultValue(0), XmlAttribute("max_value")]
        public int max_value
        {
            get
            {
                return this._max_value;
            }
            set
            {
                this._max_value = value;
            }
        }
        /// <summary>
        /// TwosComplement writes a negative int as a ten-byte varint, so this format is cheapest
        /// when the value is zero or positive.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="funcMode", DataFormat=DataFormat.TwosComplement), XmlAttribute("funcMode")]
        public int funcMode
        {
            get
            {
                return this._funcMode;
            }
            set
            {
                this._funcMode = value;
            }
        }

        [DefaultValue(0), XmlAttribute("funcType"), ProtoMember(2, IsRequired=false, Name="funcType", DataFormat=DataFormat.TwosComplement)]
        public int funcType
        {
            get
            {
                return this._funcType;
            }
            set
            {
                this._funcType = value;
            }
        }

        [XmlAttribute("value"), DefaultValue(0), ProtoMember(3, IsRequired=false, Name="value", DataFormat=DataFormat.TwosComplement)]
        public int value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
        [XmlAttribute("quality"), ProtoMember(4, IsRequired=false, Name="quality", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int quality
        {
            get
            {
                return this._quality;
            }
            set
            {
                this._quality = value;
            }
        }
        /// <summary>
        /// Tag 5 uses ZigZag like the bounds at tags 6 and 7, not the plain varints used by tags 1
        /// to 4, so negative classes stay compact.
        /// </summary>
        [XmlAttribute("prop_class"), DefaultValue(0), ProtoMember(5, IsRequired=false, Name="prop_class", DataFormat=DataFormat.ZigZag)]
        public int prop_class
        {
            get
            {
                return this._prop_class;
            }
            set
            {
                this._prop_class = value;
            }
        }
    }
}
