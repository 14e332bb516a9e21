/*
 * Answers PBMsgMountInfoRequest with a status code, every mount as a PBMsgMount, the slot id of
 * the active mount and an optional fashion configuration. The mount list and fashioncfg are XML
 * elements ordered 2 and 4. The scalars are XML attributes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMountInfoResponse")]
    [ProtoContract(Name = "PBMsgMountInfoResponse")]
    [Serializable]
    public class PBMsgMountInfoResponse : IExtensible
    {
        /// <summary>
        /// Encoded with TwosComplement, as in the other responses, so a negative code costs ten
        /// bytes on the wire.
        /// </summary>
        private int _ret_code;
        [XmlAttribute("ret_code")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get{ return this._ret_code;}
            set{ this._ret_code = value;}
        }
        /// <summary>
        /// Never null after construction. Decoding appends one PBMsgMount for each repeated tag 2,
        /// in the order received.
        /// </summary>
        private List<PBMsgMount> _mount = new List<PBMsgMount>();
        [XmlElement("mount", Order = 2)]
        [ProtoMember(2, Name = "mount", DataFormat = DataFormat.Default)]
        public List<PBMsgMount> mount
        {
            get{ return this._mount;}
            set{ this._mount = value;}
        }
        /// <summary>
        /// Spelled activate here, but active_mount_slotid in PBMsgMountClassUpResponse. Code that
        /// maps one onto the other must use both names as written.
        /// </summary>
        private int _activate_mount_slotid;
        [XmlAttribute("activate_mount_slotid")]
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = "activate_mount_slotid", DataFormat = DataFormat.ZigZag)]
        public int activate_mount_slotid
        {
            get{ return this._activate_mount_slotid;}
            set{ this._activate_mount_slotid = value;}
        }
        /// <summary>
        /// Null when the server sends no tag 4.
        /// </summary>
        private PBFashionCfgList _fashioncfg;
        [XmlElement("fashioncfg", Order = 4)]
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = "fashioncfg", DataFormat = DataFormat.Default)]
        public PBFashionCfgList fashioncfg
        {
            get{ return this._fashioncfg;}
            set{ this._fashioncfg = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
