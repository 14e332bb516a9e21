/*
 * Sends a mount slot id and a ride_or_rest switch as two ZigZag-encoded ints; no response type is
 * defined in the same file.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMountRideOrRestRequest")]
    [ProtoContract(Name = "PBMsgMountRideOrRestRequest")]
    [Serializable]
    public class PBMsgMountRideOrRestRequest : IExtensible
    {
        private int _mount_slotid;
        [XmlAttribute("mount_slotid")]
        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = "mount_slotid", DataFormat = DataFormat.ZigZag)]
        public int mount_slotid
        {
            get{ return this._mount_slotid;}
            set{ this._mount_slotid = value;}
        }
        /// <summary>
        /// Zero is the default and is read back when the field is absent, so a zero value cannot be
        /// told apart from an unset one.
        /// </summary>
        private int _ride_or_rest;
        [XmlAttribute("ride_or_rest")]
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = "ride_or_rest", DataFormat = DataFormat.ZigZag)]
        public int ride_or_rest
        {
            get{ return this._ride_or_rest;}
            set{ this._ride_or_rest = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
