/*
 * Declares one protobuf-net and XmlSerializer contract holding a list of PBWinGuildInfo entries,
 * which XML writes as repeated guild_info child elements.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ZentaRix
{

    [Serializable]
    [ProtoContract(Name = @"PBMsgRaceTwoWinGuildNotice")]
    [System.Xml.Serialization.XmlType(TypeName = "PBMsgRaceTwoWinGuildNotice")]
    public class PBMsgRaceTwoWinGuildNotice : IExtensible
    {
        public PBMsgRaceTwoWinGuildNotice() { }

        /// <summary>
        /// Created empty so callers can add entries without a null check; only the XML attribute is
        /// attached to its property.
        /// </summary>
        private List<PBWinGuildInfo> _guild_info = new List<PBWinGuildInfo>();

        [System.Xml.Serialization.XmlElement("guild_info", Order = 1)]
        public List<PBWinGuildInfo> guild_info
        {
            get { return _guild_info; }
            set { _guild_info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
