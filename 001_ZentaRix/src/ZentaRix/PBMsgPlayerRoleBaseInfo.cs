/*
 * Groups two signed ints, three ulongs and one uint for protobuf-net and XML serialization,
 * numbered 1 to 6 in declaration order. Reading starts from the parameterless constructor, so any
 * field absent from the message stays zero. Writing skips zero-valued fields, and fields this
 * contract does not list are preserved in the extension object.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace ZentaRix
{
    #region PBMsgPlayerRoleBaseInfo
    [ProtoContract(Name = "PBMsgPlayerRoleBaseInfo")]
    [Serializable, XmlType(TypeName = "PBMsgPlayerRoleBaseInfo")]
    public class PBMsgPlayerRoleBaseInfo : IExtensible
    {
        public PBMsgPlayerRoleBaseInfo() { }

        private int _pf_role_id;
        /// <summary>
        /// Signed ints use TwosComplement, so a negative id costs ten bytes on the wire, while
        /// positive ids stay compact.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "pf_role_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("pf_role_id")]
        public int pf_role_id
        {
            get { return _pf_role_id; }
            set { _pf_role_id = value; }
        }
        private int _sheet_id;
        [ProtoMember(2, IsRequired = false, Name = "sheet_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        [XmlAttribute("sheet_id")]
        public int sheet_id
        {
            get { return _sheet_id; }
            set { _sheet_id = value; }
        }
        private ulong _vpa;
        /// <summary>
        /// ulong values are written as varints of up to ten bytes; a value of 0 is not written at
        /// all because it equals the default.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "vpa", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("vpa")]
        public ulong vpa
        {
            get { return _vpa; }
            set { _vpa = value; }
        }
        private ulong _vpb;
        [ProtoMember(4, IsRequired = false, Name = "vpb", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("vpb")]
        public ulong vpb
        {
            get { return _vpb; }
            set { _vpb = value; }
        }
        private ulong _vpc;
        [ProtoMember(5, IsRequired = false, Name = "vpc", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        [XmlAttribute("vpc")]
        public ulong vpc
        {
            get { return _vpc; }
            set { _vpc = value; }
        }
        private uint _entity_index;
        [ProtoMember(6, IsRequired = false, Name = "entity_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        [XmlAttribute("entity_index")]
        public uint entity_index
        {
            get { return _entity_index; }
            set { _entity_index = value; }
        }
        /// <summary>
        /// Backing store for IExtensible: Extensible.GetExtensionObject creates it only when
        /// createIfMissing is true, so it stays null until a call asks for creation.
        /// </summary>
        private IExtension extensionObject;
        //IExtensible.GetExtensionObject(bool createIfMissing)
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
