using System;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using FenteDex;

/// <summary>
/// Runs the guides of the guide configuration (guide_config, language config eLCNewGuide): a
/// guide id received from the game starts the NPC guide of that id (a forced guide: the NPC guide
/// panel holds the focus until it ends), or queues the new-function hint of that id (shown one
/// after another by the new-function panel), or follows the guide event of that id. Events a hint
/// leaves for the player to act on are kept until the guide is skipped or cleared.
/// </summary>
public class CGuideManager : Singleton<CGuideManager>
{
    public const string NpcGuidePanel = "guide_npc_panel";
    public const string NewFuncGuidePanel = "guide_new_func_panel";
    /// <summary>Panel the equipment suggestion guide events are keyed to.</summary>
    public const string SuggestionPanel = "equip_suggestion_panel";

    private CGuideCfg mGuideCfg;
    private Queue<CNewFuncGuideCfg> mNewFuncGuides = new Queue<CNewFuncGuideCfg>();
    private List<CLinkEvent> mGuideEvents = new List<CLinkEvent>();
    private CNpcGuideCfg mCurNpcGuide;
    private CGuideEventCfg mCurGuideEvent;
    /// <summary>Id of the guide running now, 0 when none.</summary>
    public int mCurGuideId;
    /// <summary>Index of the next auto-played event of the current new-function hint.</summary>
    public int m_LinkIndex;

    public void Init()
    {
        Clear();
        ConfigLoaderManager.GetInstance().AddLoadLangFunction(ELangConfigID.eLCNewGuide, "guide_config", LoadGuideConfig, Free);
    }

    private void LoadGuideConfig(byte[] bytes)
    {
        if (bytes == null)
        {
            return;
        }
        CGuideCfg cfg = GenericXmlSerializer.ReadFromXmlString<CGuideCfg>(System.Text.Encoding.UTF8.GetString(bytes));
        if (cfg != null)
        {
            mGuideCfg = cfg;
        }
    }

    /// <summary>Drops the configuration.</summary>
    public void Free()
    {
        mGuideCfg = null;
    }

    /// <summary>Forgets every queued and running guide.</summary>
    public void Clear()
    {
        mNewFuncGuides.Clear();
        mGuideEvents.Clear();
        mCurNpcGuide = null;
        mCurGuideEvent = null;
        mCurGuideId = 0;
        m_LinkIndex = 0;
    }

