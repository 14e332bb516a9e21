/*
 * Holds red packet configuration as a small tree: one base config object plus three lists, one of
 * reward display entries and two of time entries. None of its properties carries a ProtoMember
 * tag, so protobuf-net writes none of them. They travel only through XmlSerializer, where each
 * list item becomes a repeated child element with no wrapper.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBConfigRedPacket")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBConfigRedPacket")]
    public class PBConfigRedPacket : IExtensible
    {
        /// <summary>
        /// Starts null, and while it stays null no base_config element is written to XML.
        /// </summary>
        private PBRedPacketBaseConfig _base_config = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("base_config", Order = 1)]
        public PBRedPacketBaseConfig base_config
        {
            get { return _base_config; }
            set { _base_config = value; }
        }
        private List<PBRedPacketRewardShowInfo> _show_reward_info = new List<PBRedPacketRewardShowInfo>();
        [System.Xml.Serialization.XmlElementAttribute("show_reward_info", Order = 2)]
        public List<PBRedPacketRewardShowInfo> show_reward_info
        {
            get { return _show_reward_info; }
            set { _show_reward_info = value; }
        }
        /// <summary>
        /// shake_time and panel_show_time share one entry type, so in XML only the element name
        /// tells their entries apart.
        /// </summary>
        private List<PBRedPacketTimeInfo> _shake_time = new List<PBRedPacketTimeInfo>();
        [System.Xml.Serialization.XmlElementAttribute("shake_time", Order = 3)]
        public List<PBRedPacketTimeInfo> shake_time
        {
            get { return _shake_time; }
            set { _shake_time = value; }
        }
        private List<PBRedPacketTimeInfo> _panel_show_time = new List<PBRedPacketTimeInfo>();
        [System.Xml.Serialization.XmlElementAttribute("panel_show_time", Order = 4)]
        public List<PBRedPacketTimeInfo> panel_show_time
        {
            get { return _panel_show_time; }
            set { _panel_show_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
