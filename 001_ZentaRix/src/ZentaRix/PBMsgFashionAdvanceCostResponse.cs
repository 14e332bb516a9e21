/*
 * Holds four int values: three costs and a return code. Each value is an optional protobuf-net
 * field, numbered 1 to 4, and also an XmlSerializer attribute of the same name. Binary
 * serialization is supported too. The extension object keeps unrecognized protobuf fields so they
 * survive a read-and-write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable]
    [XmlType(TypeName="PBMsgFashionAdvanceCostResponse")]
    [ProtoContract(Name="PBMsgFashionAdvanceCostResponse")]
    public class PBMsgFashionAdvanceCostResponse : IExtensible
    {
        private int _fa_cost;
        private int _lagacy_ubyb_cost;
        private int _lagacy_ubm_cost;
        private int _ret_code;

        /// <summary>
        /// With DefaultValue(0), protobuf-net and XmlSerializer skip writing a zero. A value of 0
        /// and an absent field therefore both read back as 0.
        /// </summary>
        [XmlAttribute("fa_cost")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired=false, Name="fa_cost", DataFormat=DataFormat.TwosComplement)]
        public int fa_cost
        {
            get { return this._fa_cost; }
            set { this._fa_cost = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, as on every field here. A value from 0 to 127
        /// takes one byte, but any negative value, such as -1, takes ten bytes on the wire.
        /// </summary>
        [XmlAttribute("lagacy_ubyb_cost")]
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="lagacy_ubyb_cost", DataFormat=DataFormat.TwosComplement)]
        public int lagacy_ubyb_cost
        {
            get { return this._lagacy_ubyb_cost; }
            set { this._lagacy_ubyb_cost = value; }
        }

        [XmlAttribute("lagacy_ubm_cost")]
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="lagacy_ubm_cost", DataFormat=DataFormat.TwosComplement)]
        public int lagacy_ubm_cost
        {
            get { return this._lagacy_ubm_cost; }
            set { this._lagacy_ubm_cost = value; }
        }

        /// <summary>
        /// The same default rule applies, so a response whose ret_code is 0 carries no field 4.
        /// </summary>
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="ret_code", DataFormat=DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return this._ret_code; }
            set { this._ret_code = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Callers and protobuf-net share the one lazily created extension store through this
        /// interface method.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