    /// <summary>Ends the running guide and closes its panels; queued hints stay.</summary>
    public void Skip()
    {
        mGuideEvents.Clear();
        mCurNpcGuide = null;
        mCurGuideEvent = null;
        mCurGuideId = 0;
        m_LinkIndex = 0;
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.CloseWindowToRollback(NpcGuidePanel);
        }
    }

    /// <summary>
    /// Starts the guides named in the string (ids separated by ',' or ';'). Ids that name nothing
    /// in the configuration are ignored.
    /// </summary>
    public void OnReceivedGuideStr(string guideStr)
    {
        if (string.IsNullOrEmpty(guideStr) || mGuideCfg == null)
        {
            return;
        }
        string[] ids = guideStr.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < ids.Length; ++i)
        {
            int id;
            if (int.TryParse(ids[i].Trim(), out id))
            {
                StartGuide(id);
            }
        }
    }

    private void StartGuide(int id)
    {
        CNpcGuideCfg npcGuide = FindNpcGuide(id);
        if (npcGuide != null)
        {
            mCurGuideId = id;
            mCurGuideEvent = null;
            mCurNpcGuide = npcGuide;
            GameUIManager.instance.ShowWindow(NpcGuidePanel, true, npcGuide);
            return;
        }
        CNewFuncGuideCfg funcGuide = FindNewFuncGuide(id);
        if (funcGuide != null)
        {
            bool wasEmpty = mNewFuncGuides.Count == 0;
            mNewFuncGuides.Enqueue(funcGuide);
            if (wasEmpty)
            {
                ShowGuideUI();
            }
            return;
        }
        CGuideEventCfg guideEvent = FindGuideEvent(id);
        if (guideEvent != null)
        {
            mCurGuideId = id;
            mCurGuideEvent = guideEvent;
            OnLinkEvent(guideEvent.m_LinkEvent);
        }
    }

    private CNpcGuideCfg FindNpcGuide(int id)
    {
        if (mGuideCfg == null || mGuideCfg.m_NpcGuideGroupCfg == null || mGuideCfg.m_NpcGuideGroupCfg.m_NpcGuideCfgList == null)
        {
            return null;
        }
        return mGuideCfg.m_NpcGuideGroupCfg.m_NpcGuideCfgList.Find(g => g != null && g.m_Id == id);
    }

    private CNewFuncGuideCfg FindNewFuncGuide(int id)
    {
        if (mGuideCfg == null || mGuideCfg.m_FuncGuideGroupCfg == null || mGuideCfg.m_FuncGuideGroupCfg.m_NewFuncGuideCfgList == null)
        {
            return null;
        }
        return mGuideCfg.m_FuncGuideGroupCfg.m_NewFuncGuideCfgList.Find(g => g != null && g.m_Id == id);
    }

    private CGuideEventCfg FindGuideEvent(int id)
    {
        if (mGuideCfg == null || mGuideCfg.m_GuideEventGroupCfg == null || mGuideCfg.m_GuideEventGroupCfg.m_GuideEventCfgList == null)
        {
            return null;
        }
        return mGuideCfg.m_GuideEventGroupCfg.m_GuideEventCfgList.Find(g => g != null && g.m_ID == id);
    }

    /// <summary>An NPC guide or a new-function hint is running.</summary>
    public bool HasGuide()
    {
        return mCurNpcGuide != null || mNewFuncGuides.Count > 0;
    }

    /// <summary>The running guide holds the focus (NPC guides do).</summary>
    public bool IsShowForceGuide()
    {
        return mCurNpcGuide != null;
    }

    /// <summary>The current guide is a guide event keyed to the equipment suggestion panel.</summary>
    public bool IsCurSuggestionGuide()
    {
        return mCurGuideEvent != null && mCurGuideEvent.m_Key == SuggestionPanel;
    }

    public bool HasGuideEvent()
    {
        return mGuideEvents.Count > 0;
    }

    public bool HasNewFuncGuide()
    {
        return mNewFuncGuides.Count > 0;
    }

    public CNewFuncGuideCfg GetCurrentNewFuncGuide()
    {
        return mNewFuncGuides.Count > 0 ? mNewFuncGuides.Peek() : null;
    }

    public void ShowGuideUI()
    {
        if (mNewFuncGuides.Count > 0)
        {
            GameUIManager.instance.ShowWindow(NewFuncGuidePanel);
        }
    }

    /// <summary>The new-function panel closed: its hint is done.</summary>
    public void OnNewFuncGuideEnd()
    {
        if (mNewFuncGuides.Count > 0)
        {
            mNewFuncGuides.Dequeue();
        }
        m_LinkIndex = 0;
    }

    /// <summary>The NPC guide panel closed: the forced guide is over.</summary>
    public void OnNpcGuideEnd()
    {
        mCurNpcGuide = null;
        mCurGuideEvent = null;
        mCurGuideId = 0;
    }

    /// <summary>Follows a guide's link ("eventId:param...") by raising its game event.</summary>
    public void OnLinkEvent(string linkEvent)
    {
        if (!string.IsNullOrEmpty(linkEvent))
        {
            ClientCommon.OnGoEvent(linkEvent);
        }
    }

    /// <summary>Keeps the events a hint leaves for the player to act on.</summary>
    public void OnGuideEventList(List<CLinkEvent> list)
    {
        if (list != null)
        {
            mGuideEvents.AddRange(list);
        }
    }
}
