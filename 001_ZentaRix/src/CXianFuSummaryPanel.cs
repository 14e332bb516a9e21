/*
 * Shows the end-of-battle summary for two sources: in a cross guild battle scene it reads
 * CrossGroupManager's reward data, otherwise IMBattleManager's result. Awake finds the child
 * widgets under Anchor/window. OnShow records the time and picks a branch by the scene's play
 * type. Each branch fills the two names, sizes the list to the larger side and sets the title
 * sprite. The OK button leaves the dungeon and closes the panel, but only after a set delay.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3StringManager;
using Common;

public class CXianFuSummaryPanel : GameUIPanelBase
{

    private UILabel mMyName;     
    private UILabel mOtName;

    private UILabel mScoreLab;
    private UIListView mListView;

    private UISprite mtitle;

    /// <summary>
    /// Time.time when the panel was shown; OnOkClicked measures the click delay from it.
    /// </summary>
    private float mLeaveTime;
    void Awake()
    {
        GameObject pGo = ObjectCommon.GetChild(gameObject, "Anchor/window", false);
        // If the window root is missing, every widget field stays null and the other methods' null
        // checks skip their work.
        if (null == pGo)
            return;
        mMyName = ObjectCommon.GetChildUILabel(pGo, "group0/l0");
        mOtName = ObjectCommon.GetChildUILabel(pGo, "group0/l2");
        mScoreLab = ObjectCommon.GetChildUILabel(pGo, "group0/l4");
        mListView = ObjectCommon.GetChildComponent<UIListView>(pGo, "group0/listview/ListView");
        UIButton btn = ObjectCommon.GetChildUIButton(pGo, "b1");
        if(null != btn)
            EventDelegate.Set(btn.onClick, OnOkClicked);
        mtitle = ObjectCommon.GetChildUISprite(pGo, "title0");
    }


    public override void OnShow(object showParam = null)
    {
        // Recorded before either branch, so the delay counts from the moment of showing.
        mLeaveTime = Time.time;
        if (Singleton<CMapManager>.GetInstance().CurScenePlayType == PBEScenePlayType.eSPT_CrossGuildBattle)
        {
            FlushSpanBattleUI();
        }
        else
        {
            Flush();
        }
    }

    public override void OnRemove()
    {
        mListView = null;
        mtitle = null;
        mOtName = null;
        mMyName = null;
        mScoreLab = null;
    }
    public override void OnClose()
    {

    }

    /// <summary>
    /// Compares the winner id with the player's guild id: equal uses sprite shengli, 0 uses pingju,
    /// any other id uses shibai; the title is then made visible.
    /// </summary>
    void FlushResultSprite(ulong winIuId)
    {
        if (null == mtitle)
        {
            return;
        }
        ulong myGId = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildID;
        if (winIuId == myGId)
        {
            mtitle.spriteName = "shengli";
        }
        else if (winIuId == 0)
        {
            mtitle.spriteName = "pingju";
        }
        else
        {
            mtitle.spriteName = "shibai";
        }
        mtitle.gameObject.SetActive(true);
    }

    void FlushSpanBattleResult(ulong winID)
    {
        if (null == mtitle)
        {
            return;
        }
        // Spectators of the battle get no title at all.
        if (FenteDex.Singleton<DungeonManager>.GetInstance().IsWatchBattle())
        {
            mtitle.gameObject.SetActive(false);
            return;
        }

        // A winner id of 0 sets shibai and returns without changing the title's visibility.
        if (winID == 0)
        {
            mtitle.spriteName = "shibai";
            return;
        }

        ulong myGId = FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildID;   
        if (winID == myGId)
        {
            mtitle.spriteName = "shengli";
        }
        else
        {
            mtitle.spriteName = "shibai";
        }
        mtitle.gameObject.SetActive(true);
    }

    private void Flush()
    {
        string myGName = string.Empty;
        string otGName = string.Empty;

        PBMsgIUBtlEndNotice IMResultData = FenteDex.Singleton<IMBattleManager>.GetInstance().GetIMBattleResultData();
        // Without result data nothing is drawn.
        if (null == IMResultData) return;
        
        bool result = FenteDex.Singleton<IMBattleManager>.GetInstance().GetIMBattleGroupName(out myGName, out otGName);
        // If the group names can't be read, the static MyGroupName and OtherGroupName texts are
        // used.
        if (!result)
        {
            myGName = StringManagerParser.instance().GetStaticStringVal("MyGroupName");
            otGName = StringManagerParser.instance().GetStaticStringVal("OtherGroupName");
        }

        if (null != mMyName)
            mMyName.text = myGName;

        if (null != mOtName)
            mOtName.text = otGName;

        PBBtlEndCampInfo selfResult = FenteDex.Singleton<IMBattleManager>.GetInstance().GetSelfCampInfo();
        PBBtlEndCampInfo rivalryResult = FenteDex.Singleton<IMBattleManager>.GetInstance().GetRivalryCampInfo();

        if (null == selfResult || null == rivalryResult || null == selfResult.member_infos || null == rivalryResult.member_infos)
            return;

        // The row count is the larger member list, e.g. 5 members against 3 gives 5 rows.
        int count = selfResult.member_infos.Count > rivalryResult.member_infos.Count ? selfResult.member_infos.Count : rivalryResult.member_infos.Count;
        if (null == mListView)
            return;

        mListView.Clear();
        mListView.AddItem<UIPlayerInfo>(count, false);

        // The title comes from win_iu_id, so a 0 there shows pingju.
        FlushResultSprite(IMResultData.win_iu_id);

        if (null != mScoreLab)
            mScoreLab.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GuildBattle_Add_Score"), selfResult.btl_score);
    }

    private void OnOkClicked()
    {
        // Clicks within MeleeSummaryTime seconds of showing are ignored, e.g. shown at 100.0 with
        // a setting of 5, a click at 103.0 is ignored and one at 105.0 goes through.
        if (Time.time - mLeaveTime < xyjClient.Setting.MeleeSummaryTime)
        {
            return;
        }
        // Leaves the dungeon first, then closes the panel.
        FenteDex.Singleton<DungeonManager>.GetInstance().LeaveDungeon();
        GameUIManager.instance.CloseWindowToRollback("bangpai_summary_panel");
    }

    private void FlushSpanBattleUI()
    {
        if (null != mScoreLab)
        {
            // The score label is blank in this mode.
            mScoreLab.text = string.Empty;
        }

        if (null == mMyName || null == mOtName)
        {
            return;
        }

        PBImpBattleEnd battleResultData = FenteDex.Singleton<CrossGroupManager>.GetInstance().GetCurBattleRewardInfo();

        if (null == battleResultData)
        {
            return;
        }

        if (null == battleResultData.camp_a || null == battleResultData.camp_a.camp || null == battleResultData.camp_b || null == battleResultData.camp_b.camp)
        {
            return;
        }

        // An externGWId of 0 leaves this name blank.
        if (0 == battleResultData.camp_a.camp.externGWId)
        {
            mMyName.text = string.Empty;
        }
        else
        {
            // externGWId is split in two: % 10 gives the camp-name key and / 10 the server key,
            // e.g. 1234 gives 4 and 123; then the guild name and score_a.
            mMyName.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Result"), T3MsgHandle.MsgNewRank.GetCurCampName((int)battleResultData.camp_a.camp.externGWId % 10), battleResultData.camp_a.camp.name, FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)(battleResultData.camp_a.camp.externGWId / 10)), battleResultData.score_a);
        }
       
        if (0 == battleResultData.camp_b.camp.externGWId)
        {
            mOtName.text = string.Empty;
        }
        else
        {
            mOtName.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SpanBattle_Guild_Result"), T3MsgHandle.MsgNewRank.GetCurCampName((int)battleResultData.camp_b.camp.externGWId % 10), battleResultData.camp_b.camp.name, FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID((int)(battleResultData.camp_b.camp.externGWId / 10)), battleResultData.score_b);
        }

        if (null == mListView)
        {
            return;
        }

        // The list is cleared before the member lists are checked, so a result without them shows
        // an empty list.
        mListView.Clear();

        if (null == battleResultData.camp_a.member_reward_list || null == battleResultData.camp_b.member_reward_list)
        {
            return;
        }

        int compCount = battleResultData.camp_a.member_reward_list.Count;
        int otherCount = battleResultData.camp_b.member_reward_list.Count;
        int count = compCount > otherCount ? compCount : otherCount;

        mListView.AddItem<UIRewardItem>(count, false);

        // battle_end 3 passes camp_a's externId as the winner, 4 passes camp_b's, and any other
        // value passes 0; FlushSpanBattleResult compares that id with the player's guild id.
        if (3 == battleResultData.battle_end)
        {
            FlushSpanBattleResult(battleResultData.camp_a.camp.externId);
        }
        else if (4 == battleResultData.battle_end)
        {
            FlushSpanBattleResult(battleResultData.camp_b.camp.externId);
        }
        else
        {
            FlushSpanBattleResult(0);
        }
    }
}
