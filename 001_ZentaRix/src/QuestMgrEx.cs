/*
 * Keeps the client's copy of quest state sent by the server and answers queries about it for
 * panels, NPC heads, tracking and item pickup. Server responses enter through the On...Response
 * handlers, which switch on op_type: ALL_REQ merges a full list through CheckInitQuestList, PUSH
 * appends quests, CHANGED copies goal, state and rewards onto the stored entry with the same
 * quest_id, and DEL_REQ removes that entry. After changing the lists, most handlers raise client
 * events so listeners refresh. Achievement-style quests live in mOtherQuestList and the rest share
 * mCurAllQuestList. Outgoing requests all go through one quest message sender, and an XML
 * reward-notice config loaded through the config loader is matched against player level and marked
 * removed when its quest leaves the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Logic.Utility;
using DataCenter;
using ZentaRix;
using Common;
using FenteDex;
using T3Sheets;
using UnityEngine;
using CommonDefineEx = UI.CommonDefineEx;

/// <summary>
/// Singleton holding two quest lists plus some UI and item-use state; the handlers below mutate
/// stored PBQuest objects in place, so callers holding a returned quest see later updates.
/// </summary>
internal class QuestMgrEx : Singleton<QuestMgrEx>
{
    /// <summary>
    /// Main store for most quest categories (main line, daily, VIP, group and random events).
    /// Entries are updated field by field rather than replaced, and removal is by the first entry
    /// whose quest_id matches.
    /// </summary>
    public List<PBQuest> mCurAllQuestList = new List<PBQuest>();
    /// <summary>
    /// Set when an ALL_REQ response finds an acceptable quest offered by the selected NPC, so
    /// plot-guide code can ask which quest triggered it.
    /// </summary>
    private uint mCurQuestID;
    /// <summary>
    /// Store for quests routed through OnOtherQuestResponse; it is read only through
    /// GetOtherQuestList and stays null until Init or the first such response creates it.
    /// </summary>
    private List<PBQuest> mOtherQuestList;
    public LoadSliderCompleteHandle LoadCompleteEvent;
    /// <summary>
    /// Pending inventory slot and count for SendUseItem; a count of zero or less means nothing is
    /// sent, and both fields go back to zero after a request is made.
    /// </summary>
    public int mUseItemSlot; 
    public int mUseItemCount;
    public TMoveToWorkType OpType;  // 跑动类型 eDaojuMoveTo:道具  ePortalWay:传送阵
    public string mUseSheetName = String.Empty;

    public bool isTickFlag = true;
    /// <summary>
    /// When set, the next find-load-task-end event makes OnTeleport parse mPortalStr as a link tag
    /// and then clear both fields, so a stored tag runs at most once.
    /// </summary>
    public bool mPortalFlag = false;  
    /// <summary>
    /// Item sheet name that GetPortal looks for in the bag; the match is an exact string
    /// comparison.
    /// </summary>
    public string mPortal = "020001015.sitem";
    public string mPortalStr = String.Empty;
    public int mCollectTime = 0;
    public EProgressType mProgressType = EProgressType.eProgressQuest;
    public List<PBQuest> mCurTabList;
    public bool mIsRecovery;
    public uint mRecoveryQuestId;


    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Both lists are recreated here, so calling Init again drops any quests already held.
        mOtherQuestList = new List<PBQuest>();
        mCurAllQuestList = new List<PBQuest>();

        // Clear removes this same handler, so Init has to run again after Clear before stored
        // portal tags will fire on the load-end event.
        ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFindLoadTaskEnd, OnTeleport);

        // Registers the loader for the quest_reward_notice config; LoadQuestRewardNoticeConfig
        // parses it and ClearConfig drops it when the loader unloads.
        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eQuestNoticeConfig, "quest_reward_notice", LoadQuestRewardNoticeConfig, ClearConfig);
    }

    public void Clear()
    {
        // Null checks let Clear run even if Init never ran and the lists were never created.
        if (mOtherQuestList != null)
        { 
            mOtherQuestList.Clear();
        }
        if (mCurAllQuestList != null)
        {
            mCurAllQuestList.Clear();
        }
        ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFindLoadTaskEnd, OnTeleport);
        // Raised with no parameter after the lists are emptied, so trackers refresh against an
        // empty quest set.
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
        mIsRecovery = false;
        mRecoveryQuestId = 0;
        // Puts every reward notice back to visible; the loaded config itself is kept, only its
        // per-notice state is reset.
        ResetRewardNoticeState();
    }

    private void OnTeleport(ClientEvent eve)
    {
        // The flag check means only the first load-end event after a tag is stored acts on it;
        // later events do nothing until a new tag and flag are set.
        if (mPortalFlag)
        {
            mPortalFlag = false;
            ClientCommon.parseETag(mPortalStr);
            mPortalStr = String.Empty;
        }
    }

    private void OpenEvent(ClientEvent eve)
    {
        // The main interface is reopened only when the current map's play type is something other
        // than the main city.
        PBEScenePlayType sceneType = CMapManager.GetInstance().GetScenePlayType(GameClient.GetInstance().MapID);
        if (sceneType != PBEScenePlayType.eSPT_MainCity)
        {
            this.OpenMain();
        }
    }

    public void OpenMain()
    {
        GameUIManager.instance.ShowWindow("chat_bubble_panel", true);
        GameUIManager.instance.ShowWindow("main_interface_panel", true);
        // The change event carries true as its single parameter; if AddEvent returns null no
        // parameter is attached.
        ClientEvent mainChangeEvent = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMainInterfaceChange);
        if (mainChangeEvent != null)
        {
            mainChangeEvent.AddParameter(true);
        }
        // Closing the talk panel comes after the main windows are shown.
        GameUIManager.instance.CloseWindowToRollback("talk_panel");
    }
    #region 使用按件相关
    /// <summary>
    /// 优先使用三级魔法安神香
    /// </summary>
    public bool GetPortal()
    {
        // Walks the bag in the inventory manager's sorted order, skipping empty locations, slots
        // with no item, and items whose sheet or sheet name is missing; returns true at the first
        // sheet name equal to mPortal and false for an empty bag or no match.
        List<INVENTORY.TInvLocation> invLocList = PlayerInvManager.GetInstance().GetSortedList(TItemAssemble.enBag);
        for (int i = 0; i < invLocList.Count; i++)
        {
            if (invLocList[i] == null)
            {
                continue;
            }
            GameItemSlot item = PlayerInvManager.GetInstance().GetItem(invLocList[i]);
            if (item == null)
            {
                continue;
            }
            ItemSheet itemSheet = item.GetSheet();
            if (itemSheet == null || itemSheet.sheetID == null || String.IsNullOrEmpty(itemSheet.sheetID.Name))
            {
                continue;
            }
            if (itemSheet.sheetID.Name.Equals(mPortal))
            {
                return true;
            }
        }
        return false;
    } 

    #endregion

    /// <summary>
    /// 主动取消采集
    /// </summary>
    public void InitiativeCancelCollection()
    {
        UserEntity player = EntityManager.GetInstance().GetUserEntity();
        // The dungeon collect flag is cleared only when there is no player or the player is not in
        // collect mode; the panel close and pet clearing below happen in every case.
        if (player == null || !player.IsCollectMode())
        {
            DungeonManager.GetInstance().mIsCollot = false;
        }
        
        GameUIManager.instance.CloseWindowToRollback("collect_panel");
        TreasureMapManager.GetInstance().ClearPet();
    }

    /// <summary>
    /// 返回可接，可提取任务
    /// </summary>
    /// <param name="pbCanAccResponse"></param>
    public void OnCacAccQuestResonse(PBQuestChangeResponse pbCanAccResponse)
    {
        if (pbCanAccResponse == null)
        {
            Debug.LogError("null == pbCanAccResponse");
            return;
        }

        // Only ALL_REQ and DEL_REQ change state here; any other op type falls to default and only
        // the refresh events at the end are raised.
        uint opType = pbCanAccResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                {
                    // Merges the full list into mCurAllQuestList rather than replacing it.
                    CheckInitQuestList(pbCanAccResponse.quest_list);
                    // 寻找到当前NPC的剧情
                    NPCEntity pNpc = EntityManager.GetInstance().GetSelectNPC();
                    // With no selected NPC, or while a guide is running, the plot lookup is
                    // skipped; the break on the guide check leaves the switch, so the refresh
                    // events below still fire.
                    if (pNpc != null)
                    {
                        if (CGuideManager.GetInstance().HasGuide()) break;
                        // Skips null entries, quests with no accept NPC (alias 0) and daily
                        // quests, then stops at the first quest this NPC offers that is still in
                        // the Inanctive state.
                        foreach (PBQuest quest in mCurAllQuestList)
                        {
                            // 判断是否为当前NPC发起的可接任务
                            if (quest == null || quest.npc_accept == 0 || quest.quest_type == (uint)QuestType.MISSION_TYPE_DAILY)
                            {
                                continue;
                            }
                            // For an Inanctive quest GetQuestPlotID returns acc_story_id, so the
                            // plot-guide event carries the accept story and mCurQuestID records
                            // which quest it belongs to.
                            if (quest.npc_accept == pNpc.GetNpcAlias() && quest.quest_state == (uint) QuestState.QuestInanctive)
                            {
                                string strPlotID = GetQuestPlotID(quest);
                                SetCurQuestID(quest.quest_id);
                                ClientEvent clientEvent =
                                    ClientEventManager.GetInstance()
                                        .AddEvent(GameEventID.emEvent_Quest_PlotGuide);
                                if (clientEvent != null)
                                {
                                    clientEvent.AddParameter(strPlotID);
                                }
                                break;
                            }
                        }
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    // For each incoming quest only the first stored entry with the same id is
                    // removed; ids not held locally are ignored and no reward-notice report is
                    // sent on this path.
                    for (int i = 0; i < pbCanAccResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbCanAccResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                mCurAllQuestList.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }
        // Raised for every non-null response, whatever the op type, followed by a refresh of NPC
        // head markers.
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        // 更新NPC头顶任务状态。
        EntityManager.GetInstance().UpdateNPCHead();
    }

    /// <summary>
    /// 返回已接任务
    /// </summary>
    /// <param name="pbAcceptedQuestResponse"></param>
    public void OnAcceptedQuestResponse(PBQuestChangeResponse pbAcceptedQuestResponse)
    {
        if (pbAcceptedQuestResponse == null)
        {
            Debug.LogError("null == pbAcceptedQuestResponse");
            return;
        }

        // Any code other than success returns here, the listed quest error codes included, without
        // touching the list or raising events.
        if (pbAcceptedQuestResponse.ret_code != T3ErrorDefine.ERROR_SUCCESS)
        {
            if (pbAcceptedQuestResponse.ret_code == (uint)ZentaRix.T3ErrorDefineOfQuest.ERROR_STATUS_NO_PREV_QUEST_NO_FINISH ||
                pbAcceptedQuestResponse.ret_code == (uint)ZentaRix.T3ErrorDefineOfQuest.ERROR_STATUS_NO_CONFIG ||
                pbAcceptedQuestResponse.ret_code == (uint)ZentaRix.T3ErrorDefineOfQuest.ERROR_STATUS_ZBJ_IS_FULL||
                pbAcceptedQuestResponse.ret_code == (uint)ZentaRix.T3ErrorDefineOfQuest.ERROR_STATUS_QUEST_NOT_AVAILABLE)
            {
                return;
            }
            return;
        }

        // Becomes true when a CHANGED entry arrives with the same quest_state it already had, and
        // then suppresses the final GEFlushQuestState for the whole response. Example: stored
        // Active, incoming Active sets it; stored Active, incoming CanCommit leaves it false and
        // the flush fires.
        bool isFlush = false;
        uint opType = pbAcceptedQuestResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbAcceptedQuestResponse.quest_list);
                break;

            // PUSH adds newly accepted quests; entries are appended as received, with no lookup
            // for an existing entry with the same id.
            case (uint) PBQuestOpType.PBQUESTOP_PUSH:
                {
                    for (int i = 0; i < pbAcceptedQuestResponse.quest_list.Count; ++i)
                    {
                        if (pbAcceptedQuestResponse.quest_list[i] == null)
                        {
                            continue;
                        }
                        // The accept cutscene is started before the quest is added and before the
                        // tracking event is raised.
                        if (pbAcceptedQuestResponse.quest_list[i].acc_cinema_id > 0)
                        {
                            CCinemaManager.GetInstance().PlayCutscene(Common.ECutsceneType.eCT_Task, (int)pbAcceptedQuestResponse.quest_list[i].acc_cinema_id, null, null);  //开启剧情动画
                        }
                        mCurAllQuestList.Add(pbAcceptedQuestResponse.quest_list[i]);

                        //刷新追踪
                        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
                        // The tracking event carries the new quest's id, so the tracker can switch
                        // to it.
                        if (eve != null)
                        {
                            eve.AddParameter(pbAcceptedQuestResponse.quest_list[i].quest_id);
                        }

                        if (pbAcceptedQuestResponse.quest_list[i].quest_type == (uint)QuestType.MISSION_TYPE_ZHUXIAN)
                        {
                            //判断是否超级核心节点
                            UserEntity player = EntityManager.GetInstance().GetUserEntity();
                            // For main-line quests, a platform event is sent while the player's
                            // level is below the configured EventNodeCollectionMaxLevel; the
                            // numeric codes are passed through unchanged.
                            if (player != null)
                            {
                                if (player.GetLevelValue() < xyjClient.Setting.EventNodeCollectionMaxLevel)
                                {
                                    //激活、主线1(任务编号)
                                    int id = (int)pbAcceptedQuestResponse.quest_list[i].quest_id;
                                    PlatformManger.instance.NewEventNodeCollectionFunc(30102, 30100, id.ToString());
                                }
                            }
                        }
                    }
                    // The accept prompt is shown once per PUSH response, however many quests it
                    // carried, and also when every entry was null.
                    MessagePromptMgr.GetInstance().AddMessagePromptByStaticString("ReceiveMission", "ReceiveMission", null, AudioConfigManager.GetInstance().GetAudioNameByType(ExAudioType.MissionAccept), EmMessagePopType.EmDonotAffectOthers, 0.8f);
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < pbAcceptedQuestResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbAcceptedQuestResponse.quest_list[i];
                        // An incoming entry without a rewards list is skipped entirely, so its
                        // goal and state are not copied either.
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                // Fields are copied onto the stored object instead of replacing
                                // it, keeping references held elsewhere current; award_state is
                                // not copied on this path.
                                mCurAllQuestList[j].goal = q.goal;
                                if (mCurAllQuestList[j].quest_state == q.quest_state)
                                {
                                    isFlush = true;
                                }
                                mCurAllQuestList[j].quest_state = q.quest_state;
                                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestCommitNB);
                                }
                                // Rewards are cleared and refilled from the incoming list, so the
                                // stored entry ends with exactly the server's reward entries.
                                if (mCurAllQuestList[j].rewards != null)
                                {
                                    mCurAllQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mCurAllQuestList[j].rewards.Add(q.rewards[k]);
                                }

                                // Optional timing log for one quest id chosen in settings.
                                if (xyjClient.Setting != null && xyjClient.Setting.OpenLogTaskId == true 
                                    && questID == xyjClient.Setting.LogTaskId)
                                {
                                    DebugLog.Log("receive from server the questid , time is:" + RealTime.time);
                                }
                                break;
                            }
                        }
                    }
                    // Raised once after all changed entries are applied, even when none matched.
                    ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshTraceProcess);
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    // A DEL_REQ whose sub type is a close is handled by GiveUpQuest; if it removed
                    // anything, the cutscene, tracking, report, prompt and pet bubble steps below
                    // are skipped.
                    if (GiveUpQuest(pbAcceptedQuestResponse))
                    {
                        break;
                    }
    
                    for (int i = 0; i < pbAcceptedQuestResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbAcceptedQuestResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                // The completion cutscene id is read from the stored entry before
                                // the entry is removed.
                                if (mCurAllQuestList[j].com_cinema_id > 0)
                                {
                                    CCinemaManager.GetInstance().PlayCutscene(Common.ECutsceneType.eCT_Task, (int)mCurAllQuestList[j].com_cinema_id, null, null);  //开启剧情动画
                                }

                                //刷新任务追踪
                                ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GETrackCommit);
                                // The commit-tracking event carries the removed quest id so the
                                // tracker can drop it.
                                if (eve != null)
                                {
                                    eve.AddParameter(questID);
                                }

                                //判断是否超级核心节点
                                if (q.quest_type == (uint)QuestType.MISSION_TYPE_ZHUXIAN)
                                {
                                    // The main-line check uses the incoming quest's type, not the
                                    // stored one.
                                    UserEntity player = EntityManager.GetInstance().GetUserEntity();
                                    if (player != null)
                                    {
                                        if (player.GetLevelValue() < xyjClient.Setting.EventNodeCollectionMaxLevel)
                                        {
                                            //提交、主线1(任务编号)
                                            PlatformManger.instance.NewEventNodeCollectionFunc(30103, 30100, questID.ToString());
                                        }
                                    }
                                }

                                // Removal happens before the notice report, and
                                // SendReportWhileRemoveQuest marks any reward notice tied to this
                                // id as removed.
                                mCurAllQuestList.RemoveAt(j);
                    
                                SendReportWhileRemoveQuest(questID);
                                break;
                            }
                        }
                    }
                    // The finish prompt and pet bubble fire once per DEL_REQ response that reaches
                    // this point, even if no stored id matched.
                    MessagePromptMgr.GetInstance().AddMessagePromptByStaticString("FinishMission", "Achievement", null, AudioConfigManager.GetInstance().GetAudioNameByType(ExAudioType.MissionFinish), EmMessagePopType.EmDonotAffectOthers, 0.8f);
                    PetEmotionManager.GetInstance().TriggerBubbleSpeak(PetEmotionManager.EmPetEmotionType.FinishMission);

                }
                break;

            default:
                break;
        }

        // PUSH, DEL_REQ and ALL_REQ never set isFlush, so they always end with a quest-state
        // flush; CHANGED skips it when any entry kept its state.
        if (isFlush == false)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        }

        // 更新NPC头顶任务状态。
        EntityManager.GetInstance().UpdateNPCHead();
    }

    /// <summary>
    /// 每日任务
    /// </summary>
    /// <param name="pbResponse"></param>
    public void OnDailyResponse(ZentaRix.PBQuestChangeResponse pbResponse)
    {
        if (pbResponse == null)
        {
            Debug.LogError("null == pbResponse");
            return;
        }

        // Controls the final GEDailyChanged event: false lets it fire, true suppresses it.
        bool isFlush = false;
        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint) PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }

                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                mCurAllQuestList[j].goal = q.goal;
                                // Same rule as the accepted handler: an unchanged state marks the
                                // response as not needing the daily-changed event.
                                if (mCurAllQuestList[j].quest_state == q.quest_state)
                                {
                                    isFlush = true;
                                }
                                mCurAllQuestList[j].quest_state = q.quest_state;
                                // Unlike the accepted handler, each daily quest reaching CanCommit
                                // also shows the finish prompt, so several in one response give
                                // several prompts.
                                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestCommitNB);
                                    MessagePromptMgr.GetInstance().AddMessagePromptByStaticString("FinishMission", "Achievement", null, AudioConfigManager.GetInstance().GetAudioNameByType(ExAudioType.MissionFinish), EmMessagePopType.EmDonotAffectOthers, 0.8f);
                                }
                                if (mCurAllQuestList[j].rewards != null)
                                {
                                    mCurAllQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mCurAllQuestList[j].rewards.Add(q.rewards[k]);
                                }
                                // Quests of type GUILD4 also force a quest-state flush per matched
                                // entry.
                                if (mCurAllQuestList[j].quest_type == (int)ZentaRix.QuestType.MISSION_TYPE_GUILD4)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
                                }
                                break;
                            }
                        }
                    }
                    // Raised once after all changed entries, even when none matched.
                    ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshDailyProcess);
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                // The GUILD4 flush and the platform event for daily, BIANJING and
                                // JUNTUAN quests both read the stored entry's type before it is
                                // removed.
                                if (mCurAllQuestList[j].quest_type == (int)ZentaRix.QuestType.MISSION_TYPE_GUILD4)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
                                }
                                if (mCurAllQuestList[j].quest_type == (uint) QuestType.MISSION_TYPE_DAILY ||
                                    mCurAllQuestList[j].quest_type == (uint) QuestType.MISSION_TYPE_BIANJING ||
                                    mCurAllQuestList[j].quest_type == (uint) QuestType.MISSION_TYPE_JUNTUAN)
                                {
                                    //提交、任务编号
                                    PlatformManger.instance.NewEventNodeCollectionFunc(30103, 30100, questID.ToString());
                                }
                                mCurAllQuestList.RemoveAt(j);
                                SendReportWhileRemoveQuest(questID);
                                // With the task panel open, a targeted remove-one event carrying
                                // the id is raised and GEDailyChanged is suppressed; with it
                                // closed, isFlush is set back to false. Each removal overwrites
                                // isFlush, so the last matched quest decides.
                                if (GameUIManager.instance.IsPanelVisible("task_panel"))
                                {
                                    isFlush = true;
                                    ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEDailyRemoeveOne);
                                    if (eve != null)
                                    {
                                        eve.SetID(GameEventID.GEDailyRemoeveOne);
                                        eve.AddParameter(questID);
                                    }
                                }
                                else
                                {
                                    isFlush = false;
                                }
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }

        // After ALL_REQ and any unmatched DEL_REQ, isFlush is still false, so GEDailyChanged
        // fires.
        if (isFlush == false)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEDailyChanged);
        }
    }

    /// <summary>
    ///  其他任务，成就，主角成长、奇遇
    /// </summary>
    /// <param name="pbResponse"></param>
    public void OnOtherQuestResponse(PBQuestChangeResponse pbResponse)
    {
        if (pbResponse == null)
        {
            Debug.LogError("null == pbResponse");
            return;
        }
        // Created here on demand, so this handler works even if Init never ran.
        if (mOtherQuestList == null)
        {
            mOtherQuestList = new List<PBQuest>();
        }

        uint opType = pbResponse.op_type;
        List<PBQuest> quests = pbResponse.quest_list;
        // A null quest list returns before any event is raised.
        if (quests == null)
        {
            return;
        }
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                {
                    // ALL_REQ replaces the whole other-quest list, unlike the merge used for
                    // mCurAllQuestList; null entries are copied in as well.
                    mOtherQuestList.Clear();
                    for (int i = 0; i < quests.Count; ++i)
                    {
                        mOtherQuestList.Add(quests[i]);
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < quests.Count; ++i)
                    {
                        PBQuest q = quests[i];
                        // Entries without a rewards list are skipped, as in the other CHANGED
                        // paths.
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mOtherQuestList.Count; ++j)
                        {
                            if (mOtherQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mOtherQuestList[j].quest_id == questID)
                            {
                                // No isFlush tracking here; state and goal are copied and
                                // award_state is copied as well.
                                mOtherQuestList[j].goal = q.goal;
                                mOtherQuestList[j].quest_state = q.quest_state;
                                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestCommitNB);
                                    // An achievement that becomes committable is also reported to
                                    // the platform SDK as unlocked, using its quest id as a
                                    // decimal string.
                                    if (q.quest_type == (uint)QuestType.MISSION_TYPE_ACHIEVEMENT)
                                    {
                                        PlatformManger.instance.SDKUnlockedAchievement(q.quest_id.ToString());
                                    }
                                }
                                if (mOtherQuestList[j].rewards != null)
                                {
                                    mOtherQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mOtherQuestList[j].rewards.Add(q.rewards[k]);
                                }
                                mOtherQuestList[j].award_state = q.award_state;
                                break;
                            }
                        }
                    }
                
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                for (int i = 0; i < quests.Count; ++i)
                {
                    PBQuest q = quests[i];
                    if (q == null)
                    {
                        continue;
                    }
                    uint questID = q.quest_id;
                    for (int j = 0; j < mOtherQuestList.Count; ++j)
                    {
                        if (mOtherQuestList[j] == null)
                        {
                            continue;
                        }
                        if (mOtherQuestList[j].quest_id == questID)
                        {
                            // Only the first stored match is removed, followed by the
                            // reward-notice report for that id.
                            mOtherQuestList.RemoveAt(j);
                            SendReportWhileRemoveQuest(questID);
                            break;
                        }
                    }
                }
                break;

            default:
                break;
        }

        // 判断是否为新开服务器无功能广播（如成就点达到40点解锁功能）
        ClientEventManager.GetInstance().AddEvent(GameEventID.GENewServerChange);
        // Raised after every response with a non-null list; only DEL_REQ attaches the op type and
        // the incoming quest list as parameters, so listeners can tell which quests left.
        ClientEvent otherQuestChanged = ClientEventManager.GetInstance().AddEvent(GameEventID.GEOtherQuestChanged);
        if (otherQuestChanged != null && opType == (uint)PBQuestOpType.PBQUESTOP_DEL_REQ)
        {
            otherQuestChanged.AddParameter(opType);
            otherQuestChanged.AddParameter(quests);
        }
        // 红点通知  
        WelfareManager.GetInstance().RedDotOfAchive();
    }

    public void OnVIPQuestResponse(PBQuestChangeResponse pbResponse)
    {
        // Unlike most handlers, a null quest list is also rejected here before any state change.
        if (pbResponse == null || pbResponse.quest_list == null)
        {
            Debug.LogError("null == pbResponse");
            return;
        }

        // The VIP change event is raised only when something was actually applied: a full list, or
        // at least one matched change or removal.
        bool isRefreshUI = false;
        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint)PBQuestOpType.PBQUESTOP_ALL_REQ:
                // VIP quests are merged into mCurAllQuestList, not mOtherQuestList; the guard
                // above means the list is non-null here, so this is true for every ALL_REQ.
                isRefreshUI = (pbResponse.quest_list != null);
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint)PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                // No commit-ready event is raised for VIP quests; the UI is told
                                // through GEVIPQuestChange instead.
                                isRefreshUI = true;
                                mCurAllQuestList[j].goal = q.goal;
                                mCurAllQuestList[j].quest_state = q.quest_state;
                                if (mCurAllQuestList[j].rewards != null)
                                {
                                    mCurAllQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mCurAllQuestList[j].rewards.Add(q.rewards[k]);
                                }
                                // award_state is kept in step because GetCanAwardVIPQuestNB and
                                // GetOtherQuestCanCommitNB count on it.
                                mCurAllQuestList[j].award_state = q.award_state;
                                break;
                            }
                        }
                    }
                }
                break;

            case (uint)PBQuestOpType.PBQUESTOP_DEL_REQ:
                for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                {
                    PBQuest q = pbResponse.quest_list[i];
                    if (q == null)
                    {
                        continue;
                    }
                    uint questID = q.quest_id;
                    for (int j = 0; j < mCurAllQuestList.Count; ++j)
                    {
                        if (mCurAllQuestList[j] == null)
                        {
                            continue;
                        }
                        if (mCurAllQuestList[j].quest_id == questID)
                        {
                            isRefreshUI = true;
                            // Removal plus reward-notice report for the matched id.
                            mCurAllQuestList.RemoveAt(j);
                            SendReportWhileRemoveQuest(questID);
                            break;
                        }
                    }
                }
                break;

            default:
                break;
        }

        if (isRefreshUI)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEVIPQuestChange); 
        }
    }

    public void OnCanQuestResponse(PBQuestChangeResponse pbResponse)
    {
        if (pbResponse == null)
        {
            Debug.LogError("null == pbAcceptedQuestResponse");
            return;
        }
        // Only a successful can-accept code does anything: it turns the custom joystick's touch
        // input back on when both objects exist; other codes change nothing.
        if (pbResponse.ret_code == (int) PBQuestCanAccRetCode.PBQUESTCANACCRETCODE_OK)
        {
            if (CustomManager.GetInstance().CustomJoystickInput != null
                && CustomManager.GetInstance().CustomJoystickInput.easyTouch != null)
            {
                CustomManager.GetInstance().CustomJoystickInput.easyTouch.enable = true;
            }
        }
    }
    
    /// <summary>
    /// 是否和组队队员任务一致
    /// </summary>
    /// <param name="pbResponse"></param>
    public void OnAccQuestGroupResponse(PBQuestChangeResponse pbResponse)
    {
        // Handles quests shared with team members; the structure matches the accepted handler
        // without the cutscenes, prompts or platform events.
        if (pbResponse == null || pbResponse.quest_list == null)
        {
            Debug.LogError("null == pbAcceptedQuestResponse");
            return;
        }

        bool isFlush = false;
        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint) PBQuestOpType.PBQUESTOP_PUSH:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        if (pbResponse.quest_list[i] == null)
                        {
                            continue;
                        }
                        // PUSH skips quests the list already contains according to List.Contains,
                        // which compares with PBQuest's equality.
                        if (!mCurAllQuestList.Contains(pbResponse.quest_list[i]))
                        {
                            //添加任务追踪
                            mCurAllQuestList.Add(pbResponse.quest_list[i]);
                            // The tracking event here has no quest id attached, unlike the
                            // accepted handler's PUSH path.
                            ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
                        }
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                mCurAllQuestList[j].goal = q.goal;
                                if (mCurAllQuestList[j].quest_state == q.quest_state)
                                {
                                    isFlush = true;
                                }
                                mCurAllQuestList[j].quest_state = q.quest_state;
                                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestCommitNB);
                                }
                                if (mCurAllQuestList[j].rewards != null)
                                {
                                    mCurAllQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mCurAllQuestList[j].rewards.Add(q.rewards[k]);
                                }
                                break;
                            }
                        }
                    }
                    // Raised once after all changed entries are applied.
                    ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshTraceProcess);
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                //删除任务追踪
                                ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GETrackCommit);
                                if (eve != null)
                                {
                                    eve.AddParameter(questID);
                                }

                                // Removal here sends no reward-notice report and plays no
                                // completion cutscene.
                                mCurAllQuestList.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }

        if (isFlush == false)
        {
            // Same flush rule as the accepted handler: skipped only when a CHANGED entry kept its
            // state.
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        }
    }

    /// <summary>
    /// 随机事件
    /// </summary>
    public void OnAccQuestRandResponse(PBQuestChangeResponse pbResponse)
    {
        // Random-event quests go through the same steps as the group handler above: merge, append
        // if absent, in-place change, removal with a commit-tracking event.
        if (pbResponse == null || pbResponse.quest_list == null)
        {
            Debug.LogError("null == pbAcceptedQuestResponse");
            return;
        }

        bool isFlush = false;
        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint) PBQuestOpType.PBQUESTOP_PUSH:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        if (pbResponse.quest_list[i] == null)
                        {
                            continue;
                        }
                        // Presence is checked with List.Contains before appending, as in the group
                        // handler.
                        if (!mCurAllQuestList.Contains(pbResponse.quest_list[i]))
                        {
                            //添加任务追踪
                            mCurAllQuestList.Add(pbResponse.quest_list[i]);
                            ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
                        }
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_CHANGED:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null || q.rewards == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                mCurAllQuestList[j].goal = q.goal;
                                if (mCurAllQuestList[j].quest_state == q.quest_state)
                                {
                                    isFlush = true;
                                }
                                mCurAllQuestList[j].quest_state = q.quest_state;
                                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                                {
                                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEQuestCommitNB);
                                }
                                if (mCurAllQuestList[j].rewards != null)
                                {
                                    mCurAllQuestList[j].rewards.Clear();
                                }
                                for (int k = 0; k < q.rewards.Count; ++k)
                                {
                                    mCurAllQuestList[j].rewards.Add(q.rewards[k]);
                                }
                                break;
                            }
                        }
                    }
                    ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshTraceProcess);
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                //删除任务追踪
                                ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GETrackCommit);
                                if (eve != null)
                                {
                                    eve.AddParameter(questID);
                                }

                                // No reward-notice report on this removal path.
                                mCurAllQuestList.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }

        if (isFlush == false)
        {
            ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        }
    }

    /// <summary>
    /// 广播任务是否可接，可交
    /// </summary>
    /// <param name="pbResponse"></param>
    public void OnAcceptedGroupCanResponse(PBQuestChangeResponse pbResponse)
    {
        if (pbResponse == null || pbResponse.quest_list == null)
        {
            Debug.LogError("null == pbCanAccResponse");
            return;
        }

        // Broadcast of acceptable or committable group quests; there is no CHANGED case, so such
        // responses only trigger the refresh at the end.
        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint) PBQuestOpType.PBQUESTOP_PUSH:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        if (pbResponse.quest_list[i] == null)
                        {
                            continue;
                        }
                        // Appends unseen quests and raises a tracking event with no parameter for
                        // each one added.
                        if (!mCurAllQuestList.Contains(pbResponse.quest_list[i]))
                        {
                            //添加任务追踪
                            mCurAllQuestList.Add(pbResponse.quest_list[i]);
                            ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
                        }
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                //删除任务追踪
                                ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GETrackCommit);
                                if (eve != null)
                                {
                                    eve.AddParameter(questID);
                                }

                                // Removal here does send the reward-notice report, unlike the
                                // group handler's DEL_REQ path.
                                mCurAllQuestList.RemoveAt(j);
                                
                                SendReportWhileRemoveQuest(questID);
                                
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }
        // 更新气泡
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        // The quest-state flush just above and this NPC head refresh happen for every response
        // with a non-null list.
        EntityManager.GetInstance().UpdateNPCHead();
    }

    /// <summary>
    /// 广播随机任务是否可接，可交
    /// </summary>
    /// <param name="pbResponse"></param>
    public void OnAcceptedRandCanResponse(PBQuestChangeResponse pbResponse)
    {
        if (pbResponse == null || pbResponse.quest_list == null)
        {
            Debug.LogError("null == pbCanAccResponse");
            return;
        }

        uint opType = pbResponse.op_type;
        switch (opType)
        {
            case (uint) PBQuestOpType.PBQUESTOP_ALL_REQ:
                CheckInitQuestList(pbResponse.quest_list);
                break;

            case (uint) PBQuestOpType.PBQUESTOP_PUSH:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        if (pbResponse.quest_list[i] == null)
                        {
                            continue;
                        }
                        if (!mCurAllQuestList.Contains(pbResponse.quest_list[i]))
                        {
                            //添加任务追踪
                            mCurAllQuestList.Add(pbResponse.quest_list[i]);
                            ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEChangeTrack);
                            if (eve != null)
                            {
                                // Unlike the other PUSH paths, the tracking event here carries the
                                // whole PBQuest object rather than its id.
                                eve.AddParameter(pbResponse.quest_list[i]);
                            }
                        }
                    }
                }
                break;

            case (uint) PBQuestOpType.PBQUESTOP_DEL_REQ:
                {
                    for (int i = 0; i < pbResponse.quest_list.Count; ++i)
                    {
                        PBQuest q = pbResponse.quest_list[i];
                        if (q == null)
                        {
                            continue;
                        }
                        uint questID = q.quest_id;
                        for (int j = 0; j < mCurAllQuestList.Count; ++j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                //删除任务追踪
                                ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GETrackCommit);
                                if (eve != null)
                                {
                                    eve.AddParameter(questID);
                                }

                                mCurAllQuestList.RemoveAt(j);
                                
                                SendReportWhileRemoveQuest(questID);
                                
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }
        ClientEventManager.GetInstance().AddEvent(GameEventID.GEFlushQuestState);
        EntityManager.GetInstance().UpdateNPCHead();
    }

    private bool GiveUpQuest(PBQuestChangeResponse response)
    {
        // Returns false without touching anything when the response, its list or the main list is
        // missing.
        if (response == null || response.quest_list == null || mCurAllQuestList == null)
        {
            return false;
        }
        bool isFlush = false;
        // Uses op_sub_type, not op_type: only the CLOSE sub type removes quests, and any other sub
        // type returns false so the caller runs its normal completion path.
        uint opType = response.op_sub_type;
        switch (opType)
        {
            case (uint)PBQuestOpType.PBQUESTOP_CLOSE:
                {
                    for (int i = 0; i < response.quest_list.Count; ++i)
                    {
                        PBQuest quest = response.quest_list[i];
                        if (quest == null)
                        {
                            continue;
                        }
                        uint questID = quest.quest_id;
                        // Scans from the end, so the last stored entry with the id is removed, and
                        // only one per incoming quest.
                        for (int j = mCurAllQuestList.Count - 1; j >= 0; --j)
                        {
                            if (mCurAllQuestList[j] == null)
                            {
                                continue;
                            }
                            if (mCurAllQuestList[j].quest_id == questID)
                            {
                                mCurAllQuestList.RemoveAt(j);
                                isFlush = true;
                                break;
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }

        // True if at least one quest was removed; no events are raised here, the caller's final
        // flush covers it.
        return isFlush;
    }

    /// <summary>
    /// 道具使用按键特效
    /// </summary>
    public void SendUseEvent()
    {
        // Stores SendUseItem as the load-complete callback, so invoking LoadCompleteEvent sends
        // the pending item-use request from mUseItemSlot and mUseItemCount.
        LoadCompleteEvent = SendUseItem;
    }

    private void SendUseItem()
    {
        // Nothing is sent and the fields are kept when the count is zero or less; after a request
        // both fields are reset so a repeated callback does not resend it.
        if (mUseItemCount > 0)
        {
            PlayerInvManager.GetInstance().RequireUseItem(mUseItemSlot, mUseItemCount);
            mUseItemSlot = 0;
            mUseItemCount = 0;
        }
    }
    #region q

    /// <summary>
    /// 接受任务
    /// </summary>
    /// <param name="questType"></param>
    /// <param name="questId"></param>
    public void AcceptQuest(uint questType,uint questId)
    {
        // For main-line quests a platform event is sent before the accept request while the
        // player's level is below EventNodeCollectionMaxLevel.
        if (questType == (uint)QuestType.MISSION_TYPE_ZHUXIAN)
        {
            //判断是否超级核心节点
            UserEntity player = EntityManager.GetInstance().GetUserEntity();
            if (player != null)
            {
                if (player.GetLevelValue() < xyjClient.Setting.EventNodeCollectionMaxLevel)
                {
                    //接受、主线1(任务编号)
                    PlatformManger.instance.NewEventNodeCollectionFunc(30101, 30100, questId.ToString());
                }
            }
        }

        // This and the request methods below only send a message with a different message id; the
        // list changes come later through the response handlers.
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId,EDalrotecMessageId.MSG_QuestAccept_Request);
    }

    /// <summary>
    /// 请求完成任务
    /// </summary>
    /// <param name="questId"></param>
    public void CommitQuest(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestCommit_Request);
    }

    /// <summary>
    /// 请求放弃该任务
    /// </summary>
    /// <param name="questId"></param>
    public void AbandonQuest(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestAbandon_Request);
    }

    /// <summary>
    /// 请求完成每日任务
    /// </summary>
    /// <param name="questId"></param>
    public void CommitDaily(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId,EDalrotecMessageId.MSG_DailyCommit_Request);
    }

    /// <summary>
    /// 请求其他类型任务
    /// </summary>
    /// <param name="questId"></param>
    public void CommitOther(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestOther_Commit);
    }

    /// <summary>
    /// 请求领取成就点奖励
    /// </summary>
    /// <param name="questId"></param>
    public void AwardOther(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestAward_Ruquest);
    }

    /// <summary>
    /// VIP每日任务，领取奖励
    /// </summary>
    public void AwardVIP(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestVIPAward_Request);
    }

    /// <summary>
    /// 请求完成九州问答
    /// </summary>
    /// <param name="questId"></param>
    public void CommitQuestion(uint questId)
    {
        T3MsgHandle.MsgQuest.SendQuestCommitRequest(questId, EDalrotecMessageId.MSG_QuestCanAward_Request);
    }
    #endregion q


    //===============================   逻辑接口=============================================
    public List<PBQuest> GetOtherQuestList(enQuestType questType, bool isSort = true)
    {
        // Returns null when no other-quest list exists yet; otherwise a new list of the matching
        // type, whose entries are the same objects as the stored ones.
        if (mOtherQuestList == null)
        {
            return null;
        }
        List<PBQuest> tmpList = new List<PBQuest>();
        for (int i = 0; i < mOtherQuestList.Count; ++i)
        {
            if (mOtherQuestList[i] == null)
            {
                continue;
            }
            if (mOtherQuestList[i].quest_type == (uint) questType)
            {
                tmpList.Add(mOtherQuestList[i]);
            }
        }
        if (isSort)
        {
            // Sorting with CompareQuest puts committable quests first; pass false to keep the
            // server's order.
            tmpList.Sort(CompareQuest);
        }
        return tmpList;
    }

    /// <summary>
    /// 对象排序
    /// </summary>
    /// <param name="rhs"></param>
    /// <param name="lhs"></param>
    /// <returns></returns>
    public static int CompareQuest(PBQuest rhs, PBQuest lhs)
    {
        // Orders committable quests first, then Active, then Inanctive, then any other state; ties
        // go to higher weight, then lower quest_id. Example: two Active quests of weight 5 with
        // ids 10 and 7 compare as 1, so id 7 sorts first.
        if (rhs == null || lhs == null)
        {
            return 0;
        }

        // When the states differ but neither is one of the three listed, none of these branches
        // returns and the comparison falls through to weight and id.
        if (rhs.quest_state != lhs.quest_state)
        {
            if (rhs.quest_state == (uint)QuestState.QuestCanCommit)
            {
                return -1;
            }
            if (lhs.quest_state == (uint)(QuestState.QuestCanCommit))
            {
                return 1;
            }

            if (rhs.quest_state == (uint)(QuestState.QuestActive))
            {
                return -1;
            }
            if (lhs.quest_state == (uint)QuestState.QuestActive)
            {
                return 1;
            }

            if (rhs.quest_state == (uint)(QuestState.QuestInanctive))
            {
                return -1;
            }
            if (lhs.quest_state == (uint)(QuestState.QuestInanctive))
            {
                return 1;
            }
        }
        if (rhs.weight != lhs.weight)
        {
            if (rhs.weight > lhs.weight)
            {
                return -1;
            }
            if (rhs.weight < lhs.weight)
            {
                return 1;
            }
        }
        // Final tie-break is ascending quest_id; equal ids compare as 0.
        if (rhs.quest_id > lhs.quest_id)
        {
            return 1;
        }
        if (rhs.quest_id == lhs.quest_id)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// 任务列表
    /// </summary>
    /// <param name="questType"></param>
    /// <returns></returns>
    public List<PBQuest> GetQuestListByType(enQuestType questType)
    {
        PBQuest quest = null;
        List<PBQuest> questList = new List<PBQuest>();
        if (mCurAllQuestList != null)
        {
            for (int i = 0; i < mCurAllQuestList.Count; ++i)
            {
                quest = mCurAllQuestList[i];
                // Exact type matches are added directly; a non-matching quest can still be added
                // through the guild rules below.
                if (quest == null || quest.quest_type != (int) questType)
                {
                    // A JUNTUAN request also gathers GUILD2 and GUILD3 quests.
                    if (questType == enQuestType.MISSION_TYPE_JUNTUAN)
                    {
                        if (quest.quest_type == (uint)QuestType.MISSION_TYPE_GUILD2 ||
                            quest.quest_type == (uint)QuestType.MISSION_TYPE_GUILD3)
                        {
                            questList.Add(quest);
                        }
                    }
                    // A BIANJING request also gathers GUILD4 quests.
                    if (questType == enQuestType.MISSION_TYPE_BIANJING &&
                        quest.quest_type == (uint)QuestType.MISSION_TYPE_GUILD4)
                    {
                        questList.Add(quest);
                    }
                }
                else
                {
                    questList.Add(quest);
                }
            }
        }
        if (questList != null)
        {
            // The result is sorted by CompareQuest, so committable quests come first.
            questList.Sort(CompareQuest);
        }
        return questList;
    }
    /// <summary>
    /// 任务列表
    /// </summary>
    /// <param name="questType"></param>
    /// <returns></returns>
    public List<PBQuest> GetSpeQuestListByType(enQuestType questType)
    {
        PBQuest quest = null;
        List<PBQuest> questList = new List<PBQuest>();
        if (mCurAllQuestList != null)
        {
            for (int i = 0; i < mCurAllQuestList.Count; ++i)
            {
                quest = mCurAllQuestList[i];
                // Only exact type matches are kept and the list is not sorted, so entries stay in
                // stored order; GetCanAwardVIPQuestNB counts on that order.
                if (quest == null || quest.quest_type != (int)questType)
                {
                    continue;
                }
                else
                {
                    if (questType == enQuestType.MISSION_TYPE_DAILY && quest.quest_type == (uint)QuestType.MISSION_TYPE_QUESTION)
                        questList.Add(quest);
                    else
                        questList.Add(quest);
                }
            }
        }
        return questList;
    }
    // 主线任务
    public PBQuest GetZhuxianQust()
    {
        if (mCurAllQuestList == null)
        {
            return null;
        }
        // Returns the first main-line quest in stored order, or null if there is none.
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            PBQuest q = mCurAllQuestList[i];
            if (q == null)
            {
                continue;
            }
            if (q.quest_type == (int) QuestType.MISSION_TYPE_ZHUXIAN)
            {
                return q;
            }
        }
        return null;
    }

    /// <summary>
    /// True when any stored quest has the given id, whatever its state.
    /// </summary>
    public bool GetShowAcceptedQuestById(uint questId)
    {
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_id == questId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 通过任务ID取得显示的任务
    /// </summary>
    /// <param name="questId"></param>
    /// <returns></returns>
    public PBQuest GetQuestById(uint questId)
    {
        // Returns the stored object itself, so changes made to it affect the shared list.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_id == questId)
                {
                    return q;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 通过任务ID取得显示的任务
    /// </summary>
    /// <param name="questId"></param>
    /// <returns></returns>
    public PBQuest GetShowQuestById(uint questId)
    {
        // Same first-match lookup by id as GetQuestById; GetQuestPlotID(uint) uses this one.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_id == questId)
                {
                    return q;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 任务显示通过Npc---不包括可接任务
    /// </summary>
    public PBQuest GetShowQuest(uint npcAlias, string sheetId)
    {
        // Picks the quest to show for an NPC in priority order: committable at this NPC, then
        // acceptable (Inanctive) from it, then any of its accept quests not yet committable, then
        // the special GUILD4 lookup by sheet id.
        if (mCurAllQuestList != null)
        {
            for (int i = 0; i < mCurAllQuestList.Count; ++i)
            {
                PBQuest q = mCurAllQuestList[i];
                if (q == null)
                {
                    continue;
                }
                // First pass matches on the commit NPC; later passes match on the accept NPC.
                if (q.npc_commit == npcAlias && q.quest_state == (uint)QuestState.QuestCanCommit)
                {
                    return q;
                }
            }

            for (int i = 0; i < mCurAllQuestList.Count; ++i)
            {
                PBQuest q = mCurAllQuestList[i];
                if (q == null)
                {
                    continue;
                }
                if (q.npc_accept == npcAlias && q.quest_state == (uint)QuestState.QuestInanctive)
                {
                    return q;
                }
            }
            // This pass also returns Active quests accepted from the NPC, so an NPC can still show
            // a quest it handed out earlier.
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.npc_accept == npcAlias && q.quest_state != (uint)QuestState.QuestCanCommit)
                {
                    return q;
                }
            }

            // The sheet-based lookup needs settings and a non-empty sheet id; an empty id returns
            // null here.
            if (xyjClient.Setting != null)
            {
                if (string.IsNullOrEmpty(sheetId))
                {
                    return null;
                }
                // Strips ".creature" so the sheet id can be compared with the NpcPry setting as
                // text. Example: "12345.creature" becomes "12345".
                sheetId = sheetId.Replace(".creature", string.Empty);
                for (int j = 0; j < mCurAllQuestList.Count; ++j)
                {
                    PBQuest q = mCurAllQuestList[j];
                    if (q == null)
                    {
                        continue;
                    }
                    // The sheet check does not depend on the quest, so the first Active GUILD4
                    // quest found decides the result for the NPC that matches NpcPry.
                    if (xyjClient.Setting.NpcPry.ToString().Equals(sheetId) &&
                        q.quest_type == (int) QuestType.MISSION_TYPE_GUILD4 &&
                        q.quest_state == (uint)QuestState.QuestActive)
                    {
                        int nBangpaiStatus = 0;
                        // The ninth goal string parameter holds a camp value; when it is absent or
                        // empty the camp stays 0, which counts as matching any camp.
                        if (q.goal != null && q.goal.dyn_str != null && q.goal.dyn_str.str_params != null 
                            && q.goal.dyn_str.str_params.Count > 8 
                            && q.goal.dyn_str.str_params[8] != null
                            && (!string.IsNullOrEmpty(q.goal.dyn_str.str_params[8].param_str)))
                        {
                            // A non-numeric parameter makes Convert.ToInt32 throw out of this
                            // method.
                            nBangpaiStatus = Convert.ToInt32(q.goal.dyn_str.str_params[8].param_str);
                        }
                        // Returns the quest when its camp is 0 or equals the player's camp; any
                        // other camp returns null without checking later quests.
                        if (nBangpaiStatus == AIController.GetInstance().GetCurPlayrCamp() || nBangpaiStatus == 0)
                        {
                            return q;
                        }
                        return null;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// 是否需要再显示
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CheckNeedShow(uint id)
    {
        // Returns false when settings or the exception list are missing; otherwise true unless the
        // id appears in the comma-separated ExceptionQuestId list.
        if (xyjClient.Setting == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(xyjClient.Setting.ExceptionQuestId))
        {
            return false;
        }

        // Example: a list "101,abc,205" with id 205 returns false; with id 300 it returns true
        // after one warning for "abc".
        string[] ressetID = xyjClient.Setting.ExceptionQuestId.Split(new char[] { ',' });
        if (ressetID == null)
        {
            return false;
        }

        for (int i = 0; i < ressetID.Length; i++)
        {
            try
            {
                // An entry that does not parse as an unsigned number is logged and skipped instead
                // of stopping the scan.
                uint curID = Convert.ToUInt32(ressetID[i]);

                if (curID == id)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("CheckNeedShow::ConvertQuestID Error tell Jdoe" + e);
            }
        }
        return true;
    }

    /// <summary>
    /// 判断地图中是否有已完成的任务
    /// </summary>
    /// <returns></returns>
    public bool IsHaveFinishQuest()
    {
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                // True as soon as any stored quest is committable, whatever its type.
                if (q.quest_state == (uint)QuestState.QuestCanCommit)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 地图追踪任务
    /// </summary>
    /// <returns></returns>
    public PBQuest GetTrackQuest()
    {
        // Tracking priority is one full pass per rule, each in stored order: first a committable
        // non-daily quest, then any main-line quest, then a side quest, then a question quest;
        // null when none match.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                // Daily quests are left out of the committable pass only; they are not returned by
                // any later pass.
                if (q.quest_state == (uint)QuestState.QuestCanCommit && q.quest_type != (uint)QuestType.MISSION_TYPE_DAILY)
                {
                    //	最优先追踪可提交的任务（主动触发 的可提交除外）
                    return q;
                }
            }
        }

        // A main-line quest wins over side quests here whatever its state.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_type == (uint)QuestType.MISSION_TYPE_ZHUXIAN)
                {
                    return q;
                }
            }
        }
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_type == (uint)QuestType.MISSION_TYPE_ZHIXIAN)
                {
                    return q;
                }
            }
        }
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.quest_type == (uint)QuestType.MISSION_TYPE_QUESTION)
                {
                    return q;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 使用在NPC的状态
    /// </summary>
    /// <param name="npcAlias"></param>
    /// <returns></returns>
    public enQuestState GetNPCIconState(uint npcAlias)
    {
        // Icon priority for an NPC: any committable quest it receives gives enCanCommit; else any
        // Inanctive quest it offers gives enCanAcc; else any quest it receives gives
        // enCannotCommit; otherwise enCannotAcc.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }

                if (q.npc_commit == npcAlias)
                { 
                    if (q.quest_state == (uint)QuestState.QuestCanCommit)
                    {
                        return enQuestState.enCanCommit;
                    }
                }
            }
        }
        // Example: an NPC that receives an Active quest and offers an Inanctive one returns
        // enCanAcc, because this pass runs before the enCannotCommit pass.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.npc_accept == npcAlias)
                {
                    if (q.quest_state == (uint)QuestState.QuestInanctive)
                    {
                        return enQuestState.enCanAcc;
                    }
                }
            }
        }
        // Reached only when nothing is committable or acceptable here, so any quest ending at this
        // NPC marks it as not yet committable.
        if (mCurAllQuestList != null)
        {
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                PBQuest q = mCurAllQuestList[j];
                if (q == null)
                {
                    continue;
                }
                if (q.npc_commit == npcAlias)
                {
                    return enQuestState.enCannotCommit;
                }
            }
        }
        return enQuestState.enCannotAcc;
    }

    /// <summary>
    /// 可完成的每日任务数
    /// </summary>
    /// <returns></returns>
    public int GetCanCommitDaily()
    {
        // Counts committable daily quests in mCurAllQuestList; returns 0 before the list exists.
        if (mCurAllQuestList == null)
        {
            return 0;
        }
        int questNum = 0;
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].quest_type == (uint) QuestType.MISSION_TYPE_DAILY)
            {
                if (mCurAllQuestList[i].quest_state == (uint) QuestState.QuestCanCommit)
                {
                    questNum++;
                }
            }
        }
        return questNum;
    }

    /// <summary>
    /// 返回可接的其他任务数量
    /// </summary>
    /// <returns></returns>
    public int GetOtherQuestCanCommitNB(enQuestType questType)
    {
        // Scans mCurAllQuestList, not mOtherQuestList, counting quests of the given exact type
        // whose award_state is 1.
        if (mCurAllQuestList == null)
        {
            return 0;
        }
        int num = 0;
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            PBQuest quest = mCurAllQuestList[i];
            if (quest == null || quest.quest_type != (uint) questType)
            {
                continue;
            }
            if (quest.award_state == 1)
            {
                num++;
            }
        }
        return num;
    }
    public uint GetCanAwardVIPQuestNB()
    {
        // 查找当前等级对应的VIP每日任务
        List<PBQuest> vipQuestList = QuestMgrEx.GetInstance().GetSpeQuestListByType(enQuestType.MISSION_TYPE_VIP);
        // Uses the unsorted VIP list, so positions follow stored order; fewer entries than the
        // VIP_MADAoFokai index value gives 0.
        if (vipQuestList == null || vipQuestList.Count < (int)enVIPQuestIndex.VIP_MADAoFokai)
        {
            return 0;
        }
        uint num = 0;
        int vipMaxLevel = VipManager.GetInstance().GetVipMaxLevel();
        // Both branches count award_state 1 over the first min(list size, max VIP level) entries.
        // Example: 12 VIP quests with max level 10 checks the first 10; 8 quests checks all 8.
        if (vipQuestList.Count >= vipMaxLevel)
        {
            for (int i = 0; i < vipMaxLevel && i < vipQuestList.Count; ++i)
            {
                if (vipQuestList[i] != null && vipQuestList[i].award_state == 1)
                {
                    num++;
                }
            }
        }
        else
        {
            for (int i = 0; i < vipQuestList.Count; ++i)
            {
                if (vipQuestList[i] != null && vipQuestList[i].award_state == 1)
                {
                    num++;
                }
            }
        }
        return num;
    }

    /// <summary>
    /// 普通任务类型提交次数
    /// </summary>
    /// <returns></returns>
    public int GetCanCommitNormalQuestNB(enQuestType questType)
    {
        // Counts committable quests of the exact type only, without the guild-type grouping done
        // by GetQuestListByType.
        if (mCurAllQuestList == null)
        {
            return 0;
        }
        int questNum = 0;
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].quest_state == (uint) QuestState.QuestCanCommit &&
                mCurAllQuestList[i].quest_type == (uint) questType)
            {
                questNum++;
            }
        }
        return questNum;
    }

    /// <summary>
    /// 返回可提交任务数
    /// </summary>
    /// <param name="mlist"></param>
    /// <returns></returns>
    public int GetCanCommitNormalQuestListNB(List<PBQuest> mlist)
    {
        // Counts committable entries in any given list; a null list gives 0.
        if (mlist == null)
        {
            return 0;
        }
        int questNum = 0;
        for (int i = 0; i < mlist.Count; ++i)
        {
            if (mlist[i] == null)
            {
                continue;
            }
            if (mlist[i].quest_state == (uint) QuestState.QuestCanCommit)
            {
                questNum++;
            }
        }
        return questNum;
    }

    /// <summary>
    /// 格局Index获取相应的VIP 每日任务
    /// </summary>
    /// <param name="index">优先级</param>
    /// <returns></returns>
    public PBQuest GetVIPQuestByIndex(int index)
    {
        // Returns null when the list, settings or the VipQuestID setting is missing.
        if (mCurAllQuestList == null)
        {
            return null;
        }

        if (xyjClient.Setting == null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(xyjClient.Setting.VipQuestID))
        {
            return null;
        }

        // The setting is a comma-separated list of quest ids, and the index selects one. Example:
        // "501,502,503" with index 1 looks up quest 502.
        string[] vipIDList = xyjClient.Setting.VipQuestID.Split(new char[] { ',' });

        if (vipIDList == null)
        {
            return null;
        }

        // An index outside the list returns null without searching.
        if (index >= 0 && index < vipIDList.Length)
        {
            try
            {
                // A parse failure is logged and null is returned; a parsed id only matches a
                // stored quest of VIP type.
                uint currID = Convert.ToUInt32(vipIDList[index]);

                for (int j = 0; j <  mCurAllQuestList.Count; ++j)
                {
                    
                    if (mCurAllQuestList[j] != null && mCurAllQuestList[j].quest_type == (uint)QuestType.MISSION_TYPE_VIP
                        && mCurAllQuestList[j].quest_id == currID)
                    {
                        return mCurAllQuestList[j];
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.LogException("GetVIPQuestByIndex::ConvertQuestID Error tell jsmith" + e.Message);
            }
        }
        return null;
    }



    /// <summary>
    /// 获取任务对应的剧情ID
    /// </summary>
    public string GetQuestPlotID(uint questID)
    {
        // Looks the quest up by id, then picks its story id by state; an unknown id gives an empty
        // string.
        string plotID = string.Empty;
        PBQuest tmpTask = GetShowQuestById(questID);
        plotID = GetQuestPlotID(tmpTask);
        return plotID;
    }

    public string GetQuestPlotID(PBQuest quest)
    {
        string plotID = string.Empty;
        if (quest == null)
        {
            return plotID;
        }
        // Committable quests give the commit story, Inanctive quests the accept story, and any
        // other state an empty string.
        if (quest.quest_state == (uint)QuestState.QuestCanCommit)
        {
            plotID = quest.com_story_id;
        }
        else if (quest.quest_state == (uint)QuestState.QuestInanctive)
        {
            plotID = quest.acc_story_id;
        }
        return plotID;
    }

    /// <summary>
    /// Only stores the id; GetCurQuestID reads it back and nothing here clears it.
    /// </summary>
    public void SetCurQuestID(uint questID)
    {
        mCurQuestID = questID;
    }

    public uint GetCurQuestID()
    {
        return mCurQuestID;
    }

    /// <summary>
    /// 可提交的
    /// </summary>
    /// <param name="NPCID">NPC对应的ID</param>
    /// <returns></returns>
    public PBQuest GetCanCommitByName(uint NPCID)
    {
        // Returns the first quest whose commit NPC matches and whose state is QuestNoGet or
        // committable.
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].npc_commit == NPCID)
            {
                if (mCurAllQuestList[i].quest_state == (uint)QuestState.QuestNoGet || mCurAllQuestList[i].quest_state == (uint)QuestState.QuestCanCommit)
                {
                    return mCurAllQuestList[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 可接的任务
    /// </summary>
    /// <param name="NPCID">NPC对应的ID</param>
    /// <returns></returns>
    public PBQuest GetCanAccByName(uint NPCID)
    {
        // Returns the first Inanctive quest offered by the given NPC alias.
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].npc_accept == NPCID && mCurAllQuestList[i].quest_state == (uint)QuestState.QuestInanctive)
            {
                return mCurAllQuestList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 根据NPC的SHEETID查询任务状态
    /// </summary>
    public uint GetQuestInfoBySheetId(uint sheetId)
    {
        // Converts the sheet id to an NPC alias, then returns the state of the first quest that
        // NPC either offers or receives; 0 when none is found.
        uint npcAlias = NPCManager.GetInstance().GetNPCAliasBySheetId(sheetId);
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].npc_accept == npcAlias || mCurAllQuestList[i].npc_commit == npcAlias)
            {
                return mCurAllQuestList[i].quest_state;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据NPC的SHEETID查询任务状态(显示可提交和可领取)
    /// </summary>
    /// <param name="sheetId"></param>
    /// <returns></returns>
    public uint GetQuestInfoBySheetIdNpc(uint sheetId)
    {
        uint npcAlias = NPCManager.GetInstance().GetNPCAliasBySheetId(sheetId);
        uint stat = 0;
        // Returns the highest numeric state among quests the NPC offers or receives, 0 when none.
        // Example: related quests in states 1 and 3 give 3.
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].npc_accept == npcAlias
                || mCurAllQuestList[i].npc_commit == npcAlias)
            {
                if (mCurAllQuestList[i].quest_state > stat)
                {
                    stat = mCurAllQuestList[i].quest_state;
                }
            }
        }
        return stat;
    }

    public bool IsHasTask(enQuestType questType)
    {
        // True when any quest of the type, guild groupings included, is in a state other than
        // QuestNoGet.
        List<PBQuest> questList = QuestMgrEx.GetInstance().GetQuestListByType(questType);
        for (int i = 0; i < questList.Count; i++)
        {
            if (questList[i] == null)
            {
                continue;
            }
            if (questList[i].quest_state != (uint)QuestState.QuestNoGet)
            {
                return true;
            }
        }
        return false;
    }
    public int GetDailyRedDot()
    {
        // Returns the committable count of the first category that has any, in this order:
        // ZHENGZHUAN, daily (only while the daily window is open), ZHIXIAN, JUNTUAN, SHIMEN,
        // BIANJING, HUODONG; 0 if none do.
        int num = 0;
        List<PBQuest> taskList;
        taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_ZHENGZHUAN);
        for (int i = 0; i < taskList.Count; ++i)
        {
            if (taskList[i] == null)
            {
                continue;
            }
            if (taskList[i].quest_state == (int)QuestState.QuestCanCommit)
            {
                num++;
            }
        }
        // num is still zero whenever a later category starts, because every earlier non-zero count
        // has already returned, so counts from different categories never add up.
        if (num > 0)
            return num;
        // The daily category has its own counter and is checked only while the daily quest window
        // is open. Example: ZHENGZHUAN 0, window closed, ZHIXIAN 2 returns 2 without looking at
        // JUNTUAN.
        bool open = UIController.GetInstance().IsWindowOpened(Common.Window.QuestDaily);
        int taskDayNum = 0;
        if (open == true)
        {
            taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_DAILY);
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (int)QuestState.QuestCanCommit)
                {
                    taskDayNum++;
                }
            }

            if (taskDayNum > 0)
                return taskDayNum;
        }
        // GetQuestListByType returns a new list in every case, so these null checks pass and each
        // category is scanned.
        if ((taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_ZHIXIAN)) != null)
        {
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (int)QuestState.QuestCanCommit)
                {
                    num++;
                }
            }
            if (num > 0)
                return num;
        }
        if ((taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_JUNTUAN)) != null)
        {
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (int)QuestState.QuestCanCommit)
                {
                    num++;
                }
            }
            if (num > 0)
                return num;
        }
        if ((taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_SHIMEN)) != null)
        {
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (int)QuestState.QuestCanCommit)
                {
                    num++;
                }
            }
            if (num > 0)
                return num;
        }
        if ((taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_BIANJING)) != null)
        {
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (uint)QuestState.QuestCanCommit)
                {
                    num++;
                }
            }
            if (num > 0)
                return num;
        }
        if ((taskList = QuestMgrEx.GetInstance().GetQuestListByType(enQuestType.MISSION_TYPE_HUODONG)) != null)
        {
            for (int i = 0; i < taskList.Count; ++i)
            {
                if (taskList[i] == null)
                {
                    continue;
                }
                if (taskList[i].quest_state == (uint)QuestState.QuestCanCommit)
                {
                    num++;
                }
            }
            if (num > 0)
                return num;
        }
        return 0;
    }

    /// <summary>
    /// 传说排序
    /// </summary>
    /// <param name="questList"></param>
    /// <returns></returns>
    public List<PBQuest> TSortList(List<PBQuest> questList)
    {
        if (questList == null)
        {
            return null;
        }
        PBQuest tmpQuest = null;
        // In-place bubble sort by descending quest_state; returns the same list object. Example:
        // states [1,3,2] become [3,2,1].
        for (int i = questList.Count, j = 0; j < i; ++j)
        {
            for (int k = 0; k < i - j; ++k)
            {
                if (k + 1 < i)
                {
                    // A null entry blocks swaps with its neighbours, so items do not move past it.
                    if (questList[k] == null || questList[k + 1] == null)
                    {
                        continue;
                    }
                    if (questList[k].quest_state < questList[k + 1].quest_state)
                    {
                        tmpQuest = questList[k];
                        questList[k] = questList[k + 1];
                        questList[k + 1] = tmpQuest;
                    }
                }
            }
        }
        return questList;
    }

    /// <summary>
    /// 排序（根据任务类型，状态）
    /// </summary>
    /// <param name="questList"></param>
    /// <returns></returns>
    public List<PBQuest> SortList(List<PBQuest> questList)
    {
        if (questList == null)
        {
            return null;
        }
        PBQuest tmpQuest = null;
        int count = questList.Count;
        // First pass: in-place bubble sort by descending quest_state, the same as TSortList.
        for (int i = 0; i < count; ++i)
        {
            for (int j = 0; j < count - i; ++j)
            {
                if (j + 1 >= count)
                {
                    continue;
                }
                if (questList[j] == null || questList[j + 1] == null)
                {
                    continue;
                }
                if (questList[j].quest_state < questList[j + 1].quest_state)
                {
                    tmpQuest = questList[j];
                    questList[j] = questList[j + 1];
                    questList[j + 1] = tmpQuest;
                }
            }
        }

        // Second pass reorders neighbours using the rules below; it swaps adjacent pairs only, so
        // its result depends on the order left by the first pass.
        for (int i = 0; i < count; ++i)
        {
            for (int j = 0; j < count - i; ++j)
            {
                if (j + 1 >= count)
                {
                    continue;
                }
                if (questList[j] == null || questList[j + 1] == null)
                {
                    continue;
                }
                // Swaps when the left quest has a higher type id and the same state, or when the
                // right quest is main-line and the left one is not yet committable, moving
                // main-line quests forward.
                if (((questList[j].quest_type > questList[j + 1].quest_type) && (questList[j].quest_state == questList[j + 1].quest_state)) || 
                    ((questList[j + 1].quest_type == (uint)QuestType.MISSION_TYPE_ZHUXIAN) && (questList[j].quest_state < (uint) QuestState.QuestCanCommit)))
                {
                    tmpQuest = questList[j];
                    questList[j] = questList[j + 1];
                    questList[j + 1] = tmpQuest;
                }
                // Checked after the swap above, on the now-current pair: among side quests with
                // equal state, the higher min_level moves forward.
                if (questList[j].quest_type == questList[j + 1].quest_type &&
                    questList[j].quest_state == questList[j + 1].quest_state &&
                    questList[j].quest_type == (uint)QuestType.MISSION_TYPE_ZHIXIAN &&
                    questList[j].min_level < questList[j + 1].min_level)
                {
                    tmpQuest = questList[j];
                    questList[j] = questList[j + 1];
                    questList[j + 1] = tmpQuest;
                }
            }
        }
        return questList;
    }

    /// <summary>
    /// 可拾取的
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    public bool IsCanPick(NPCEntity node)
    {
        if (node == null)
        {
            return false;
        }
        PBQuest aimQuest = null;
        string npcEntityStr = string.Empty;
        // Looks for a quest whose goal names this entity; VIP and achievement quests are never
        // considered.
        for (int i = 0; i < mCurAllQuestList.Count; ++i)
        {
            if (mCurAllQuestList[i] == null)
            {
                continue;
            }
            if (mCurAllQuestList[i].quest_type == (uint)QuestType.MISSION_TYPE_VIP
                || mCurAllQuestList[i].quest_type == (uint)QuestType.MISSION_TYPE_ACHIEVEMENT)
            {
                continue;
            }
            aimQuest = mCurAllQuestList[i];
            // Only entity-event quests are checked; the fourth goal string parameter holds the
            // entity sheet name in its "creature_name" form.
            if (mCurAllQuestList[i].event_type == (int)EventType.EventTypeEntity)
            {
                if (aimQuest.goal != null &&
                    aimQuest.goal.dyn_str != null &&
                    aimQuest.goal.dyn_str.str_params != null &&
                    3 < aimQuest.goal.dyn_str.str_params.Count &&
                    aimQuest.goal.dyn_str.str_params[3] != null)
                {
                    npcEntityStr = GetNPCEntityStr(aimQuest.goal.dyn_str.str_params[3].param_str);
                }
                // The first quest whose name matches decides: the entity can be picked while that
                // quest is below the committable state, and not once it is committable.
                if (!string.IsNullOrEmpty(npcEntityStr) && npcEntityStr.Equals(node.GetEntitySheetName()))
                {
                    if (aimQuest.quest_state < (uint)QuestState.QuestCanCommit)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }
        // When no quest claims the entity, the auto-collect settings decide.
        return IsAutoCollectNpc(node);
    }

    public bool IsAutoCollectNpc(NPCEntity node)
    {
        // False when the node, settings or the auto-collect name setting is missing.
        if (node == null || xyjClient.Setting == null || string.IsNullOrEmpty(xyjClient.Setting.AutoCollectNpcSheetName))
        {
            return false;
        }
        string name = node.GetEntitySheetName();
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        // A plain substring test on the setting string, so any sheet name that appears anywhere in
        // it counts.
        if (xyjClient.Setting.AutoCollectNpcSheetName.Contains(name))
        {
            return true;
        }
        // Pets can also collect function NPCs that are harvest materials when AutoCollectPet is
        // on.
        if (xyjClient.Setting.AutoCollectPet && node.GetNPCType() == NPCType.FuncNpc && node.IsHarvestMaterial())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// NPCEntity表Entityicon处理
    /// </summary>
    /// <param name="orginalStr"></param>
    /// <returns></returns>
    private string GetNPCEntityStr(string orginalStr)
    {
        if (string.IsNullOrEmpty(orginalStr))
        {
            return string.Empty;
        }
        // Converts the "creature_name" form found in goal parameters into the "creature" form
        // returned by GetEntitySheetName.
        orginalStr = orginalStr.Replace("creature_name", "creature");
        return orginalStr;
    }
    #region q_

    /// <summary>
    /// 收集物品提醒判断NPC是否可以提交任务
    /// </summary>
    public bool IsQuestCanCommit(NPCEntity node)
    {
        if (node == null)
        {
            return false;
        }
        // Defaults to enCannotAcc when the node has no sheet, which yields false.
        enQuestState stat = enQuestState.enCannotAcc;
        if (node.GetEntitySheet() != null && node.GetEntitySheet().sheetID != null)
        {
            // The numeric QuestState value from GetQuestInfoBySheetIdNpc is cast to enQuestState
            // and compared with enCanCommit, so the two enums' numbers are mixed here.
            stat = (enQuestState)QuestMgrEx.GetInstance().GetQuestInfoBySheetIdNpc(node.GetEntitySheet().sheetID.ID);
        }
        if (stat == enQuestState.enCanCommit)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 转换门派当前任务进度
    /// </summary>
    /// <param name="process"></param>
    /// <returns></returns>
    public string GetQuestProcess(int process)
    {
        // The low 16 bits hold the total and the upper bits the count done. Example: 0x00030005
        // gives total 5 and have 3, passed to the format string in that order.
        int total = process & 0x0000FFFF;
        int have = process >> 16;
        return string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ShiMenQuest"), total.ToString(), have.ToString());
    }
    #endregion q_

    /// <summary>
    /// 登录时检查任务列表
    /// </summary>
    /// <param name="mlist"></param>
    private void CheckInitQuestList(List<PBQuest> mlist)
    {
        if (mlist == null)
        {
            return;
        }
        for (int i = 0; i < mlist.Count; ++i)
        {
            // Merges a full server list: entries that are null or have no rewards list are
            // skipped, known ids are updated in place, and unknown ids are appended.
            if (mlist[i] == null || mlist[i].rewards == null)
            {
                continue;
            }
            bool isFound = false;
            // Quests held locally but missing from mlist are kept. Example: stored {1,2} merged
            // with {2,3} updates 2, adds 3 and keeps 1.
            for (int j = 0; j < mCurAllQuestList.Count; ++j)
            {
                if (mCurAllQuestList[j] == null)
                {
                    continue;
                }
                if (mCurAllQuestList[j].quest_id == mlist[i].quest_id)
                {
                    // Goal, state and rewards are copied; other fields of the stored entry,
                    // award_state included, keep their old values.
                    mCurAllQuestList[j].goal = mlist[i].goal;
                    mCurAllQuestList[j].quest_state = mlist[i].quest_state;
                    if (mCurAllQuestList[j].rewards != null)
                    {
                        mCurAllQuestList[j].rewards.Clear();
                    }
                    for (int k = 0; k < mlist[i].rewards.Count; ++k)
                    {
                        mCurAllQuestList[j].rewards.Add(mlist[i].rewards[k]);
                    }
                    isFound = true;
                    break;
                }
            }

            if (!isFound)
            {
                mCurAllQuestList.Add(mlist[i]);

                // Newly added daily, BIANJING and JUNTUAN quests also send the same platform event
                // used for accepted main-line quests.
                if (mlist[i].quest_type == (uint)QuestType.MISSION_TYPE_DAILY ||
                    mlist[i].quest_type == (uint)QuestType.MISSION_TYPE_BIANJING ||
                    mlist[i].quest_type == (uint)QuestType.MISSION_TYPE_JUNTUAN)
                {
                    int id = (int)mlist[i].quest_id;
                    PlatformManger.instance.NewEventNodeCollectionFunc(30102, 30100, id.ToString());
                }
            }
        }
    }

    /// <summary>
    /// 追踪NPC，并传送至副本
    /// </summary>
    /// <param name="pbQuest"></param>
    /// <returns></returns>
    public bool TrackNpcEnterDungeon(PBQuest pbQuest)
    {
        if (xyjClient.Setting == null)
        {
            return false;
        }
        if (pbQuest == null)
        {
            return false;
        }
        // Only quests whose id, as a decimal string, appears in the TrackQuest setting list are
        // handled. Example: quest 1203 needs "1203" in that list.
        List<string> list = xyjClient.Setting.TrackQuest;
        if (list == null)
        {
            return false;
        }
        if (!list.Contains(pbQuest.quest_id.ToString()))
        {
            return false;
        }
        // Only creature-event quests are handled; any other event type returns false.
        if (pbQuest.event_type == (int)EventType.EventTypeCreature)
        {
            StringBuilder sBuild = new StringBuilder(32);
            sBuild.Length = 0;
            PBNPCInfo pbInfo = NPCManager.GetInstance().GetNPCInfoByAlias(pbQuest.npc_accept);
            if (pbInfo != null)
            {
                // Builds a link tag holding the accept NPC's map and position, the quest id, the
                // accept function type and the NPC alias; parseETag then acts on it.
                sBuild.AppendFormat("[E=28,{0},{1},{2},{3},{4},{5}][/E]", pbInfo.map_id, pbInfo.pos_x,
                    pbInfo.pos_y, pbQuest.quest_id, (int)QuestFuncType.QuestAccept, pbQuest.npc_accept);
                ClientCommon.parseETag(sBuild.ToString());
            }
            // Returns true for a listed creature-event quest even when the NPC info lookup fails
            // and no tag is parsed.
            return true;
        }
        return false;
    }

    #region 任务奖励提示配置

    /// <summary>
    /// Null until the config loader supplies the XML, and set back to null by ClearConfig; every
    /// reader checks for that.
    /// </summary>
    private QuestRewardNotification m_QuestRewardNoticeConfig;

    private void LoadQuestRewardNoticeConfig(string bytes)
    {
        // The parameter is XML text; empty input is ignored and a parse failure is logged, both
        // leaving the previous config in place.
        if (string.IsNullOrEmpty(bytes))
        {
            return;
        }
        try
        {
            m_QuestRewardNoticeConfig = GenericXmlSerializer.ReadFromXmlString<QuestRewardNotification>(bytes);
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
    }

    private void ClearConfig()
    {
        m_QuestRewardNoticeConfig = null;
    }

    private RewardNotice GetNotice(int userlevel, bool bfirststage)
    {
        // Expects the config and its NoticeList to be non-null; GetCurRewardNotice checks both
        // before calling. Returns the first notice, not marked removed, whose range contains the
        // level.
        for (int i = 0; i < m_QuestRewardNoticeConfig.NoticeList.Count; i++)
        {
            RewardNotice notice = m_QuestRewardNoticeConfig.NoticeList[i];
            if (notice == null)
            {
                continue;
            }
            if (notice.State == (int)NoticeState.Removed)
            {
                continue;
            }
            // The first stage covers NoticeLevel up to but not including GetLevel.
            if (bfirststage)
            {
                if ((userlevel >= notice.NoticeLevel) && (userlevel < notice.GetLevel))
                {
                    return notice;
                }
            }
            else
            {
                // The second stage covers GetLevel through MaxLevel, both inclusive.
                if ((userlevel >= notice.GetLevel) && (userlevel <= notice.MaxLevel))
                {
                    return notice;
                }
            }
        }
        return null;
    }

    public RewardNotice GetCurRewardNotice()
    {
        if (m_QuestRewardNoticeConfig == null || m_QuestRewardNoticeConfig.NoticeList == null)
        {
            return null;
        }
        UserEntity player = EntityManager.GetInstance().GetUserEntity();
        if (player == null)
        {
            return null;
        }
        int userlevel = player.GetLevelValue();
        // The second-stage range is searched first across the whole list. Example: a notice with
        // NoticeLevel 30, GetLevel 40 and MaxLevel 50 matches level 35 only in the first stage and
        // level 45 in the second.
        RewardNotice res = GetNotice(userlevel, false);
        if (res == null)
        {
            res = GetNotice(userlevel, true);
        }
        return res;
    }

    public int GetTeamNoticeTimeInterval()
    {
        // Returns -1 when the config or its team notice is missing.
        if (m_QuestRewardNoticeConfig == null || m_QuestRewardNoticeConfig.teamNotice == null)
        {
            return -1;
        }
        return m_QuestRewardNoticeConfig.teamNotice.TimeInterval;
    }

    public TeamNotice GetTeamNotice()
    {
        if (m_QuestRewardNoticeConfig == null)
        {
            return null;
        }
        return m_QuestRewardNoticeConfig.teamNotice;
    }

    public void SetQuestRewardNoticeId(List<uint> idlist)
    {
        // Empty or null input, or a missing config, returns without raising the refresh event.
        if (idlist == null || idlist.Count <= 0 || m_QuestRewardNoticeConfig == null || m_QuestRewardNoticeConfig.NoticeList == null)
        {
            return;
        }
        for (int i = 0; i < idlist.Count; i++)
        {
            for (int j = 0; j < m_QuestRewardNoticeConfig.NoticeList.Count; j++)
            {
                RewardNotice notice = m_QuestRewardNoticeConfig.NoticeList[j];
                if (notice == null)
                {
                    continue;
                }
                // Marks the first notice with each given id as removed; the refresh event is
                // raised once at the end even when no id matched.
                if (notice.Id == idlist[i])
                {
                    notice.State = (int)NoticeState.Removed;
                    break;
                }
            }
        }
        ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshQuestRewardNotice);
    }

    private void SendReportWhileRemoveQuest(uint questid)
    {
        if (m_QuestRewardNoticeConfig == null || m_QuestRewardNoticeConfig.NoticeList == null)
        {
            return;
        }
        List<RewardNotice> NoticeList = m_QuestRewardNoticeConfig.NoticeList;
        // Every notice tied to this quest id is handled, with no stop at the first match, and its
        // current state is not checked before reporting.
        for (int i = 0; i < NoticeList.Count; i++)
        {
            RewardNotice notice = NoticeList[i];
            if(notice == null)
            {
                continue;
            }
            // Each match sends a report with the notice id, marks the notice removed and raises
            // its own refresh event.
            if (notice.QuestId == questid)
            {
                T3MsgHandle.MsgUIOpen.SendReportRequest((uint)notice.Id);
                notice.State = (int)NoticeState.Removed;
                ClientEventManager.GetInstance().AddEvent(GameEventID.GERefreshQuestRewardNotice);
            }

        }
    }
    //将所有数据置为可提示
    private void ResetRewardNoticeState()
    {
        if (m_QuestRewardNoticeConfig == null || m_QuestRewardNoticeConfig.NoticeList == null)
        {
            return;
        }
        List<RewardNotice> NoticeList = m_QuestRewardNoticeConfig.NoticeList;
        // Sets every notice back to visible, undoing removals made by SetQuestRewardNoticeId and
        // quest removal.
        for (int i = 0; i < NoticeList.Count; i++)
        {
            RewardNotice notice = NoticeList[i];
            if (notice == null)
            {
                continue;
            }
            notice.State = (int)NoticeState.Visible;
        }
    }
    /// <summary>
    /// 处理相应的事件
    /// </summary>
    /// <param name="EventLink"></param>
    private void FireClickEvent(string EventLink)
    {
        if (string.IsNullOrEmpty(EventLink))
        {
            return;
        }
        // Link format is "eventId:param:param...". Example: "120:5:abc" raises event 120 with the
        // string parameters "5" and "abc".
        string[] mItems = EventLink.Split(new char[] { ':' });
        if (mItems == null || mItems.Length <= 0)
        {
            return;
        }
        // If the first part does not parse, the exception is logged and the event is raised with
        // GEIdCount instead.
        GameEventID eventId = GameEventID.GEIdCount;
        try
        {
            eventId = (GameEventID)Convert.ToInt32(mItems[0]);
        }
        catch(Exception e)
        {
            global::Common.DebugLog.LogException(e.Message.ToString());
        }
        List<string> eventParamList = new List<string>();
        // Parameters stay strings in their original order; a link with no colon gives an event
        // with no parameters.
        for (int i = 1; i < mItems.Length; i++)
        {
            eventParamList.Add(mItems[i]);
        }
        ClientEvent clickEvent = ClientEventManager.GetInstance().AddEvent(eventId);
        if (clickEvent != null && eventParamList != null)
        {
            for (int i = 0; i < eventParamList.Count; i++)
            {
                clickEvent.AddParameter(eventParamList[i]);
            }
        }
    }
    /// <summary>
    /// teamnotice the event
    /// </summary>
    public void FireTeamNoticeEvent()
    {
        // Fires the team notice's link; nothing happens when no team notice is configured.
        TeamNotice notice = GetTeamNotice();
        if (notice == null)
        {
            return;
        }
        this.FireClickEvent(notice.EventLink);
    }
    /// <summary>
    /// 点击之后触发的事件
    /// </summary>
    public void FireClickEvent()
    {
        RewardNotice notice = GetCurRewardNotice();
        if(notice == null)
        {
            return;
        }
        UserEntity player = EntityManager.GetInstance().GetUserEntity();
        if(player == null)
        {
            return;
        }
        // The first-stage link of the current notice is fired in every case; the second-stage link
        // is added only when the player's level lies in GetLevel through MaxLevel.
        this.FireClickEvent(notice.FirStageEventLink);
        int userlevel = player.GetLevelValue();
        if((userlevel >= notice.GetLevel) && (userlevel <= notice.MaxLevel))
        {
            this.FireClickEvent(notice.SecStageEventLink);
        }
    }
    #endregion
    //在野外的时候关心其他玩家的动作是否处于PK或者PVE状态
    public bool CanCheckOtherPlayerStatus()
    {
        UserEntity player = EntityManager.GetInstance().GetUserEntity();
        if (player == null)
        {
            return false;
        }
        // True only in wild or BianJing scene types while the player's IsPVEStatus is true; any
        // other scene returns false.
        bool isPVP = player.IsPVEStatus();
        PBEScenePlayType type = CMapManager.GetInstance().GetScenePlayType(GameClient.GetInstance().MapID);
        if (type == PBEScenePlayType.eSPT_Wild || type == PBEScenePlayType.esPT_BianJing)
        {
            if (isPVP)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Signature used by LoadCompleteEvent: no arguments and no result.
    /// </summary>
    public delegate void LoadSliderCompleteHandle(); 
}
