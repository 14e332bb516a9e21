/*
 * Stores one guild's battle score as a message that protobuf-net reads and writes by field number
 * and XmlSerializer writes as XML attributes. Both properties carry a field number and an
 * attribute name, so either serializer can handle the whole message.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBGateGuildIMBattleReward"), ProtoContract(Name="PBGateGuildIMBattleReward")]
    public class PBGateGuildIMBattleReward : IExtensible
    {
        private ulong _guild_id;
        private int _btl_score;
        private IExtension extensionObject;
        
        /// <summary>
        /// Protobuf-net keeps fields it does not recognise in this store. The store is created on
        /// first use only when createIfMissing is true, so a message without unknown fields never
        /// allocates one.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 is a plain varint. An id up to 127 fits in one byte, while the largest ulong
        /// values need ten bytes.
        /// </summary>
        [DefaultValue((float) 0), XmlAttribute("guild_id"), ProtoMember(1, IsRequired=false, Name="guild_id", DataFormat=DataFormat.TwosComplement)]
        public ulong guild_id
        {
            get
            {
                return this._guild_id;
            }
            set
            {
                this._guild_id = value;
            }
        }
        
        /// <summary>
        /// ZigZag encoding keeps small negative scores short: -1 is written as 1, 1 as 2 and -3 as
        /// 5. If the field is absent, a reader sees 0.
        /// </summary>
        [XmlAttribute("btl_score"), ProtoMember(2, IsRequired=false, Name="btl_score", DataFormat=DataFormat.ZigZag), DefaultValue((int) 0)]
        public int btl_score
        {
            get
            {
                return this._btl_score;
            }
            set
            {
                this._btl_score = value;
            }
        }
    }
}
