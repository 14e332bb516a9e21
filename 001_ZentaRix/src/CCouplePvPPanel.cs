/*
 * Runs the couple PvP activity panel: the final rewards, your own two-member team, the join,
 * cancel or enter button, a countdown and a list with one row per layer. OnReflectionInit connects
 * the head icons and reward slots and hides both member roots. OnShow subscribes FreshUI to
 * GECouplePvPRefresh, sends the first data request and builds the layer rows; that request then
 * schedules itself again by Invoke every GetUpdateTime seconds. Each refresh event runs
 * FreshBaseUI and then FreshListView. Update counts mLeftTime down once per second, and when it
 * reaches zero the join button turns into the enter button. OnClose unsubscribes, clears the
 * manager's UI data and cancels the pending request.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using ZentaRix;
using T3Sheets;

public class CCouplePvPPanel : GameUIPanelBase
{
    public UILabel mBattleScore; //战力
    public UILabel mCoupleBattleScore; //情侣的战力
    public UILabel mLevel; //等级
    public UILabel mCoupleLevel; //情侣的等级
    public NewUIRichLabel mName; //昵称
    public NewUIRichLabel mCoupleName; //情侣昵称
    public UILabel mJoinBtnLab;
    public UIButton mJoinBtn;  // 报名   取消   进入
    public UILabel mRemainTime; //剩余时间
    public GameObject mRoot;    // 隐藏主界面的根结点
    public GameObject mCoupleRoot;  //情侣的根结点
    public GameObject[] mRewardItemGoList;  // 奖励item列表节点
    public UIListView mListView;   //列表式的情侣根据列表
    public UILabel mNoTeamLab; // 没有组队的文字提示

    /// <summary>
    /// Built from mRewardItemGoList but without the null entries, so an index here can differ from
    /// the array index.
    /// </summary>
    private List<UIGameItemEx2> mRewardItemList;  // 奖励物品item列表，转化过后的
    private HeadIconBase mHeadIcon = new HeadIconBase();   //头像
    private HeadIconBase mCoupleHeadIcon = new HeadIconBase(); //情侣的头像
    /// <summary>
    /// Tracks whether FreshUI is subscribed, so SetEventListen adds it at most once and removes it
    /// only when it was added.
    /// </summary>
    private bool mEveListen;    // 事件监听标志位
    /// <summary>
    /// Remaining seconds; Update counts down only while this is above zero.
    /// </summary>
    private int mLeftTime;  //剩余时间，单位：秒
    /// <summary>
    /// Holds the frame time gathered since the last one-second tick; it is not a timestamp.
    /// </summary>
    private float mStartTime;   //倒计时起始时间

    public CCouplePvPPanel() : base()
    {

    }

    public override void OnReflectionInit()
    {
        base.OnStart();

        if (mRoot != null)
        {
            // 头像
            UISprite tClass = ObjectCommon.GetChildUISlicedSprite(mRoot, "head/ss");
            UITexture tIcon = ObjectCommon.GetChildUITexture(mRoot, "head/head_tex");

            // The class sprite node "head/ss" is also the button, so a tap on it opens that
            // member's info.
            UIButton tBtn = ObjectCommon.GetChildUIButton(mRoot, "head/ss");
            if (null != tBtn)
            {
                EventDelegate.Set(tBtn.onClick, OnHeadIconClick);
            }

            if (mHeadIcon != null)
            {
                mHeadIcon.SetIcon(tClass, tIcon);
            }

            // Both member roots stay hidden until FreshBaseUI finds a team with two non-null
            // members.
            NGUITools.SetActiveSelf(mRoot, false);
        }

        if (mCoupleRoot != null)
        {
            // 头像
            UISprite tClass = ObjectCommon.GetChildUISlicedSprite(mCoupleRoot, "head/ss");
            UITexture tIcon = ObjectCommon.GetChildUITexture(mCoupleRoot, "head/head_tex");

            UIButton tBtn = ObjectCommon.GetChildUIButton(mCoupleRoot, "head/ss");
            if (null != tBtn)
            {
                EventDelegate.Set(tBtn.onClick, OnCoupleHeadIconClick);
            }

            if (mCoupleHeadIcon != null)
            {
                mCoupleHeadIcon.SetIcon(tClass, tIcon);
            }

            NGUITools.SetActiveSelf(mCoupleRoot, false);
        }

        // 物品列表转换
        mRewardItemList = new List<UIGameItemEx2>();
        if (mRewardItemGoList != null)
        {
            for (int i = 0; i < mRewardItemGoList.Length; ++i)
            {
                if (mRewardItemGoList[i] == null)
                {
                    continue;
                }

                UIGameItemEx2 tItem = mRewardItemGoList[i].GetComponent<UIGameItemEx2>();
                if (tItem == null)
                {
                    // A slot with no UIGameItemEx2 gets one added; if that still fails, the slot
                    // is skipped.
                    tItem = mRewardItemGoList[i].AddComponent<UIGameItemEx2>();
                    if (tItem == null)
                    {
                        continue;
                    }
                }

                mRewardItemList.Add(tItem);
                tItem.SetOnClicked(OnRewardItemClick);
                NGUITools.SetActiveSelf(tItem.gameObject, false);
            }
        }

        if (mRemainTime != null)
        {
            mRemainTime.text = string.Empty;
        }

        if (mNoTeamLab != null)
        {
            mNoTeamLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_no_team");
            // The text is set only once here; FreshBaseUI only turns its visibility on and off.
            NGUITools.SetActiveSelf(mNoTeamLab.gameObject, false);
        }
    }

    void Update()
    {
        if (mLeftTime <= 0)
        {
            return;
        }

        // Frames of 0.4, 0.4 and 0.3 seconds add up to 1.1, which gives one tick; the value is
        // then set to 0, so the leftover 0.1 second is dropped.
        mStartTime += Time.deltaTime;
        if (mStartTime >= 1.0f)
        {
            mStartTime = 0.0f;
            --mLeftTime;
            FreshCountDownUI();
        }
    }

    public override void OnShow(System.Object showParam = null)
    {
        // FreshUI is subscribed before the request goes out.
        SetEventListen(true);
        SendCouplePvPRequest();
        // Builds the rows at once from whatever the manager holds now; later refresh events update
        // them.
        FreshLayerUI();
    }

    public override void OnClose()
    {
        SetEventListen(false);
        CCouplePvPManager.Instance.ClearUIData();
        // Ends the chain of requests that SendCouplePvPRequest keeps scheduling for itself.
        CancelInvoke("SendCouplePvPRequest");
    }

    public override void OnRemove()
    {
        mBattleScore = null;
        mCoupleBattleScore = null;
        mLevel = null;
        mName = null;
        mCoupleLevel = null;
        mCoupleName = null;
        mJoinBtnLab = null;
        mJoinBtn = null;
        mRemainTime = null;
        mRoot = null;
        mCoupleRoot = null;
        mRewardItemGoList = null;
        mListView = null;

        // Setting this to zero also stops the countdown in Update.
        mLeftTime = 0;
        mStartTime = 0.0f;
        mNoTeamLab = null;

        if (mRewardItemList != null)
        {
            mRewardItemList.Clear();
            mRewardItemList = null;
        }

        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }

        if (mCoupleHeadIcon != null)
        {
            mCoupleHeadIcon.Clear();
            mCoupleHeadIcon = null;
        }
    }

    void SetEventListen(bool bListen)
    {
        // Calling again with the current state does nothing, which avoids adding the handler twice
        // or removing a handler that was never added.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.Instance.AddProcessFunction(GameEventID.GECouplePvPRefresh, FreshUI);
        }
        else
        {
            ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GECouplePvPRefresh, FreshUI);
        }

        mEveListen = bListen;
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="evt"> 事件</param>
    void FreshUI(ClientEvent evt)
    {
        // The event argument is not used; each refresh reads all its data from CCouplePvPManager.
        FreshBaseUI();
        FreshListView();
    }

    /// <summary>
    /// 刷新基础UI
    /// </summary>
    void FreshBaseUI()
    {
        // 冠军奖励
        List<PBCoupleAward> awardList = CCouplePvPManager.Instance.GetFinalCoupleAward();
        int tAwardCount = (awardList == null) ? 0 : awardList.Count;
        if (mRewardItemList != null)
        {
            for (int i = 0; i < mRewardItemList.Count; ++i)
            {
                if (mRewardItemList[i] == null)
                {
                    continue;
                }

                // Slot i is shown only if i is less than the award count; a null award list hides
                // them all.
                NGUITools.SetActiveSelf(mRewardItemList[i].gameObject, i < tAwardCount);
                if (i < tAwardCount && awardList[i] != null)
                {
                    ItemSheet tSheet = SheetManager.Instance.GetItemSheet(awardList[i].award_sheet_id);
                    if (tSheet == null)
                    {
                        continue;
                    }

                    mRewardItemList[i].SetSheet(tSheet, awardList[i].award_num, true);
                }
            }
        }

        // The button is set before the countdown is reloaded, so that if the time left is zero,
        // FreshCountDownUI can turn it into the enter button; in the other order, join or cancel
        // would overwrite that.
        FreshJoinBtn();

        //剩余时间
        mLeftTime = CCouplePvPManager.Instance.GetRemainTime();
        FreshCountDownUI();

        // 队伍
        PBcoupleTeam tTeam = CCouplePvPManager.Instance.mMyCoupleTeam;
        // Without a team holding at least two non-null members, both roots are hidden, the no-team
        // label is shown, and the member widgets keep their old text.
        if (tTeam == null || tTeam.couple_member == null || tTeam.couple_member.Count < 2 
            || tTeam.couple_member[0] == null || tTeam.couple_member[1] == null)
        {
            NGUITools.SetActiveSelf(mRoot, false);
            NGUITools.SetActiveSelf(mCoupleRoot, false);

            if (mNoTeamLab != null)
            {
                NGUITools.SetActiveSelf(mNoTeamLab.gameObject, true);
            }

            return;
        }

        if (mNoTeamLab != null)
        {
            NGUITools.SetActiveSelf(mNoTeamLab.gameObject, false);
        }

        NGUITools.SetActiveSelf(mRoot, true);
        NGUITools.SetActiveSelf(mCoupleRoot, true);

        //头像
        if (mHeadIcon != null)
        {
            // Member 0 is shown under mRoot and member 1 under mCoupleRoot, with the same fields
            // for each.
            mHeadIcon.SetIconData((int)tTeam.couple_member[0].char_gender, (int)tTeam.couple_member[0].char_role,
                tTeam.couple_member[0].head_icon);
        }

        //战力
        if (mBattleScore != null)
        {
            mBattleScore.text = string.Format(T3StringManager.StringManagerParser.instance()
                .GetStaticStringVal("couple_pvp_battlescore"), tTeam.couple_member[0].battle_score);
        }

        //等级
        if (mLevel != null)
        {
            mLevel.text = tTeam.couple_member[0].char_level.ToString();
        }

        //昵称
        if (mName != null)
        {
            // The name is the camp icon text followed directly by the character name.
            mName.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(tTeam.couple_member[0].char_camp),
                tTeam.couple_member[0].char_name);
        }

        if (mCoupleHeadIcon != null)
        {
            mCoupleHeadIcon.SetIconData((int)tTeam.couple_member[1].char_gender, (int)tTeam.couple_member[1].char_role,
                tTeam.couple_member[1].head_icon);
        }

        if (mCoupleBattleScore != null)
        {
            mCoupleBattleScore.text = string.Format(T3StringManager.StringManagerParser.instance()
                .GetStaticStringVal("couple_pvp_battlescore"), tTeam.couple_member[1].battle_score);
        }

        if (mCoupleLevel != null)
        {
            mCoupleLevel.text = tTeam.couple_member[1].char_level.ToString();
        }

        if (mCoupleName != null)
        {
            mCoupleName.text = string.Format("{0}{1}", ClientCommon.GetCampIcon(tTeam.couple_member[1].char_camp),
                tTeam.couple_member[1].char_name);
        }
    }

    /// <summary>
    /// 刷新层级UI
    /// </summary>
    void FreshLayerUI()
    {
        if (mListView == null)
        {
            return;
        }

        // Always rebuilds the rows from scratch, while FreshListView can update them in place.
        mListView.Clear();
        int nCount = CCouplePvPManager.Instance.GetLayerCount();
        mListView.AddItem<CCouplePvPItem>(nCount);
    }

    /// <summary>
    /// 刷新listview
    /// </summary>
    void FreshListView()
    {
        if (mListView == null)
        {
            return;
        }

        int nCount = CCouplePvPManager.Instance.GetLayerCount();
        // With 5 rows and 5 layers the rows are refreshed in place; if the count becomes 6, the
        // list is cleared and 6 rows are added.
        if (mListView.dataCount == nCount)
        {
            mListView.ChangeAllItem();
        }
        else
        {
            mListView.Clear();
            mListView.AddItem<CCouplePvPItem>(nCount);
        }
    }

    /// <summary>
    /// 刷新倒计时面板
    /// </summary>
    void FreshCountDownUI()
    {
        if (mRemainTime == null)
        {
            return;
        }

        // At zero or below, CountDownEnd runs instead and no time text is built.
        if (mLeftTime <= 0)
        {
            CountDownEnd();
            return;
        }

        string strTemp = string.Empty;
        ClientRTextSupport.GetLocalTimeRTextEx((uint)mLeftTime,
            ClientRTextSupport.TDateTimeType.enDatemmss, ref strTemp);
        EPBCouplePVPStatus tStatus = CCouplePvPManager.Instance.mCurStatus;
        if (tStatus == EPBCouplePVPStatus.ECouplePVP_NULL)
        {
            mRemainTime.text = string.Format(T3StringManager.StringManagerParser.instance()
                .GetStaticStringVal("couple_pvp_remaintime"), strTemp);

        }
        else
        {
            // The round index is shown counting from 1, so an mCurRoundIndex of 0 shows round 1.
            int tRoundIndex = CCouplePvPManager.Instance.mCurRoundIndex + 1;
            mRemainTime.text = string.Format(T3StringManager.StringManagerParser.instance()
                .GetStaticStringVal("couple_pvp_nextround_time"), tRoundIndex, strTemp);
        }
    }

    /// <summary>
    /// 倒计时结束后逻辑
    /// </summary>
    void CountDownEnd()
    {
        // If any one of these three widgets is missing, nothing changes when the countdown ends.
        if (mRemainTime == null || mJoinBtnLab == null || mJoinBtn == null)
        {
            return;
        }

        mRemainTime.text = string.Empty;
        mJoinBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_enter");
        // EventDelegate.Set replaces the handlers already on the button, so it only ever runs one
        // of join, cancel or enter.
        EventDelegate.Set(mJoinBtn.onClick, OnClickEnterBtn);
    }

    /// <summary>
    ///  刷新报名取消进入按钮
    /// </summary>
    void FreshJoinBtn()
    {
        if (mJoinBtn == null || mJoinBtnLab == null)
        {
            return;
        }

        PBcoupleTeam tMyTeam = CCouplePvPManager.Instance.mMyCoupleTeam;
        EPBCouplePVPStatus tStatus = CCouplePvPManager.Instance.mCurStatus;
        // In the NULL status, a missing team or a team id of 0 gives the join button and any other
        // team gives cancel; every other status gives enter.
        if (tStatus == EPBCouplePVPStatus.ECouplePVP_NULL)
        {
            if (tMyTeam == null || tMyTeam.couple_teamid == 0)
            {
                mJoinBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_join");
                EventDelegate.Set(mJoinBtn.onClick, OnClickJoinBtn);
            }
            else
            {
                mJoinBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_cancel");
                EventDelegate.Set(mJoinBtn.onClick, OnClickCancelBtn);
            }
        }
        else
        {
            mJoinBtnLab.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("couple_pvp_enter");
            EventDelegate.Set(mJoinBtn.onClick, OnClickEnterBtn);
        }
    }

    /// <summary>
    /// 定时向服务器请求数据
    /// </summary>
    void SendCouplePvPRequest()
    {
        MsgActivity.SendCouplePvPRequest();
        // A value of 10 sends the next request after 10 seconds; zero or less sends nothing more.
        // Invoke is called with the method name, so CancelInvoke in OnClose can find and stop it.
        int nTime = CCouplePvPManager.Instance.GetUpdateTime();
        if (nTime <= 0)
        {
            return;
        }

        Invoke("SendCouplePvPRequest", nTime);
    }

    /* ====================================== 按钮点击响应 ========================================= */

    /// <summary>
    /// 响应关闭按钮
    /// </summary>
    void OnClickCloseBtn()
    {
        // Closes the window only while it is visible.
        if (GameUIManager.instance.IsPanelVisible("fqjj_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("fqjj_panel");
        }
    }

    /// <summary>
    /// 响应帮助按钮，直接打开
    /// </summary>
    void OnClickHelpBtn()
    {
        HelpPanelManager.Instance.ShowHelpWindow("fqjj_panel");
    }

    /// <summary>
    /// 响应报名按钮
    /// </summary>
    void OnClickJoinBtn()
    {
        // The same message is used to join and to cancel: 1 here, 0 in OnClickCancelBtn.
        MsgActivity.SendJoinCouplePvPRequest(1);
    }

    /// <summary>
    /// 相应取消按钮
    /// </summary>
    void OnClickCancelBtn()
    {
        MsgActivity.SendJoinCouplePvPRequest(0);
    }

    /// <summary>
    /// 响应进入按钮
    /// </summary>
    void OnClickEnterBtn()
    {
        MsgActivity.SendCouplePvPEnterRequest();
    }

    /// <summary>
    /// 响应物品点击回调
    /// </summary>
    /// <param name="current"> 当前物品</param>
    void OnRewardItemClick(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }

        ItemSheet tSheet = current.GetSheet();
        if (tSheet == null)
        {
            return;
        }

        CommonTipsManager.Instance.ShowItemToolTip(tSheet, ShowTipsType.STT_ItemSheet);
    }

    /// <summary>
    /// 响应第一个成员头像点击
    /// </summary>
    void OnHeadIconClick()
    {
        PBcoupleTeam tTeam = CCouplePvPManager.Instance.mMyCoupleTeam;
        if (tTeam == null || tTeam.couple_member == null || tTeam.couple_member.Count < 1)
        {
            return;
        }

        if (tTeam.couple_member[0] == null)
        {
            return;
        }

        // Tapping your own icon opens the property panel; tapping anyone else's requests that
        // character's info by entity id.
        if (tTeam.couple_member[0].role_id == (uint)GameClient.Instance.UserRoleId)
        {
            GameUIManager.instance.ShowWindow("property_background_panel", true, null, null);
        }
        else
        {
            MsgEntity.SendCharInfoGet(tTeam.couple_member[0].entity_id, 0);
        }
    }

    /// <summary>
    /// 响应情侣头像点击
    /// </summary>
    void OnCoupleHeadIconClick()
    {
        PBcoupleTeam tTeam = CCouplePvPManager.Instance.mMyCoupleTeam;
        // This icon needs at least two members, because it reads the second one.
        if (tTeam == null || tTeam.couple_member == null || tTeam.couple_member.Count < 2)
        {
            return;
        }

        if (tTeam.couple_member[1] == null)
        {
            return;
        }

        if (tTeam.couple_member[1].role_id == (uint)GameClient.Instance.UserRoleId)
        {
            GameUIManager.instance.ShowWindow("property_background_panel", true, null, null);
        }
        else
        {
            MsgEntity.SendCharInfoGet(tTeam.couple_member[1].entity_id, 0);
        }
    }
}
