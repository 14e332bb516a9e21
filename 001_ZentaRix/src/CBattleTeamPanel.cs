/*
 * Shows one battle team (the crops record held in TeamManager.mCurCrops) with its name, rank icon,
 * scores and up to four member slots. It picks which action buttons appear by comparing that team
 * with the player's own team from GetMyCrops. OnShow subscribes to GETeamInfoRefresh and draws at
 * once, and each refresh event runs FlushUI again, which rereads the manager rather than the
 * event. OnClose clears the slots, drops the cached team, resets TeamManager's panel state and
 * then unsubscribes. Button clicks send MsgTeam requests or open other windows, and a slot click
 * becomes a single selection across the slots.
 */
using System.Collections.Generic;
using UnityEngine;
using T3Sheets;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using Common;
using T3UE;
using T3StringManager;
using Tsanl;

public class CBattleTeamPanel : TempPanelBase
{
    /// <summary>
    /// Number of member slots looked up in Awake and filled in by FlushUI and NoTeamClearInfo.
    /// </summary>
    private const int mTeamMemberMax = 4;

    private UIButton mOtherTeamBtn;
    private UIButton mCreateTeamBtn;
    private UIButton mApplyTeamBtn;
    private UIButton mDropTeamBtn;
    private UIButton mJoinBtn;

    private UILabel mTeamName;
    private UISprite mTeamDuanwei;
    private UILabel mTeamGrade;
    private UILabel mTeamHisGrade;

    /// <summary>
    /// The team currently shown. It is reread from TeamManager on every FlushUI, and the apply
    /// button uses it to know which team to apply to.
    /// </summary>
    private PBCropsInfo mCurInfo;
    private float mCurFlushTime;
    private float mFlushTime = 3.0f;
    private List<CUITeamBattleNodePanel> mTeamMemberNodeList = new List<CUITeamBattleNodePanel>();
    /// <summary>
    /// Records whether OnTeamInfoChange is registered, so SetEventListen never adds or removes the
    /// handler twice.
    /// </summary>
    private bool mEveListen = false;

