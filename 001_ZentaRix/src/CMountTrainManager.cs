/*
 * Keeps the client-side state for mount training of two luck types, XianYuan and MoYuan. It holds
 * an XML config listing the selectable prop names per type, the latest server record per type, and
 * a cached chosen prop name per type. Init registers Load and Clear with the config loader and
 * subscribes to level-up, which requests the records if either one is missing. Server replies
 * arrive through GetMountTrainInfo (full list), UpdateMountTrainInfo (one record after an upgrade,
 * which also shows a result message) and NoticeTrainInfoChange (new item lists), and each reply
 * raises a client event. The chosen prop is picked lazily on first read and stays cached until
 * ClearLogicData runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Assets.Scripts.Logic.Utility;
using FenteDex;
using T3Sheets;
using ZentaRix;

#region data struct

/// <summary>
/// XmlSerializer maps the client_luck_config document onto these fields, and any element missing
/// from the XML leaves its field null, which the prop-list getters check for; the color and music
/// values are kept as plain strings.
/// </summary>
[XmlRootAttribute("client_luck_config")]
public class CLuckModuleCfg
{   
    [XmlElementAttribute(ElementName = "luck_items")]
    public CLuckItemsCfg mLuckItems;
    [XmlElementAttribute(ElementName = "curse_items")]
    public CLuckItemsCfg mCurseItems;
    [XmlElementAttribute(ElementName = "up_color")]
    public string up_color;
    [XmlElementAttribute(ElementName = "normal_color")]
    public string normal_color;
    [XmlElementAttribute(ElementName = "open_music")]
    public string open_music;
    [XmlElementAttribute(ElementName = "close_music")]
    public string close_music;
    [XmlElementAttribute(ElementName = "five_update_music")]
    public string five_update_music;
}

/// <summary>
/// Each &lt;item&gt; element becomes one entry of mItemList in document order, and that order
/// matters because prop selection falls back to index 0.
/// </summary>
public class CLuckItemsCfg
{
    [XmlElementAttribute(ElementName = "item")]
    public List<string> mItemList;
}
#endregion

public class CMountTrainManager : Singleton<CMountTrainManager>
{
    /// <summary>
    /// UpdateMountTrainInfo compares this with the old record's cur_start to choose which success
    /// message to show.
    /// </summary>
    public const int C_MAX_STAR_CNT = 5;
    /// <summary>
    /// Latest server record per type; null means nothing has been received since the last clear,
    /// which MakeSureHasMountTrainInfo treats as a reason to request.
    /// </summary>
    private PBMsgMountLuck mXianYuanData = null;
    private PBMsgMountLuck mMoYuanData = null;

    private CLuckModuleCfg mLuckModuleCfg = null;

    /// <summary>
    /// Cached prop choice per type; null or empty makes the next read pick again from the config
    /// list and bag contents.
    /// </summary>
    private string m_LuckSelectProp = null;
    private string m_CurseSelectProp = null;

    /// <summary>
    /// Routes PropList and selectPropName to one type; it defaults to XianYuan and is changed only
    /// through SetSelectType.
    /// </summary>
    private PBELuckType m_CurSelectType = PBELuckType.eLuckType_XianYuan;

    public void Init()
    {
        Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eLuckModuleConfig, "client_luck_config", Load, Clear);

        //人物等级发生变化回调
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEOnLevelUp, UserLevelChange);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEOnLevelUp, UserLevelChange);
    }

    private void Load(string xmlText)
    {
        // Reset first so empty text or a parse failure leaves the config null, and every prop list
        // then returns null.
        mLuckModuleCfg = null;
        if(string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        try
        {
            mLuckModuleCfg = GenericXmlSerializer.ReadFromXmlString<CLuckModuleCfg>(xmlText);
        }
        catch (Exception e)
        {
            // Parse errors are logged as warnings and not rethrown, so loading continues with no
            // config.
            UnityEngine.Debug.LogWarning(e.ToString());
        }
    }

    private void Clear()
    {
        mLuckModuleCfg = null;
    }

    #region property

    public PBMsgMountLuck XianYuanData
    {
        get
        {
            return mXianYuanData;
        }
        set
        {
            mXianYuanData = value;
        }
    }

    public PBMsgMountLuck MoYuanData
    {
        get
        {
            return mMoYuanData;
        }
        set
        {
            mMoYuanData = value;
        }
    }

    public CLuckModuleCfg LuckModuleCfg
    {
        get
        {
            return mLuckModuleCfg;
        }
    }

    /// <summary>
    /// Returns the config's own list for the current type, or null when the config, its section or
    /// its list is missing.
    /// </summary>
    public List<string> PropList
    {
        get
        {
            if (mLuckModuleCfg == null)
            {
                return null;
            }
            if (m_CurSelectType == PBELuckType.eLuckType_XianYuan)
            {
                if(mLuckModuleCfg.mLuckItems != null)
                {
                    return mLuckModuleCfg.mLuckItems.mItemList;
                }
                return null;
            }
            else
            {
                if (mLuckModuleCfg.mCurseItems != null)
                {
                    return mLuckModuleCfg.mCurseItems.mItemList;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The getter goes through the lazy selectors; the setter writes only the current type's cache,
    /// and setting null or empty makes the next read pick again.
    /// </summary>
    public string selectPropName
    {
        get
        {
            return m_CurSelectType == PBELuckType.eLuckType_XianYuan ?
                    LuckSelectProp : CurseSelectProp;
        }
        set
        {
            if (m_CurSelectType == PBELuckType.eLuckType_XianYuan)
            {
                m_LuckSelectProp = value;
            }
            else
            {
                m_CurseSelectProp = value;
            }
        }
    }

    private List<string> LuckPropList
    {
        get
        {
            if (mLuckModuleCfg == null ||
                mLuckModuleCfg.mLuckItems == null)
            {
                return null;
            }
            return mLuckModuleCfg.mLuckItems.mItemList;
        }
    }

    private List<string> CursePropList
    {
        get
        {
            if (mLuckModuleCfg == null ||
                mLuckModuleCfg.mCurseItems == null)
            {
                return null;
            }
            return mLuckModuleCfg.mCurseItems.mItemList;
        }
    }

    /// <summary>
    /// Picks the first configured prop the bag holds at least one of, else the first entry.
    /// Example: list ["A","B","C"] with 0 A and 3 B in the bag caches "B"; with none held it caches
    /// "A". An empty or missing list returns the current field unchanged.
    /// </summary>
    private  string LuckSelectProp
    {
        get
        {
            if (!string.IsNullOrEmpty(m_LuckSelectProp))
            {
                return m_LuckSelectProp;
            }

            List<string> tmpPropNameList = LuckPropList;
            if (tmpPropNameList == null || tmpPropNameList.Count <= 0)
            {
                return m_LuckSelectProp;
            }

            ItemSheet tmpItemSheetInfo = null;
            for (int i = 0; i < tmpPropNameList.Count; i++)
            {
                tmpItemSheetInfo = SheetManager.GetInstance().GetSheetByName(tmpPropNameList[i]) as ItemSheet;
                int propCnt = PlayerInvManager.GetInstance().GetItemCount(tmpItemSheetInfo, TItemAssemble.enBag);
                if (propCnt > 0)
                {
                    m_LuckSelectProp = tmpPropNameList[i];

                    return m_LuckSelectProp;
                }
            }

            m_LuckSelectProp = tmpPropNameList[0];
            return m_LuckSelectProp;
        }
    }

    /// <summary>
    /// Same selection rule as LuckSelectProp, applied to the curse item list and its own cache.
    /// </summary>
    private string CurseSelectProp
    {
        get
        {
            if (!string.IsNullOrEmpty(m_CurseSelectProp))
            {
                return m_CurseSelectProp;
            }


            List<string> tmpPropNameList = CursePropList;
            if (tmpPropNameList == null || tmpPropNameList.Count <= 0)
            {
                return m_CurseSelectProp;
            }

            ItemSheet tmpItemSheetInfo = null;
            for (int i = 0; i < tmpPropNameList.Count; i++)
            {
                tmpItemSheetInfo = SheetManager.GetInstance().GetSheetByName(tmpPropNameList[i]) as ItemSheet;
                int propCnt = PlayerInvManager.GetInstance().GetItemCount(tmpItemSheetInfo, TItemAssemble.enBag);
                if (propCnt > 0)
                {
                    m_CurseSelectProp = tmpPropNameList[i];

                    return m_CurseSelectProp;
                }
            }

            m_CurseSelectProp = tmpPropNameList[0];
            return m_CurseSelectProp;
        }
    }

    public PBELuckType CurSelectType
    {
        get
        {
            return m_CurSelectType;
        }
    }

    #endregion

    #region delegate metho

    public void SetSelectType(PBELuckType luckType)
    {
        m_CurSelectType = luckType;
    }

    public  string GetSelectPropNameByType(PBELuckType luckType)
    {
        if (luckType == PBELuckType.eLuckType_XianYuan)
        {
            return LuckSelectProp;
        }
        return CurseSelectProp;
    }
    #endregion

    #region send method

    /// <summary>
    /// Looks up the record's pb_Item entry whose sheetId equals propName and returns its num.
    /// Example: items [{sheetId "B", num 3}] give 3 for "B" and 1 for "C". It also returns 1 for an
    /// empty name or a missing record; propName is never written.
    /// </summary>
    public int GetLevelUpNeedPropCnt(PBELuckType luckType,ref string propName)
    {
        if (string.IsNullOrEmpty(propName))
        {
            return 1;
        }
        PBLuckItem luckItem = null;
        List<PBLuckItem> pbItemList = null;
        if (luckType == (PBELuckType.eLuckType_XianYuan))
        {
            pbItemList = mXianYuanData != null ? mXianYuanData.pb_Item : null;
        }
        else
        {
            pbItemList = mMoYuanData != null ? mMoYuanData.pb_Item : null;
        }
        if (pbItemList == null)
        {
            return 1;
        }
        for (int i = 0; i < pbItemList.Count; i++)
        {
            luckItem = pbItemList[i];
            if (luckItem != null && propName.Equals(luckItem.sheetId))
            {
                return luckItem.num;
            }
        }
        return 1;
    }

    /// <summary>
    /// Any type other than XianYuan yields the MoYuan record.
    /// </summary>
    public  PBMsgMountLuck GetPbMsgMountLuckByType(PBELuckType luckType)
    {
        if (luckType == PBELuckType.eLuckType_XianYuan)
        {
            return XianYuanData;
        }
        return MoYuanData;
    }

    //人物等级发生变化回调
    private void UserLevelChange(ClientEvent eve)
    {
        // Every level-up checks again, but a request goes out only while a record is missing.
        MakeSureHasMountTrainInfo();
    }
    #endregion

    #region send msg
    public void SendGetMsgMountTrainInfoRequest()
    {
        // Both records and cached choices are cleared before the window check, so with the window
        // closed the data stays null and nothing is sent until a later call.
        ClearLogicData();
        bool tmpWinIsOpen = UIController.GetInstance().IsWindowOpened(Common.Window.MountTrain);
        if (!tmpWinIsOpen)   return;

        T3MsgHandle.MsgMount.SendGetMsgMountTrainInfoRequest();
    }

    //确保有水晶数据
    public void MakeSureHasMountTrainInfo()
    {
        //检测如果没有 则发请求
        if (XianYuanData == null || MoYuanData == null)
        {
            // One missing record is enough to re-request both, since the request path clears both.
            SendGetMsgMountTrainInfoRequest();
        }
    }

    /// <summary>
    /// Uses the luckType argument rather than m_CurSelectType, and reading the selector may trigger
    /// the lazy pick and cache it.
    /// </summary>
    public void SendUpdateRequest(PBELuckType luckType)
    {
        string propName = luckType == PBELuckType.eLuckType_XianYuan ?
                    LuckSelectProp : CurseSelectProp;
        T3MsgHandle.MsgMount.SendMountTrainUpdateRequest(luckType, propName);

    }
    #endregion

    #region rev msg

    //返回五行水晶数据
    public void GetMountTrainInfo(List<PBMsgMountLuck> list)
    {
        // A null list returns without raising the event; null entries and other types are skipped,
        // and a later entry of the same type overwrites an earlier one.
        if (list == null)
        {
            return;
        }
        PBMsgMountLuck mountLuckData = null;
        for (int i = 0; i < list.Count; i++)
        {
            mountLuckData = list[i];
            if (mountLuckData == null)
            {
                continue;
            }
            if (mountLuckData.type == PBELuckType.eLuckType_XianYuan)
            {
                mXianYuanData = mountLuckData;
            }
            else if (mountLuckData.type == PBELuckType.eLuckType_MoYuan)
            {
                mMoYuanData = mountLuckData;
            }
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMountTrainInfoChange);
    }

    public void UpdateMountTrainInfo(PBMsgMountLuck mountLuckData)
    {
        if (mountLuckData == null)
        {
            return;
        }
        PBMsgMountLuck oldLuckData = null;
        PBMsgMountLuck newLuckData = mountLuckData;
        // An unknown type leaves oldLuckData null, so no message is shown, but the score update
        // and event below still run.
        switch (mountLuckData.type)
        {
            case PBELuckType.eLuckType_XianYuan:
                {
                    oldLuckData = mXianYuanData;
                    mXianYuanData = mountLuckData;
                    break;
                }
            case PBELuckType.eLuckType_MoYuan:
                {
                    oldLuckData = mMoYuanData;
                    mMoYuanData = mountLuckData;
                    break;
                }
            default:
                break;
        }
        // A message appears only when a record of the same type existed before; the first record
        // after a clear shows none.
        if (oldLuckData != null && newLuckData != null)
        {
            //提示升级结果
            if (newLuckData.cur_battle > oldLuckData.cur_battle)
            {
                // Example: old cur_battle 4 with cur_start 5 and new cur_battle 5 shows Success2;
                // the same with cur_start 3 shows Success1.
                if (oldLuckData.cur_start == C_MAX_STAR_CNT)
                {
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MountTrainLevelUpSuccess2");
                }
                else
                {
                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MountTrainLevelUpSuccess1");
                }
            }
            else if (newLuckData.cur_battle < oldLuckData.cur_battle)
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MountTrainLevelUpFail");
            }
            else
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("MountTrainLevelUpNoChange");
            }
        }
        // The record's battle_score is applied to whichever mount slot is current, for either
        // type.
        Singleton<MountManager>.GetInstance().ChangeMountScore(MountManager.GetInstance().m_CurMountSlotId, mountLuckData.battle_score);
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMountTrainLevelUp);
    }


    /// <summary>
    /// Replaces only pb_Item on records already held; notices for a type with no record are
    /// skipped, and any type other than XianYuan is applied to the MoYuan record.
    /// </summary>
    public void NoticeTrainInfoChange(PBMsgLuckInfoListNotice listNotice)
    {
        if (listNotice == null || listNotice.luck_info_notice == null)
        {
            return;
        }
        PBMsgMountLuck mountLuckData = null;
        PBMsgLuckInfoNotice luckInfoNotice = null;
        for (int i = 0; i < listNotice.luck_info_notice.Count; i++)
        {
            luckInfoNotice = listNotice.luck_info_notice[i];
            if (luckInfoNotice == null)
            {
                continue;
            }
            mountLuckData = luckInfoNotice.type == PBELuckType.eLuckType_XianYuan ? XianYuanData : MoYuanData;
            if (mountLuckData == null)
            {
                continue;
            }
            mountLuckData.pb_Item = luckInfoNotice.item;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEMountTrainInfoChange);
    }

    #endregion

    /// <summary>
    /// Leaves the loaded config and m_CurSelectType untouched; only server data and cached prop
    /// choices are reset.
    /// </summary>
    private void ClearLogicData()
    {
        //清除面板相关的临时逻辑数据
        mXianYuanData = null;
        mMoYuanData = null;

        m_LuckSelectProp = null;
        m_CurseSelectProp = null;
    }

}
