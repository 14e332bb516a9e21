/*
 * Runs the pet PvP panel. OnReflectionInit binds the player's head icon, gathers a
 * CPetFormationItem for each formation object, blanks the score labels and wires both point
 * buttons. OnShow subscribes to the PvP and formation refresh events, sends a PvP info request and
 * draws once from the data already held by CPetBattleManager. Later, GEPetPvPFresh redraws the
 * whole panel, while GEPetFormationFresh redraws only the player's own info and formation. Every
 * handler ignores its event argument and reads the CPetBattleManager, EntityManager and
 * TimeManager singletons instead. OnClose unsubscribes, and OnRemove drops the references.
 */
using UnityEngine;
using System.Collections.Generic;
// using ZentaRix = leopard.msg.tmt;  (names no namespace and clashes with the ZentaRix namespace the file means)
using FenteDex;
using Common;
using T3StringManager;

public class CPetPvPPanel : GameUIPanelBase
{
    public UILabel mChallengeTimes;
    /// <summary>
    /// Null entries are skipped when the slot list is built, so slot numbers follow list position:
    /// if element 0 is null, element 1 becomes formation slot 0.
    /// </summary>
    public GameObject[] mPetFormationGoList;    // 最多3只
    public UILabel mBattleScore;
    public ExUIRichLabel mRewardScore;
    public ExUIRichLabel mMyPetScore;
    public UILabel mMyRank;
    public UIButton mScoreBtn1;
    public UIButton mScoreBtn2;

    public UIListView mRankListView;
    public GameObject mPlayerGo;

    /// <summary>
    /// Tracks whether both handlers are registered, so that SetEventListen adds or removes them
    /// only once.
    /// </summary>
    private bool mEveListen = false;
    private List<CPetFormationItem> mPetFormationList;

    private HeadIconBase mHeadIcon = new HeadIconBase();

    override public void OnReflectionInit()
    {
        // The base start runs here, so this setup happens once, when the panel is first built, not
        // on every show.
        base.OnStart();

        // 自己本人的头像信息
        if (null != this.mPlayerGo)
        {
            UISprite sprite = ObjectCommon.GetChildUISlicedSprite(this.mPlayerGo, "head");
            UITexture texture = ObjectCommon.GetChildUITexture(this.mPlayerGo, "head_tex");
            if (null != this.mHeadIcon)
            {
                // Sprite and texture are bound once here; FreshBaseInfo later supplies only the
                // icon data.
                mHeadIcon.SetIcon(sprite, texture);
            }
        }

        // 本人挑战时候的宠物队列信息
        this.mPetFormationList = new List<CPetFormationItem>();
        if (this.mPetFormationGoList != null)
        {
            for (int i = 0; i < this.mPetFormationGoList.Length; ++i)
            {
                if (null != this.mPetFormationGoList[i])
                {
                    CPetFormationItem item = this.mPetFormationGoList[i].GetComponent<CPetFormationItem>();
                    if (null == item)
                    {
                        // Objects lacking the component get one added, so each non-null entry
                        // yields a slot.
                        item = this.mPetFormationGoList[i].AddComponent<CPetFormationItem>();
                    }
                    this.mPetFormationList.Add(item);
                }
            }
        }

        // 战力
        if (null != this.mBattleScore)
        {
            this.mBattleScore.text = string.Empty;
        }
        // 奖励荣誉积分
        if (null != this.mRewardScore)
        {
            this.mRewardScore.text = string.Empty;
        }
        // 钻石积分
        if (null != this.mMyPetScore)
        {
            this.mMyPetScore.text = string.Empty;
        }
        // 我的排名
        if (null != this.mMyRank)
        {
            this.mMyRank.text = string.Empty;
        }

        if (null != this.mScoreBtn1)
        {
            // Both point buttons show the same PetPvPJiFen money tip.
            EventDelegate.Set(this.mScoreBtn1.onClick, OnClickMoneyTipBtn, (int)TConsumeType.PetPvPJiFen);
        }
        if (null != this.mScoreBtn2)
        {
            EventDelegate.Set(this.mScoreBtn2.onClick, OnClickMoneyTipBtn, (int)TConsumeType.PetPvPJiFen);
        }
    }

