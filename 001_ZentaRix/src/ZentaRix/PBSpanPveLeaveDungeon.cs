/*
 * Describes a role leaving a dungeon, with the dungeon id and a camp index. role_id is protobuf
 * field 1, and all three properties are XML attributes. Unrecognised protobuf fields are kept in
 * the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBSpanPveLeaveDungeon"), ProtoContract(Name="PBSpanPveLeaveDungeon")]
    public class PBSpanPveLeaveDungeon : IExtensible
    {
        private uint _role_id;
        private ulong _dungeon_id;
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
        /// Field 1 is a uint varint. A missing role id deserializes as 0.
        /// </summary>
        [DefaultValue((long) 0), ProtoMember(1, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), XmlAttribute("role_id")]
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
        /// The 64-bit dungeon id, written as the XML attribute dungeon_id.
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
        /// A signed index. Because of the int 0 default, index 0 is not written to XML and reads
        /// back as 0.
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
