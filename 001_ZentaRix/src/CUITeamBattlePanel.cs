/*
 * Main team battle window with team, ranking and application tabs. Awake finds the tab buttons and
 * the three content roots, hides each root and attaches CBattleTeamPanel, CRankTeamPanel or
 * CExaminTeamPanel to it; each tab click shows its own root and hides the other two. OnShow
 * subscribes to the application-refresh and status-sync events, presses the team tab and runs the
 * status sync once, and OnClose resets TeamManager.mTeamOp and unsubscribes. The status sync shows
 * the application tab only to the team leader and hides the team and ranking tabs while another
 * player's team is viewed.
 */
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3MsgHandle;

public class CUITeamBattlePanel : GameUIPanelBase
{
    private ExUITab mTeamTab = null;
    private ExUITab mRankTab = null;
    private ExUITab mApplyTab = null;
    private GameObject mTeamObj = null;
    private GameObject mRankObj = null;
    private GameObject mApplyObj = null;
    private GameObject mRedDot = null;
    /// <summary>
    /// Records whether the two event handlers are currently registered, so SetEventListen never
    /// adds or removes them twice.
    /// </summary>
    private bool mEveListen = false;

    void Awake()
    {
        UIButton ClosebBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != ClosebBtn)
        {
            EventDelegate.Set(ClosebBtn.onClick, OnClickCloseBtn);
        }
        mTeamTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab0");
        if (null != mTeamTab)
        {
            mTeamTab.OnClickHandler = OnClickTeamTab;
        }

        mRankTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab1");
        if (null != mRankTab)
        {
            mRankTab.OnClickHandler = OnClickRankTab;
        }

        mApplyTab = ObjectCommon.GetChildExUITab(gameObject, "rAnchor/Tab2");
        if (null != mApplyTab)
        {
            mApplyTab.OnClickHandler = OnClickApplyTab;
        }

        mRedDot = ObjectCommon.GetChild(gameObject, "rAnchor/Tab2/Dot", false);
        if (null != mRedDot)
        {
            mRedDot.SetActive(false);
        }

        mTeamObj = ObjectCommon.GetChild(gameObject, "Anchor/Window/Team", false);
        if (null != mTeamObj)
        {
            mTeamObj.SetActive(false);
            // The content components are added in Awake, so each panel instance attaches them
            // once.
            mTeamObj.AddComponent(typeof(CBattleTeamPanel));
        }

        mRankObj = ObjectCommon.GetChild(gameObject, "Anchor/Window/ranking", false);
        if (null != mRankObj)
        {
            mRankObj.SetActive(false);
            mRankObj.AddComponent(typeof(CRankTeamPanel));
        }

        mApplyObj = ObjectCommon.GetChild(gameObject, "Anchor/Window/examin", false);
        if (null != mApplyObj)
        {
            mApplyObj.SetActive(false);
            mApplyObj.AddComponent(typeof(CExaminTeamPanel));
        }
    }

    public override void OnShow(object showParam = null)
    {
        SetEventListen(true);
        if(null != mTeamTab)
        {
            mTeamTab.pressed = true;
        }
        // Called with a null event to set the tab visibility when the window opens, before any
        // sync event arrives.
        OnTeamStatusSyn(null);
    }

    public override void OnRemove()
    {
        mTeamTab = null;
        mRankTab = null;
        mApplyTab = null;
        mTeamObj = null;
        mRankObj = null;
        mApplyObj = null;
        mRedDot = null;
    }

    public override void OnClose()
    {
        // mTeamOp is reset to Unkown on close, so the next opener has to set the mode again.
        Singleton<TeamManager>.GetInstance().mTeamOp = TeamManager.EnTeamOp.Unkown;
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamApplyRefresh, OnApplyInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamStatusSyn, OnTeamStatusSyn);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamApplyRefresh, OnApplyInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamStatusSyn, OnTeamStatusSyn);
        }
        mEveListen = bListen;
    }

    void OnClickTeamTab(ExUIWidget sender)
    {
        if (null != mRankObj)
        {
            mRankObj.SetActive(false);
        }

        if (null != mApplyObj)
        {
            mApplyObj.SetActive(false);
        }

        if (null != mTeamObj)
        {
            mTeamObj.SetActive(true);
        }
    }

    void OnClickRankTab(ExUIWidget sender)
    {
        if (null != mApplyObj)
        {
            mApplyObj.SetActive(false);
        }

        if (null != mTeamObj)
        {
            mTeamObj.SetActive(false);
        }

        if (null != mRankObj)
        {
            mRankObj.SetActive(true);
        }
        // Each click on the ranking tab sends a new rank list request.
        MsgTeam.SendCropRankListRequest();
    }

    void OnClickApplyTab(ExUIWidget sender)
    {
        if (null != mTeamObj)
        {
            mTeamObj.SetActive(false);
        }

        if (null != mRankObj)
        {
            mRankObj.SetActive(false);
        }

        if (null != mApplyObj)
        {
            mApplyObj.SetActive(true);
        }
    }

    void OnApplyInfo(ClientEvent eve)
    {
        // The red dot shows only when the current team exists and has at least one applicant.
        if (Singleton<TeamManager>.GetInstance().mCurCrops == null || Singleton<TeamManager>.GetInstance().mCurCrops.applicants == null)
        {
            if (null != mRedDot)
            {
                mRedDot.SetActive(false);
            }
            return;
        }

        if (Singleton<TeamManager>.GetInstance().mCurCrops.applicants.Count > 0)
        {
            if (null != mRedDot)
            {
                mRedDot.SetActive(true);
            }
        }
        else
        {
            if (null != mRedDot)
            {
                mRedDot.SetActive(false);
            }
        }
    }

    void OnTeamStatusSyn(ClientEvent eve)
    {
        PBCropsInfo myinfo = Singleton<TeamManager>.GetInstance().mCurCrops;
        if (null != mApplyTab)
        {
            mApplyTab.gameObject.SetActive(Singleton<TeamManager>.GetInstance().IsTeamLeader(myinfo));
        }

        PBCropsInfo otherInfo = Singleton<TeamManager>.GetInstance().GetOtherCrops();
        PBCropsInfo selfComposeInfo = Singleton<TeamManager>.GetInstance().GetMyCrops();
        // When a team is being viewed and it is not the player's own team, the team and ranking
        // tabs are hidden; in every other case they are shown.
        if (otherInfo != null)
        {
            if (selfComposeInfo != null && selfComposeInfo.crops_id == otherInfo.crops_id)
            {
                if (null != mTeamTab)
                {
                    mTeamTab.gameObject.SetActive(true);
                }

                if (null != mRankTab)
                {
                    mRankTab.gameObject.SetActive(true);
                }

            }
            else
            {
                if (null != mTeamTab)
                {
                    mTeamTab.gameObject.SetActive(false);
                }

                if (null != mRankTab)
                {
                    mRankTab.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (null != mTeamTab)
            {
                mTeamTab.gameObject.SetActive(true);
            }

            if (null != mRankTab)
            {
                mRankTab.gameObject.SetActive(true);
            }

        }
    }

    void OnClickCloseBtn()
    {
        // Closes this window by its name through CloseWindowToRollback.
        GameUIManager.instance.CloseWindowToRollback("activity_teambattleteam_panel");
    }
}
