using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenteDex
{
    // Parts of the guide configuration (CGuideCfg, guide_config.xml) the client reads.

    /// <summary>
    /// The guide group of the configuration; the client reads nothing of it yet.
    /// </summary>
    public class CGuideGroupCfg
    {
    }

    /// <summary>
    /// The hint for a newly opened function: the UI object it points at and the events it plays.
    /// </summary>
    public class CNewFuncGuideCfg
    {
        [XmlAttribute("id")]
        public int m_Id;
        [XmlAttribute("action_obj")]
        public string m_ActionObj = string.Empty;
        [XmlElement(ElementName = "link_event")]
        public List<CLinkEvent> m_LinkEventList;
    }

    /// <summary>
    /// One event a guide plays. Its info starts with "1:" when it plays by itself and with "0:"
    /// when it waits for the player.
    /// </summary>
    public class CLinkEvent
    {
        [XmlAttribute("info")]
        public string m_Info = string.Empty;
    }
}
