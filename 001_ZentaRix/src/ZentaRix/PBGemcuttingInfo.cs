/*
 * Holds one gem's cutting state as a protobuf-net and XmlSerializer data contract: a signed type
 * code, an unsigned level, experience and buff addition, and a list of buff entries. Tags 1 to 4
 * map the scalar properties in protobuf, while the buff list carries only an XML element mapping.
 * Protobuf fields with tags this class does not map are kept in the extension store reached
 * through IExtensible.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoContract(Name="PBGemcuttingInfo"), Serializable, XmlType(TypeName="PBGemcuttingInfo")]
    public class PBGemcuttingInfo : IExtensible
    {
        private int _gem_type;
        private uint _gemcutting_level;
        private uint _gemcutting_exp;
        private uint _buff_addition;
        private List<PBGemcuttingBuffInfo> _buff_info;
        private IExtension extensionObject;

        public PBGemcuttingInfo()
        {
            this._buff_info = new List<PBGemcuttingBuffInfo>();
        }

        /// <summary>
        /// protobuf-net calls this to find where unrecognised fields are kept.
        /// Extensible.GetExtensionObject creates that store in extensionObject only when
        /// createIfMissing is true, so it stays null until such data arrives.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The tag number, here 3, identifies the field on the wire, not the declaration order, so
        /// tags must stay unchanged for stored or sent data to keep decoding.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"gemcutting_exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L), XmlAttribute("gemcutting_exp")]
        public uint gemcutting_exp
        {
            get
            {
                return this._gemcutting_exp;
            }
            set
            {
                this._gemcutting_exp = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name=@"gemcutting_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L), XmlAttribute("gemcutting_level")]
        public uint gemcutting_level
        {
            get
            {
                return this._gemcutting_level;
            }
            set
            {
                this._gemcutting_level = value;
            }
        }

        /// <summary>
        /// It starts as an empty list, so an entry with no buff_info elements reads back with zero
        /// items.
        /// </summary>
        [XmlElement("buff_info", Order=5)]
        public List<PBGemcuttingBuffInfo> buff_info
        {
            get
            {
                return this._buff_info;
            }
            set
            {
                this._buff_info = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name=@"buff_addition", DataFormat = DataFormat.TwosComplement)]
        [XmlAttribute("buff_addition"), DefaultValue(0L)]
        public uint buff_addition
        {
            get
            {
                return this._buff_addition;
            }
            set
            {
                this._buff_addition = value;
            }
        }

        /// <summary>
        /// gem_type is signed but uses TwosComplement, so a negative code is written as a ten-byte
        /// varint instead of the short ZigZag form; zero or positive codes take the usual few
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"gem_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0), XmlAttribute("gem_type")]
        public int gem_type
        {
            get
            {
                return this._gem_type;
            }
            set
            {
                this._gem_type = value;
            }
        }
    }
}