    override public void OnShow(System.Object showParam = null)
    {
        // Listening starts before the request goes out, so a refresh event raised after the
        // request already finds the handlers registered.
        SetEventListen(true);

        // 发送请求
        T3MsgHandle.MsgActivity.SendPetBattlePvPRequest();
        // Draws at once from the cached manager data, before any reply has arrived.
        this.FreshUI(null);
    }

    override public void OnRemove()
    {
        // Only references and the head icon are released here; event removal is left to OnClose.
        this.mChallengeTimes = null;
        this.mBattleScore = null;
        this.mRewardScore = null;
        this.mMyPetScore = null;
        this.mMyRank = null;
        this.mScoreBtn1 = null;
        this.mScoreBtn2 = null;
        this.mPetFormationGoList = null;

        this.mRankListView = null;
        this.mPlayerGo = null;
        if (null != this.mHeadIcon)
        {
            mHeadIcon.Clear();
            this.mHeadIcon = null;
        }
        
        if (null != this.mPetFormationList)
        {
            this.mPetFormationList.Clear();
            this.mPetFormationList = null;
        }
    }

    override public void OnClose()
    {
        this.SetEventListen(false); 
    }

    private void SetEventListen(bool bListen)
    {
        // A repeated call with the current state does nothing; for example, two OnShow calls
        // register each handler once.
        if (bListen == this.mEveListen)
        {
            return;
        }
        
        if (bListen)
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetPvPFresh, this.FreshUI);
            FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEPetFormationFresh, this.FreshBaseInfo);
            this.mEveListen = true;
        }
        else
        {
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetPvPFresh, this.FreshUI);
            FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEPetFormationFresh, this.FreshBaseInfo);
            this.mEveListen = false;
        }
    }

    #region 刷新
    private void FreshUI(ClientEvent evt)
    {
        // The argument is ignored; both passes read the singletons directly.
        this.FreshBaseInfo(null);
        this.FreshRankList();
    }

    // 本人挑战信息
    private void FreshBaseInfo(ClientEvent evt)
    {
        UserEntity user = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();

        // 本人的头像信息,player_sex:1男2女
        if (null != user && null != this.mHeadIcon)
        {
            // Skipped when there is no user entity; the head icon then keeps its earlier data.
            mHeadIcon.SetIconData(user.mPlayerSex, user.mPlayerRole, FenteDex.Singleton<NewCharInfoManager>.GetInstance().GetSelfFileID());
        }

        // 战力
        if (null != this.mBattleScore)
        {
            // The battle score shown is that of the player's PvP formation, not the PvE one.
            this.mBattleScore.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_battlescore"),
                                                   FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetBattleScore(ePetFormationType.UserPvP));
        }
        // 奖励荣誉积分
        if (null != this.mRewardScore)
        {
            this.mRewardScore.text = FenteDex.Singleton<CPetBattleManager>.GetInstance().mCurRewardScore.ToString();
        }
        // 钻石积分
        if (null != this.mMyPetScore && null != user)
        {
            this.mMyPetScore.text = ClientCommon.GetMoneyValueToMyriad(user.mPetPvPScore);
        }
        // 我的排名
        if (null != this.mMyRank)
        {
            uint myRank = FenteDex.Singleton<CPetBattleManager>.GetInstance().mMyPetPvPRank;
            // The rank is unsigned, so this test matches only 0, which shows the no-rank string; a
            // rank of 12 fills the pet_pvp_mine_rank format instead.
            if (myRank <= 0)
            {
                this.mMyRank.text = StringManagerParser.instance().GetStaticStringVal("pet_pvp_no_rank");
            }
            else
            {
                this.mMyRank.text = string.Format(StringManagerParser.instance().GetStaticStringVal("pet_pvp_mine_rank"), myRank);
            }
        }
        // 挑战次数
        if (null != this.mChallengeTimes)
        {
            int doneTime = FenteDex.Singleton<TimeManager>.GetInstance().GetDoneTime(0, 
                                                                                         (int)FenteDex.ECounterType.counter_petbattle_pvp);
            int totalTime = FenteDex.Singleton<TimeManager>.GetInstance().GetTotalTime(0,
                                                                                         (int)FenteDex.ECounterType.counter_petbattle_pvp);
            // Uses counter index 0 with the pet PvP counter type; a total of 0 or less shows the
            // unlimited string, otherwise done 2 of total 5 fills the format as 2 and 5.
            if (totalTime <= 0)
            {
                this.mChallengeTimes.text = StringManagerParser.instance().GetStaticStringVal("UnTimesLimit");
            }
            else
            {
                this.mChallengeTimes.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_challenge_times"), doneTime, totalTime);
            }
        }
        // 挑战出战队列
        if (null == this.mPetFormationList)
        {
            return;
        }
        for (int i = 0; i < this.mPetFormationList.Count; ++i)
        {
            if (null == this.mPetFormationList[i])
            {
                continue;
            }
            // The loop index selects the slot of the user's PvP formation and is also stored in
            // the item for its tap request.
            ZentaRix.PBPetBattleInfoOne petInfo = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetFormationInfo(i, ePetFormationType.UserPvP);
            this.mPetFormationList[i].Init(i, ePetFormationType.UserPvP, petInfo, false);
        }

    }

    // 刷新排名列表
    private void FreshRankList()
    {
        if (null != this.mRankListView)
        {
            // After clearing, one row is added per rank entry; each CPetPvPRankItem fills itself
            // from the manager's rank list in OnInitItem.
            this.mRankListView.Clear();
            
            int count = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetRankInfoCount();
            this.mRankListView.AddItem<CPetPvPRankItem>(count, false);
            
            int slot = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetMyRankSlot();
            // Scrolls the list to the row slot the manager reports for the player.
            this.mRankListView.MoveTo(slot, true);
        }
    }
    #endregion

    #region UI
    private void OnCloseClick()
    {
        // Closes only while visible, so a second call does nothing.
        if (GameUIManager.instance.IsPanelVisible(UI_PANEL_NAME.PET_PVP_PANEL))
        {
            GameUIManager.instance.CloseWindowToRollback(UI_PANEL_NAME.PET_PVP_PANEL);
        }
    }

    // 战斗记录
    private void OnFightRecordClick()
    {
        GameUIManager.instance.ShowWindow(UI_PANEL_NAME.PET_PVP_PREVIEW_PANEL);
    }

    // 挑战刷新
    private void OnFreshOpponentClick()
    {
        T3MsgHandle.MsgActivity.SendPetPvPMatchInfoRequest();
    }

    // 商店
    private void OnShopClick()
    {
        List<string> list = new List<string>();
        // The shop ID travels as a string inside the list given to ShowWindow.
        int junPinShopID = 8;		//精品ID
        list.Add(junPinShopID.ToString());
        GameUIManager.instance.ShowWindow(UI_PANEL_NAME.STORE_PANEL, true, list);
    }

    // 帮助
    private void OnHelpTipClick()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow(UI_PANEL_NAME.PET_PVP_PANEL);
    }

    // 货币图标点击事件
    private void OnClickMoneyTipBtn(int index)
    {
        // The int bound to the button in OnReflectionInit is cast back to the consume type here.
        TConsumeType consumeType = (TConsumeType)index;
        FenteDex.Singleton<FenteDex.MoneyManger>.GetInstance().ShowMoneyTip(consumeType);
    }
    #endregion
}
