/*
 * Answers a watching request with a return code, echoed ids and destination details: gateway,
 * camp, position, time and dungeon sheet. ret_code, role_id, match_id and battle_id carry protobuf
 * field numbers 1 to 4. Every property also maps to XML: the position becomes a child element and
 * the rest become attributes. The position is a nested object reference that starts as null, so
 * code reading dest_position must allow for it being absent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgEGSSpanImbattleWatchingResponse"), ProtoContract(Name="PBMsgEGSSpanImbattleWatchingResponse")]
    public class PBMsgEGSSpanImbattleWatchingResponse : IExtensible
    {
        private int _ret_code;
        private uint _role_id;
        private ulong _match_id;
        private ulong _battle_id;
        private uint _dest_gateway_id;
        private uint _dest_camp_id;
        private PBPosition _dest_position;
        private uint _dest_time;
        private uint _dungeon_sheet;
        private IExtension extensionObject;
        
        /// <summary>
        /// Lazily creates protobuf-net's store for unrecognised fields on request, so they survive
        /// a read-then-write cycle.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// ZigZag keeps negative result codes short: -2 encodes as 3 and 2 as 4. In XML, the int 0
        /// default means a zero code is not written and reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="ret_code", DataFormat=DataFormat.ZigZag), XmlAttribute("ret_code"), DefaultValue((int) 0)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }
        
        /// <summary>
        /// Field 2 echoes a role id as a uint varint.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("role_id"), ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
        public uint role_id
        {
            get
            {
                return this._role_id;
            }
            set
            {
                this._role_id = value;
            }
        }
        
        /// <summary>
        /// Field 3, a 64-bit match id. It is written as an unsigned varint of up to ten bytes.
        /// </summary>
        [XmlAttribute("match_id"), DefaultValue((float) 0), ProtoMember(3, IsRequired=false, Name="match_id", DataFormat=DataFormat.TwosComplement)]
        public ulong match_id
        {
            get
            {
                return this._match_id;
            }
            set
            {
                this._match_id = value;
            }
        }
        
        /// <summary>
        /// Field 4, the battle id, encoded the same way as match_id.
        /// </summary>
        [XmlAttribute("battle_id"), DefaultValue((float) 0), ProtoMember(4, IsRequired=false, Name="battle_id", DataFormat=DataFormat.TwosComplement)]
        public ulong battle_id
        {
            get
            {
                return this._battle_id;
            }
            set
            {
                this._battle_id = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes this as the attribute dest_gateway_id.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("dest_gateway_id")]
        public uint dest_gateway_id
        {
            get
            {
                return this._dest_gateway_id;
            }
            set
            {
                this._dest_gateway_id = value;
            }
        }
        
        /// <summary>
        /// Written to XML as the attribute dest_camp_id, holding a uint.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("dest_camp_id")]
        public uint dest_camp_id
        {
            get
            {
                return this._dest_camp_id;
            }
            set
            {
                this._dest_camp_id = value;
            }
        }
        
        /// <summary>
        /// Nested object written as the child element dest_position. Order fixes its place among
        /// elements, and XmlSerializer leaves the element out while the reference is null.
        /// </summary>
        [XmlElement("dest_position", Order=7), DefaultValue((string) null)]
        public PBPosition dest_position
        {
            get
            {
                return this._dest_position;
            }
            set
            {
                this._dest_position = value;
            }
        }
        
        /// <summary>
        /// A uint written as the XML attribute dest_time. The code applies no unit or range to it.
        /// </summary>
        [XmlAttribute("dest_time"), DefaultValue((long) 0)]
        public uint dest_time
        {
            get
            {
                return this._dest_time;
            }
            set
            {
                this._dest_time = value;
            }
        }
        
        /// <summary>
        /// Uint written as the XML attribute dungeon_sheet.
        /// </summary>
        [XmlAttribute("dungeon_sheet"), DefaultValue((long) 0)]
        public uint dungeon_sheet
        {
            get
            {
                return this._dungeon_sheet;
            }
            set
            {
                this._dungeon_sheet = value;
            }
        }
    }
}
