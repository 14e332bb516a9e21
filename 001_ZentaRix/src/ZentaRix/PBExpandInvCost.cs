/*
 * Pairs an unsigned slot_index with an unsigned open_slot_cost, as protobuf fields 1 and 2 and as
 * XML attributes. It forms one entry of an inventory-expansion cost table. Unlike most fields
 * here, the cost has a non-zero default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace ZentaRix
{
    [XmlType(TypeName="PBExpandInvCost"), Serializable]
    [ProtoContract(Name="PBExpandInvCost")]
    public class PBExpandInvCost : IExtensible
    {
        private uint _slot_index;
        /// <summary>
        /// Initialised to 500000 so that it agrees with its DefaultValue(500000L). A new instance
        /// starts at 500000, and a message without field 2 leaves the value at 500000 after
        /// reading.
        /// </summary>
        private uint _open_slot_cost = 500000u;
        private IExtension extensionObject;
        
        public PBExpandInvCost()
        {
        }
        
        /// <summary>
        /// Field 1 is written as a plain varint. Its default is 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="slot_index", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue(0L), XmlAttribute("slot_index")]
        public uint slot_index
        {
            get
            {
                return this._slot_index;
            }
            set
            {
                this._slot_index = value;
            }
        }
        
        /// <summary>
        /// Field 2 is a plain varint. Because IsRequired is false, protobuf-net leaves it out when
        /// the cost equals the 500000 default, so only other costs appear on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="open_slot_cost", DataFormat=DataFormat.TwosComplement), DefaultValue(500000L), XmlAttribute("open_slot_cost")]
        public uint open_slot_cost
        {
            get
            {
                return this._open_slot_cost;
            }
            set
            {
                this._open_slot_cost = value;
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