    void Awake()
    {
        mOtherTeamBtn = ObjectCommon.GetChildUIButton(gameObject, "lv0/other_team/button");
        if(null != mOtherTeamBtn)
        {
            // EventDelegate.Set replaces any delegates already on onClick, so each button ends up
            // with just this one handler.
            EventDelegate.Set(mOtherTeamBtn.onClick, OnClickOtherTeam);
        }

        mCreateTeamBtn = ObjectCommon.GetChildUIButton(gameObject, "lv0/create_team/button");
        if(null != mCreateTeamBtn)
        {
            EventDelegate.Set(mCreateTeamBtn.onClick, OnClickCreateTeam);
        }

        mApplyTeamBtn = ObjectCommon.GetChildUIButton(gameObject, "lv0/apply_team/button");
        if (null != mApplyTeamBtn)
        {
            EventDelegate.Set(mApplyTeamBtn.onClick, OnClickApplyTeam);
        }

        mDropTeamBtn = ObjectCommon.GetChildUIButton(gameObject, "lv0/drop_team/button");
        if (null != mDropTeamBtn)
        {
            EventDelegate.Set(mDropTeamBtn.onClick, OnClickDropTeam);
        }

        mJoinBtn = ObjectCommon.GetChildUIButton(gameObject, "lv0/join/button");
        if (null != mJoinBtn)
        {
            EventDelegate.Set(mJoinBtn.onClick, OnClickJoin);
        }

        mTeamName = ObjectCommon.GetChildUILabel(gameObject, "team_info/team_name");
        mTeamDuanwei = ObjectCommon.GetChildUISprite(gameObject, "team_info/duanwei_icon");
        mTeamGrade = ObjectCommon.GetChildUILabel(gameObject, "team_info/team_grade");
        mTeamHisGrade = ObjectCommon.GetChildUILabel(gameObject, "team_info/team_historygrade");

        // Slots are the children "list/t0" to "list/t3". A missing child is skipped, so the list
        // holds only the nodes that were found, in slot order. Each node reports its clicks back
        // to UITeamMemberNodeClick.
        for(int i = 0; i < mTeamMemberMax; ++i)
        {
            GameObject go = ObjectCommon.GetChild(gameObject, "list/t" + i, false);
            if (go != null)
            {
                CUITeamBattleNodePanel cui = go.AddComponent<CUITeamBattleNodePanel>();
                cui.SetCallback(UITeamMemberNodeClick);
                mTeamMemberNodeList.Add(cui);
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Registers for team refresh events first, then draws from the data TeamManager holds
        // right now.
        SetEventListen(true);
        FlushUI();
    }

    public override void OnRemove()
    {
        // Drops every widget reference and the slot list so the panel holds no UI objects after
        // removal.
        mOtherTeamBtn = null;
        mCreateTeamBtn = null;
        mApplyTeamBtn = null;
        mDropTeamBtn = null;
        mJoinBtn = null;

        mTeamName = null;
        mTeamDuanwei = null;
        mTeamGrade = null;
        mTeamHisGrade = null;

        if (mTeamMemberNodeList != null)
        {
            mTeamMemberNodeList.Clear();
            mTeamMemberNodeList = null;
        }
    }

    public override void OnClose()
    {
        if (mTeamMemberNodeList != null)
        {
            // Each found slot is cleared so that reopening the panel starts from blank nodes.
            for (int i = 0; i < mTeamMemberNodeList.Count; ++i)
            {
                if (mTeamMemberNodeList[i] != null)
                {
                    mTeamMemberNodeList[i].Clear();
                }
            }
        }

        mCurInfo = null;

        // Resets the TeamManager state tied to this panel: ClearOtherCrops is called and
        // mTeamPanelIsOpen is set false. The refresh handler is removed after that.
        Singleton<TeamManager>.GetInstance().ClearOtherCrops();
        Singleton<TeamManager>.GetInstance().mTeamPanelIsOpen = false;
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // A call with the state already in place returns early, so repeated OnShow or OnClose
        // calls keep at most one registration.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamInfoRefresh, this.OnTeamInfoChange);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamInfoRefresh, this.OnTeamInfoChange);
        }

        mEveListen = bListen;
    }

    /// <summary>
    /// The event payload is ignored; the panel always redraws from what TeamManager holds.
    /// </summary>
    private void OnTeamInfoChange(ClientEvent eve)
    {
        FlushUI();
    }

    private void FlushUI()
    {
        // The other-team button is hidden on every refresh, whatever the team state.
        if(null != mOtherTeamBtn)
        {
            mOtherTeamBtn.gameObject.SetActive(false);
        }

        mCurInfo = Singleton<TeamManager>.GetInstance().mCurCrops;

        // A missing team, or a team whose crops_id is 0, counts as no team: the text and slots are
        // cleared and only the create button is shown.
        if (mCurInfo == null || mCurInfo.crops_id == 0)
        {
            NoTeamClearInfo();
            if(null != mCreateTeamBtn)
            {
                mCreateTeamBtn.gameObject.SetActive(true);
            }

            if (null != mApplyTeamBtn)
            {
                mApplyTeamBtn.gameObject.SetActive(false);
            }

            if (null != mDropTeamBtn)
            {
                mDropTeamBtn.gameObject.SetActive(false);
            }

            if (null != mJoinBtn)
            {
                mJoinBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            // When member is null, the slots keep what they last showed and mTeamOp is not changed
            // here.
            if (mCurInfo.member != null)
            {
                // mTeamOp becomes EnInvite when the team has at least one member and EnCreate when
                // the member list is empty.
                if (mCurInfo.member.Count > 0)
                {//邀请
                    Singleton<TeamManager>.GetInstance().mTeamOp = TeamManager.EnTeamOp.EnInvite;
                }
                else
                {//创建
                    Singleton<TeamManager>.GetInstance().mTeamOp = TeamManager.EnTeamOp.EnCreate;
                }

                // Members fill the slots in list order. A null member entry or a missing node is
                // skipped, which leaves that slot as it was.
                for (int i = 0; i < mCurInfo.member.Count; ++i)
                {
                    if (mCurInfo.member[i] == null)
                    {
                        continue;
                    }

                    if (null == mTeamMemberNodeList[i])
                    {
                        continue;
                    }

                    mTeamMemberNodeList[i].SetData(mCurInfo.member[i], mCurInfo.master_role_id);
                }

                // The remaining slots up to four get null data. For example, with two members,
                // slots 0 and 1 show members and slots 2 and 3 are set empty. Every call also
                // passes master_role_id.
                for (int i = mCurInfo.member.Count; i < mTeamMemberMax; ++i)
                {
                    if (null == mTeamMemberNodeList[i])
                    {
                        continue;
                    }

                    mTeamMemberNodeList[i].SetData(null, mCurInfo.master_role_id);
                }
            }
            
            SetTeamInfo(mCurInfo);

            // Compares the shown team with the player's own team to choose the buttons. With no
            // own team, or a different own team, only apply is shown. With the own team, drop is
            // shown to everyone and join only when IsTeamLeader is true.
            PBCropsInfo crop = Singleton<TeamManager>.GetInstance().GetMyCrops();
            // The player has no team of their own, so the only action offered is applying to the
            // shown team.
            if (crop == null)
            {
                if (null != mCreateTeamBtn)
                {
                    mCreateTeamBtn.gameObject.SetActive(false);
                }

                if (null != mApplyTeamBtn)
                {
                    mApplyTeamBtn.gameObject.SetActive(true);
                }

                if (null != mDropTeamBtn)
                {
                    mDropTeamBtn.gameObject.SetActive(false);
                }

                if (null != mJoinBtn)
                {
                    mJoinBtn.gameObject.SetActive(false);
                }
            }
            else if (crop.crops_id == mCurInfo.crops_id)
            {
                // The shown team is the player's own, so create and apply are hidden.
                if (null != mCreateTeamBtn)
                {
                    mCreateTeamBtn.gameObject.SetActive(false);
                }

                if (null != mApplyTeamBtn)
                {
                    mApplyTeamBtn.gameObject.SetActive(false);
                }

                // The leader sees both drop and join; other members see drop only.
                if (Singleton<TeamManager>.GetInstance().IsTeamLeader(mCurInfo))
                {
                    if (null != mDropTeamBtn)
                    {
                        mDropTeamBtn.gameObject.SetActive(true);
                    }

                    if (null != mJoinBtn)
                    {
                        mJoinBtn.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (null != mDropTeamBtn)
                    {
                        mDropTeamBtn.gameObject.SetActive(true);
                    }

                    if (null != mJoinBtn)
                    {
                        mJoinBtn.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // The player belongs to a different team. The buttons match the no-own-team case,
                // with only apply visible.
                if (null != mCreateTeamBtn)
                {
                    mCreateTeamBtn.gameObject.SetActive(false);
                }

                if (null != mApplyTeamBtn)
                {
                    mApplyTeamBtn.gameObject.SetActive(true);
                }

                if (null != mDropTeamBtn)
                {
                    mDropTeamBtn.gameObject.SetActive(false);
                }

                if (null != mJoinBtn)
                {
                    mJoinBtn.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 清理队伍信息面板
    /// </summary>
    private void NoTeamClearInfo()
    {
        // Resets the info area to its empty state. The name is blanked, the rank icon hidden, and
        // the score labels show only their static prefixes with no number. mTeamOp is set to
        // EnCreate, and every slot gets null data with leader id 0.
        if (null != mTeamName)
        {
            mTeamName.text = string.Empty;
        }

        if (null != mTeamDuanwei)
        {
            mTeamDuanwei.gameObject.SetActive(false);
        }

        if (null != mTeamGrade)
        {
            mTeamGrade.text = StringManagerParser.instance().GetStaticStringVal("ShtBatScore");
        }

        if (null != mTeamHisGrade)
        {
            mTeamHisGrade.text = StringManagerParser.instance().GetStaticStringVal("HisShtBatScore");
        }

        Singleton<TeamManager>.GetInstance().mTeamOp = TeamManager.EnTeamOp.EnCreate;

        for (int i = 0; i < mTeamMemberMax; ++i)
        {
            if (null == mTeamMemberNodeList[i])
            {
                continue;
            }

            mTeamMemberNodeList[i].SetData(null, 0);
        }
    }

    /// <summary>
    /// 显示队伍信息
    /// </summary>
    /// <param name="teamInfo"></param>
    private void SetTeamInfo(PBCropsInfo teamInfo)
    {
        // A null input leaves every label as it was.
        if (teamInfo == null)
        {
            return;
        }

        if (null != mTeamName)
        {
            mTeamName.text = teamInfo.crops_name;
        }

        if (null != mTeamDuanwei)
        {
            // The rank icon sprite name is built from rank_grade; for example, rank_grade 3 gives
            // "duanwei3".
            mTeamDuanwei.spriteName = string.Format("duanwei{0}", teamInfo.rank_grade);
            mTeamDuanwei.gameObject.SetActive(true);
        }

        if (null != mTeamGrade)
        {
            // The score text is the static prefix with the number appended directly, e.g. the
            // prefix followed by 1200 for a score of 1200.
            mTeamGrade.text = StringManagerParser.instance().GetStaticStringVal("ShtBatScore") + teamInfo.score;
        }

        if (null != mTeamHisGrade)
        {
            mTeamHisGrade.text = StringManagerParser.instance().GetStaticStringVal("HisShtBatScore") + teamInfo.history_score;
        }
    }

    void OnClickOtherTeam()
    {
    }

    void OnClickCreateTeam()
    {
        GameUIManager.instance.ShowWindow("teambattle_create_panel", true);
    }

    void OnClickApplyTeam()
    {
        // Applying needs a shown team. Before the first FlushUI or after OnClose there is none,
        // and the click does nothing.
        if (mCurInfo == null)
        {     
            return;
        }

        MsgTeam.SendApplyJoinCropsRequest(mCurInfo.crops_id);
    }

    void OnClickDropTeam()
    {
        //操作警告窗
        string tip = StringManagerParser.instance().GetStaticStringVal("SpanBattleLeaveTeam");

        // The exit request is sent only from the confirm callback, so cancelling the window sends
        // nothing.
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(tip,
            () =>
            {
                MsgTeam.SendExitCropRequest();
            });
    }

    void OnClickJoin()
    {
        // Every click requests the player's own team info and liveness. The third request depends
        // on the battle stage: the fight table during enFinalRace, the rank list otherwise. The
        // main team battle window opens right after sending, without waiting for replies.
        MsgTeam.SendMyCropInfoRequest();
        MsgTeam.SendLivenessRequest();

        if (Singleton<TeamManager>.GetInstance().GetBattleStatus() == TeamManager.enSpanTeamStatus.enFinalRace)
        {
            MsgTeam.SendFightTableCropsInfoRequest();
        }
        else
        {
            MsgTeam.SendCropRankListRequest();
        }

        GameUIManager.instance.ShowWindow("activity_teambattlemain_panel",true);
    }

    private void UITeamMemberNodeClick(GameObject go)
    {
        if (mTeamMemberNodeList != null)
        {
            for (int i = 0; i < mTeamMemberNodeList.Count; ++i)
            {
                if (mTeamMemberNodeList[i] != null)
                {
                    // Only the node whose GameObject is the clicked one is marked selected and all
                    // others are deselected, so at most one slot is selected at a time.
                    mTeamMemberNodeList[i].SetSelect(mTeamMemberNodeList[i].gameObject == go);
                }
            }
        }
    }
}
