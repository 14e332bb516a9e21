/*
 * Describes a role entering a dungeon, with the dungeon id, a leader flag and a camp index.
 * role_id is protobuf field 1, and all four properties are XML attributes. Unknown protobuf fields
 * are kept in the extension object rather than dropped.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBSpanPveEnterDungeon"), ProtoContract(Name="PBSpanPveEnterDungeon")]
    public class PBSpanPveEnterDungeon : IExtensible
    {
        private uint _role_id;
        private ulong _dungeon_id;
        private bool _is_leader;
        private int _camp_index;
        private IExtension extensionObject;
        
        /// <summary>
        /// Protobuf-net creates the extension store only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 is a uint varint. A missing value deserializes as 0.
        /// </summary>
        [DefaultValue((long) 0), XmlAttribute("role_id"), ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement)]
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
        /// Written to XML as the attribute dungeon_id, holding a 64-bit id.
        /// </summary>
        [DefaultValue((float) 0), XmlAttribute("dungeon_id")]
        public ulong dungeon_id
        {
            get
            {
                return this._dungeon_id;
            }
            set
            {
                this._dungeon_id = value;
            }
        }
        
        /// <summary>
        /// The default is false, so XmlSerializer leaves the attribute out for a non-leader, and a
        /// reader then sees false.
        /// </summary>
        [DefaultValue(false), XmlAttribute("is_leader")]
        public bool is_leader
        {
            get
            {
                return this._is_leader;
            }
            set
            {
                this._is_leader = value;
            }
        }
        
        /// <summary>
        /// A signed index. With the int 0 default, XmlSerializer omits it when it is 0, so index 0
        /// and an absent attribute read back the same.
        /// </summary>
        [DefaultValue((int) 0), XmlAttribute("camp_index")]
        public int camp_index
        {
            get
            {
                return this._camp_index;
            }
            set
            {
                this._camp_index = value;
            }
        }
    }
}
