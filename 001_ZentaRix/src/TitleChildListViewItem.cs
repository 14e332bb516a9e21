/*
 * Shows one rank category entry in the title list and marks it with a dot when an active present
 * matches its rank type. OnInitItem reads the entry from RankNewManager.m_TitleChildList by mIndex
 * and takes its Id as the rank type. If this row is the selected one, it then runs the click
 * handler itself. The click handler writes the rank type and index back into RankNewManager,
 * selects the row and raises a client event for other views to act on.
 */
using Common;
using ZentaRix;
using UnityEngine;
using System.Collections.Generic;
using FenteDex;

class TitleChildListViewItem : UIListItem
{
    private UILabel m_ItemName;
    private UISprite m_Select;
    private GameObject m_Dot;

    /// <summary>
    /// Stays at ERank_PlayerBegin until OnInitItem assigns the entry's Id.
    /// </summary>
    private ERankType mRankType = ERankType.ERank_PlayerBegin;
    private RankClassify.RankItemInfo m_RankItemInfo = null;

    void Awake()
    {
        m_ItemName = ObjectCommon.GetChildUILabel(gameObject, "name");
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "select");
        if (m_Select != null)
            m_Select.gameObject.SetActive(false);

        UIButton btn = gameObject.GetComponent<UIButton>();
        EventDelegate.Set(btn.onClick, OnTitleChildClick);

        m_Dot = ObjectCommon.GetChild(gameObject, "dot", false);
    }

    void OnDestroy()
    {
        m_ItemName = null;
        m_Select = null;
    }

    public override void OnInitItem()
    {
        // The dot is hidden first, so a row rebound to another entry does not keep an earlier dot.
        ResetRedDot();

        List<RankClassify.RankItemInfo> titleChildList = FenteDex.Singleton<RankNewManager>.GetInstance().m_TitleChildList;
        if (titleChildList == null)
        {
            return;
        }
        if (mIndex > -1 && mIndex < titleChildList.Count)
        {
            m_RankItemInfo = titleChildList[mIndex];

            if (m_RankItemInfo == null)
                return;

            if (m_ItemName != null)
            {
                m_ItemName.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(m_RankItemInfo.Name);
                mRankType = (ERankType)m_RankItemInfo.Id;
            }

            List<PresentManager.SActivePresent> presents = FenteDex.Singleton<PresentManager>.GetInstance().GetActivePresents(false);
            // A present type of 0 skips the dot check below.
            int presentType = FenteDex.Singleton<PresentManager>.GetInstance().GetPresentTypeByERankType(mRankType);

            if (presentType != 0 && presents != null && presents.Count > 0)
            {
                foreach (PresentManager.SActivePresent present in presents)
                {
                    // Any active present whose type equals this rank's present type shows the dot;
                    // the loop keeps going after a match.
                    uint t = present.GetPresentType();
                    if (presentType == t)
                    {
                        if (m_Dot != null)
                            m_Dot.gameObject.SetActive(true);
                    }
                }
            }

            // Re-running the click for the selected row pushes its rank type back into
            // RankNewManager and raises the event again.
            if (mIndex == mSelectIndex)
                OnTitleChildClick();
        }
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
            m_Select.gameObject.SetActive(state);
    }

    public void ResetRedDot()
    {
        if (m_Dot != null)
            m_Dot.gameObject.SetActive(false);
    }

    void OnTitleChildClick()
    {
        if (mIndex < 0)
            return;

        if (m_RankItemInfo == null)
            return;

        // A rank type of -1 or a closed item shows the SERVICE_NOT_OPEN message and leaves the
        // manager's state unchanged.
        if (mRankType == (ERankType)(-1) || m_RankItemInfo.IsItemClose())
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
            return;
        }

        // The manager is updated before the event is raised, so handlers reading mRankRankType see
        // the new type.
        FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType = mRankType;
        FenteDex.Singleton<RankNewManager>.GetInstance().mSelectIndex = mIndex;
        if (listView != null)
            listView.SetSelectByIndex(mIndex);

        // The SPIM history rank raises GEShowSpanRank instead of the title change event.
        if (ERankType.ERank_SPIMHistoryRank == mRankType)
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShowSpanRank);
        else
            SetTabTitle();
    }
    /// <summary>
    /// 设置标题
    /// </summary>
    void SetTabTitle()
    {
        // The rank type is added as the event's parameter only when AddEvent returns an event.
        ClientEvent evt = FenteDex.Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETitleChildSelectChanged);
        if (evt != null)
        {
            evt.AddParameter(mRankType);
        }
    }
}
