/*
 * Maps an XML document rooted at guide_config onto objects for XmlSerializer. The root holds one
 * element per group, each group holds a list of entries read from repeated child elements, and
 * each entry's settings come from XML attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


namespace FenteDex
{
    #region 新功能提示

    public class CNewFuncGuideGroupCfg
    {
        /// <summary>
        /// Because XmlElement is on a list, each new_func_guide child becomes one list entry, with
        /// no wrapper element around them.
        /// </summary>
        [XmlElement(ElementName = "new_func_guide")]
        public List<CNewFuncGuideCfg> m_NewFuncGuideCfgList;
    }

    #endregion

    #region Npc指引

    public class CNpcGuideCfg
    {
        [XmlAttribute("id")]
        public int m_Id;
        [XmlAttribute("content")]
        public string m_Content = string.Empty;
        [XmlAttribute("audio")]
        public string m_Audio = string.Empty;
        [XmlAttribute("link_event")]
        public string m_LinkEvent = string.Empty;
    }

    public class CNpcGuideGroupCfg
    {
        [XmlElement(ElementName = "npc_guide")]
        public List<CNpcGuideCfg> m_NpcGuideCfgList;
    }

    #endregion

    #region 引导事件配置

    public class CGuideEventCfg
    {
        [XmlAttribute("id")]
        public int m_ID;
        [XmlAttribute("type")]
        public string m_Type = string.Empty;
        [XmlAttribute("key")]
        public string m_Key = string.Empty;
        /// <summary>
        /// Stays 1 when fb_allow is absent, while m_ID stays 0.
        /// </summary>
        [XmlAttribute("fb_allow")]
        public int m_FBAllow = 1;
        [XmlAttribute("link_event")]
        public string m_LinkEvent = string.Empty;
    }

    public class CGuideEventGroupCfg
    {
        [XmlElement(ElementName = "guide_event")]
        public List<CGuideEventCfg> m_GuideEventCfgList;
    }
    #endregion

    [XmlRootAttribute("guide_config")]
    public class CGuideCfg
    {
        [XmlElement(ElementName = "guide_group")]
        public CGuideGroupCfg m_GuideGroupCfg;
        [XmlElement(ElementName = "new_func_guide_group")]
        public CNewFuncGuideGroupCfg m_FuncGuideGroupCfg;
        [XmlElement(ElementName = "npc_guide_group")]
        public CNpcGuideGroupCfg m_NpcGuideGroupCfg;
        [XmlElement(ElementName = "guide_event_group")]
        public CGuideEventGroupCfg m_GuideEventGroupCfg;
    }

}
