/*
 * Describes the cinema config XML as classes for XmlSerializer, where each attribute maps a field
 * to an XML attribute or to repeated child elements with no wrapper. The tree runs from CCinemaCfg
 * through cutscene groups and cutscenes down to their text, dialogue and title entries, and each
 * dialogue holds its content lines. The two group lookups scan the loaded list and return the
 * first match or null. GetDialogeContent walks one dialogue with an index that the caller keeps.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Common;
using System.Collections.Generic;
/// <summary>
/// client/asset/config/cinema_config.xml结构
/// 该文件定义电影演出配置
/// </summary>

namespace FenteDex
{
    /// <summary>
    /// 对话内容
    /// </summary>
    public class CContentData
    {
        /// <summary>
        /// (1,表示随机切换播放) 兼容旧版为(-1,表示随机切换播放)
        /// </summary>
        [XmlAttribute("type")]
        public int m_Type;
        /// <summary>
        /// 表示显示在左边还是右边
        /// </summary>
        [XmlAttribute("npc_flag")] 
        public byte m_NpcFlag;              
        /// <summary>
        /// NPC名称
        /// </summary>
        [XmlAttribute("npc_name")] 
        public string m_NpcName;
        /// <summary>
        /// 立绘
        /// </summary>
        [XmlAttribute("npc_sheet_id")]
        public string m_NpcSheetName;
        /// <summary>
        /// 文字
        /// </summary>
        [XmlAttribute("text")] 
        public string m_Text;
        /// <summary>
        /// 音频
        /// </summary>
        [XmlAttribute("audio")]
        public string m_Audio;
    };

    /// <summary>
    /// 对话数据
    /// </summary>
    public class CDialogeCfg
    {
        [XmlAttribute("id")] 
        public int m_ID;
        /// <summary>
        /// Each &lt;content&gt; child of a &lt;dialoge&gt; element becomes one entry, in document
        /// order. GetDialogeContent reads the entries by position.
        /// </summary>
        [XmlElement(ElementName = "content")] 
        public List<CContentData> m_ContentDataList;

        /// <summary>
        /// 对话是否到结尾，到结尾返回NULL,通过索引获取故事内容的下一个ID，索引起始值为 0
        /// </summary>	
        public CContentData GetDialogeContent(ref uint index)
        {
            // A null list is treated like a dialogue that has already ended.
            if (m_ContentDataList == null)
            {
                return null;
            }

            // Past the end, null is returned and index is left unchanged, so repeated calls keep
            // returning null.
            if (index >= m_ContentDataList.Count)
            {
                return null;
            }

            CContentData cContent = m_ContentDataList[(int)index];
            ++index;
            return cContent;
        }
    };

    public class CTextData
    {
        /// <summary>
        /// 播放结束对话id
        /// </summary>
        [XmlAttribute("id")] 
        public int m_ID;
        /// <summary>
        /// 字体大小, 未填为默认字体
        /// </summary>
        [XmlAttribute("size")] 
        public int m_Size;
        /// <summary>
        /// 显示类型, 进入，进入并消失3秒。默认0， 表示进入， 否则3秒后消失
        /// </summary>
        [XmlAttribute("show_type")] 
        public int m_ShowType;
        /// <summary>
        /// 文字位置X
        /// </summary>
        [XmlAttribute("posX")] 
        public int m_PosX;
        /// <summary>
        /// 文字位置Y
        /// </summary>
        [XmlAttribute("posY")] 
        public int m_PosY;
        /// <summary>
        /// 显示文字
        /// </summary>
        [XmlAttribute("content")] 
        public string m_Text;
    };

    /// <summary>
    /// NPC称谓
    /// </summary>
    public class CTitleData
    {
        /// <summary>
        /// 播放结束对话id
        /// </summary>
        [XmlAttribute("id")] 
        public int m_ID;
        /// <summary>
        /// 称谓类型
        /// </summary>
        [XmlAttribute("type")] 
        public int m_Type;
        /// <summary>
        /// 实体名称
        /// </summary>
        [XmlAttribute("entity_name")] 
        public string m_EntityName;
        /// <summary>
        /// 称谓
        /// </summary>
        [XmlAttribute("entity_title")] 
        public string m_EntityTitle;
    };

    /// <summary>
    /// 演出效果
    /// </summary>
    public class CCutsceneCfg
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")] 
        public int m_ID;
        /// <summary>
        /// 演出相关参数 
        /// </summary>
        [XmlAttribute("param1")] 
        public int m_Param1;
        /// <summary>
        /// 当前演出特效是否要检测任务，等任务完成后开始走本条特效
        /// </summary>
        [XmlAttribute("pre_task")] 
        public int m_PreTaskID;
        /// <summary>
        /// 播放完毕之后发送关闭事件，如果用户没有点掉的话，引导的用户点击地图会不动
        /// </summary>
        [XmlAttribute("trigger_event")] 
        public bool m_TriggerEvent;
        /// <summary>
        /// 演出特效, 作为电影播放文件后缀名： 相对目录： client\asset\cutscenes 格式： *.ccs
        /// </summary>
        [XmlAttribute("cutscene_path")]
        public string m_CutscenePath;
        /// <summary>
        /// 演出文字数据
        /// </summary>
        [XmlElement(ElementName = "text")]
        public List<CTextData> m_TextDataList;
        /// <summary>
        /// 电影脚本演出用的文字信息, 对应ccs文件
        /// </summary>
        [XmlElement(ElementName = "dialoge")]
        public List<CDialogeCfg> m_DialogeDataList;
        /// <summary>
        /// NPC称谓
        /// </summary>
        [XmlElement(ElementName = "title")] 
        public List<CTitleData> m_TitleDataList;
        /// <summary>
        /// 播放一次即可，再进入场景不再播放，有些故事情节只显示一次
        /// </summary>
        [XmlAttribute("trigger_once")] 
        public bool m_TriggerOnce;
        /// <summary>
        /// 背景音乐
        /// </summary>
        [XmlAttribute("music")] 
        public string m_Music;
        /// <summary>
        /// 加载电影文件之前提前加载对应的PreloadFileList.txt中的文件
        /// </summary>
        [XmlAttribute("preload")] 
        public int m_PreloadID;
        /// <summary>
        /// 电影优先级，按照大小，依次播放优先级高的电影
        /// </summary>
        [XmlAttribute("weight")]
        public int m_Weight;

        /// <summary>
        /// XmlSerializer creates each object with this constructor and then sets only the
        /// attributes present. A cutscene without preload, cutscene_path, trigger_once, music or
        /// weight keeps -1, empty, true, empty and 2 respectively. trigger_event and param1 fall
        /// back to false and 0.
        /// </summary>
        public CCutsceneCfg()
        {
            m_PreloadID = -1;
            m_CutscenePath = string.Empty;
            m_TriggerOnce = true;
            m_Music = string.Empty;
            m_Weight = 2;
        }
    };

    /// <summary>
    /// Its &lt;cutscene&gt; children fill m_CutsceneCfgList in document order, and that order
    /// decides which entry both lookups find first.
    /// </summary>
    public class CCutsceneGroupCfg
    {
        [XmlAttribute("type")] 
        public int m_Type;
        [XmlElement(ElementName = "cutscene")] 
        public List<CCutsceneCfg> m_CutsceneCfgList;

        /// <summary>
        /// 按ID值获得演出配置信息
        /// </summary>
        public CCutsceneCfg GetCutsceneCfg(int id)
        {
            if (m_CutsceneCfgList == null)
            {
                return null;
            }
            // Null entries and other IDs are skipped. With duplicate IDs, the earliest in the XML
            // always wins; for example, of two cutscenes with id 5, the first is returned.
            for (int i = 0; i < m_CutsceneCfgList.Count; ++i)
            {
                if (m_CutsceneCfgList[i]==null||m_CutsceneCfgList[i].m_ID != id)
                {
                    continue;
                }
                return m_CutsceneCfgList[i];
            }
            return null;
        }

        /// <summary>
        /// 地图ID,获得当前地图可能存在的演出信息， 由于电影需要播放， 避免出现多个故事情节，所以只按地图添加演出特效
        /// </summary>
        public CCutsceneCfg GetMapCutsceneCfg(int mapID)
        {
            if (m_CutsceneCfgList == null)
            {
                return null;
            }
            for (int i = 0; i < m_CutsceneCfgList.Count; ++i)
            {
                // Compares param1 with the map ID, so for this lookup param1 holds a map ID.
                // Weight plays no part here: the first cutscene in list order for that map is
                // returned even if a later one has a higher weight.
                if (m_CutsceneCfgList[i]==null||m_CutsceneCfgList[i].m_Param1 != mapID)
                {
                    continue;
                }
                return m_CutsceneCfgList[i];
            }
            return null;
        }
    };

    /// <summary>
    /// The document's root element must be &lt;cinema_config&gt;, or XmlSerializer refuses to
    /// deserialize it.
    /// </summary>
    [XmlRoot("cinema_config")]
    public class CCinemaCfg
    {
        /// <summary>
        /// Each &lt;cutscene_group&gt; directly under the root becomes one group.
        /// </summary>
        [XmlElement(ElementName = "cutscene_group")] 
        public List<CCutsceneGroupCfg> m_CutsceneGroupCfgList;
    }
}
