/*
 * Tracks the client side of a battlefield activity: the match queue status and countdown, material
 * harvesting and dungeon collecting, camp scores with per-player stat lists, and bench sitting.
 * The Try, Cancel and Send methods only send requests, and state changes come back through the
 * On…Response handlers, which store state, open or close windows, swap animations and weapons,
 * move the player and raise client events. Periodic and end-of-battle stat informs share one path:
 * find the local player's row, update camp scores, then split and sort rows into ally and enemy
 * lists. Once the end inform sets mIsDungeonEnd, later periodic informs are ignored. OnUpdate must
 * run every frame for the match countdown to tick down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;
using static xyjClient;
using ZentaRix;
using FenteDex;

namespace FenteDex
{
    /// <summary>
    /// Singleton, so every caller shares one battlefield state; Clear, also reached through Init,
    /// returns it to idle between battlefields.
    /// </summary>
    class BattlefieldManager : Singleton<BattlefieldManager>
    {
        // 一场战场。
        Common.THarvestStatus mHarvestStatus;                                          // 采集材料状态：开始、进行中、结束
        /// <summary>
        /// Match, harvest and collect status are each overwritten by their own server response
        /// handler and read through the getters below.
        /// </summary>
        Common.TMatchStatus mMatchStatus;                                              // 匹配状态：开始、进行中、结束
        public Common.TMatchStatus MatchStatus { get { return mMatchStatus; } }
        public Common.THarvestStatus HarvestStatus { get { return mHarvestStatus; } }
        public Common.EOpCollectType CollectStatus { get { return mCollectStatus; } }

        /// <summary>
        /// Kept so CancelHarvestMaterial can name the material in its cancel request; zeroed when
        /// harvesting ends or is cancelled.
        /// </summary>
        uint mMaterialSheetId;                                                          // 采集材料sheetId
        /// <summary>
        /// Seconds left as given by the last match status response; OnUpdate lowers it once per
        /// accumulated second and clamps it at zero.
        /// </summary>
        int mMatchCountDown = 0;                                                        // 匹配倒计时
        int mMatchMemberCount = 0;                                                      // 匹配人数
        int mMatchOpenCount = 0;                                                        // 匹配人数
        int mMatchMaxCount = 0;                                                         // 匹配报名人数

        /// <summary>
        /// Camp of the local player, taken from its own stat row; a change to it flags player names
        /// for refresh.
        /// </summary>
        public uint mBattlefieldCampValue = 0;                                          // 阵营
        /// <summary>
        /// Stays -1 until an end stat inform supplies the winner; IsVictory treats a negative value
        /// as no result yet.
        /// </summary>
        int mVictoryCampId = -1;                                                        // 获胜阵营id
        int mVictoryScore = 0;                                                          // 获胜积分
        Common.EOpCollectType mCollectStatus = Common.EOpCollectType.enOpCollectType_Cancel;      // 采集操作状态
        /// <summary>
        /// Rows of the local player's camp and of every other camp, rebuilt and sorted by
        /// ResetCampList; the properties below hand out these same list objects, not copies.
        /// </summary>
        List<PBBattlefieldStatInfo> mAllyInfoList = new List<PBBattlefieldStatInfo>();
        List<PBBattlefieldStatInfo> mEnemyInfoList = new List<PBBattlefieldStatInfo>();

        public List<PBBattlefieldStatInfo> AllyInfoList { get { return mAllyInfoList; } }
        public List<PBBattlefieldStatInfo> EnemyInfoList { get { return mEnemyInfoList; } }

        /// <summary>
        /// Set by the end stat inform; from then on OnStatInformResponse drops periodic updates so
        /// the final figures stay. Clear does not reset it.
        /// </summary>
        public bool mIsDungeonEnd = false;

        /// <summary>
        /// Carries the fraction of a second between frames for the countdown in OnUpdate.
        /// </summary>
        float mDeltaTime = 0f;

        /// <summary>
        /// Scores of the local player's camp and of the other camp, both written by CampScore.
        /// </summary>
        int mEnemyScore = 0;
        int mAllyScore = 0;

        /// <summary>
        /// Filled by camp id rather than by ally or enemy: id 3 writes the red fields, any other id
        /// the blue ones.
        /// </summary>
        int mRedTotalScore = 0;
        int mBlueTotalScore = 0;
        PBBattlefieldCampInfo mRedCampInfo = null;
        PBBattlefieldCampInfo mBlueCampInfo = null;

        public int VictoryScore { get { return mVictoryScore; } }
        public int MatchMemberCount { get { return mMatchMemberCount; } }
        public int MatchCountDown { get { return mMatchCountDown; } }
        public int MatchOpenCount { get { return mMatchOpenCount; } }
        public int MatchMaxCount { get { return mMatchMaxCount; } }
        /// <summary>
        /// Current harvest or collect target; set when a collect starts, cleared when harvesting or
        /// collecting ends, and used by the move status to walk to it.
        /// </summary>
        NPCEntity mMatEntity ;
        public NPCEntity MatEntity
        {
            get { return mMatEntity; }
            set
            {
                mMatEntity = value;
            }
        }
        /// <summary>
        /// Sort order for stat rows, best first: more reward items ranks higher, then more kills,
        /// then higher char_score; a null row compares equal to anything. Example: x with 2 items
        /// and y with 5 returns 1, so x sorts after y; with equal items and kills, x score 30
        /// against y 20 returns -1, so x comes first.
        /// </summary>
        public static int Comparer(PBBattlefieldStatInfo x, PBBattlefieldStatInfo y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            if(x.reward_item_count < y.reward_item_count)
            {
                return 1;
            }
            else if(x.reward_item_count > y.reward_item_count)
            {
                return -1;
            }
            else
            {
                // Kills decide once reward items tie, and char_score decides only when kills tie
                // as well.
                if (x.char_kills == y.char_kills)
                {
                    if (x.char_score == y.char_score)
                    {
                        return 0;
                    }
                    else if (x.char_score < y.char_score)
                    {
                        return 1;
                    }
                    else if (x.char_score > y.char_score)
                    {
                        return -1;
                    }
                }
                else if (x.char_kills < y.char_kills)
                {
                    return 1;
                }
                else if (x.char_kills > y.char_kills)
                {
                    return -1;
                }
            }

            return 0;
        }
        // 初始化。
        public void Init()
        {
            // Init only clears, so calling it again starts a fresh battlefield.
            Clear();
        }

        // 清空。
        public void Clear()
        {
            // Puts match, harvest and collect fields back to idle and empties the stat lists in
            // place, so lists already handed out through AllyInfoList and EnemyInfoList become
            // empty rather than stale. The bench timer and the countdown accumulator are left as
            // they are.
            mHarvestStatus = Common.THarvestStatus.enNormalStatus;
            mMatchStatus = Common.TMatchStatus.enNormalStatus;
            mCollectStatus = Common.EOpCollectType.enOpCollectType_Cancel;
            mMaterialSheetId = 0;
            mMatchCountDown = 0;
            mMatchMemberCount = 0;
            mMatchOpenCount = 0;
            mMatchMaxCount = 0;
            mVictoryCampId = -1;
            mVictoryScore = 0;

            mEnemyScore = 0;
            mAllyScore = 0;

            mRedTotalScore = 0;
            mBlueTotalScore = 0;
            mRedCampInfo = null;
            mBlueCampInfo = null;

            // Zeroes the local player's camp value.
            ClearBattlefieldCampInfo();

            mMatEntity = null;

            if (mAllyInfoList != null)
            {
                mAllyInfoList.Clear();
            }

            if (mEnemyInfoList != null)
            {
                mEnemyInfoList.Clear();
            }
            
            // With the saved weapon id at zero, a later SetColloctAni(null) looks up sheet 0.
            tempWeaponSheetId = 0;
        }

        // 匹配状态应答。
        public void OnMatchStatusResponse(PBBattlefieldMatchStatusResponse response)
        {
            if (response == null)
            {
                return;
            }

            // The raw status is cast to the enum; an Unknown value skips the state tip below but
            // is still stored.
            Common.TMatchStatus tMatchStatus = (Common.TMatchStatus)(response.match_status);

            if (tMatchStatus != Common.TMatchStatus.Unknown)
            {
                int actID = 0;
                // Finds the activity whose entry contains the response's dungeon; actID is not
                // used afterwards.
                T3Sheets.ActivityEntrySheet actEntrySheet = Singleton<ActivityManager>.GetInstance().GetActivitySheetContainDungeon(response.dungeon_sheet, out actID);
                if (actEntrySheet != null && actEntrySheet.sheetID != null)
                {

                    // Which tip is shown: a nonzero is_cqpk picks the multi-activity tip, the team
                    // PVP activity name picks the team PVP tip, and any other activity the
                    // battlefield tip. In each case the tip is switched on for every status except
                    // enNormalStatus and off for that one.
                    if (response.is_cqpk != 0u)
                    {
                        Singleton<StateTipManager>.GetInstance().ChangeState(tMatchStatus != Common.TMatchStatus.enNormalStatus, Common.StateTipType.MultiActivity, Common.StateTipStatus.Matching);
                    }
                    else if (actEntrySheet.sheetID.Name == Setting.MulPvpActName) //组队活动单独桌面提示
                    {
                        Singleton<StateTipManager>.GetInstance().ChangeState(
                             tMatchStatus != Common.TMatchStatus.enNormalStatus,
                             Common.StateTipType.TeamPVP,
                             Common.StateTipStatus.Matching);
                    }
                    else
                    {
                        Singleton<StateTipManager>.GetInstance().ChangeState(tMatchStatus != Common.TMatchStatus.enNormalStatus, Common.StateTipType.BattlefieldActivity, Common.StateTipStatus.Matching);
                    }

                    
                }
            }

            // Stored even when no activity matched, so the getters always reflect the latest
            // response.
            mMatchStatus = (Common.TMatchStatus)(tMatchStatus);
            mMatchCountDown = response.match_time;
            mMatchMemberCount = response.member_count;
            mMatchOpenCount = response.open_count;
            mMatchMaxCount = response.max_count;

            // Listeners receive one bool, true only while the status is enMatchingStatus.
            ClientEvent activeEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEActivityMatchChange);
            if (activeEvent != null)
            {
                activeEvent.SetID(GameEventID.GEActivityMatchChange);
                activeEvent.AddParameter(mMatchStatus == Common.TMatchStatus.enMatchingStatus);
            }
        }

        // 尝试采集材料
        public bool TryHarvestMaterial(NPCEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            UserEntity userentity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == userentity)
                return false;

            if (!entity.IsHarvestMaterial())
            {
                return false;
            }

            // Turns the player toward the material and records its sheet id for a later cancel.
            // Harvesting starts only when OnHarvestStatusResponse reports it, so true means the
            // request was sent, not that harvesting began.
            Vector3 v = entity.GetPosition();
            userentity.Dir(v - userentity.GetPosition());
            mMaterialSheetId = entity.getSheetID().ID;
            uint datasetid = entity.GetDatasetId();
            T3MsgHandle.MsgDungeon.SendBtlTryHarvest(mMaterialSheetId, datasetid);

            return true;
        }
        //尝试采集副本材料
        public bool TryCollectMaterial(NPCEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            UserEntity userentity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == userentity)
                return false;

            if (!entity.IsHarvestMaterial())
            {
                return false;
            }

            Vector3 v = entity.GetPosition();
            userentity.Dir(v - userentity.GetPosition());
            uint datasetid = entity.GetDatasetId();
            // No request goes out for an entity in DEATH mode, yet the method still returns true;
            // the collect itself starts when OnCollectStatusResponse receives
            // enOpCollectType_Start.
            if(entity.GetMode() != MBEHAV.EMode.DEATH)
                T3MsgHandle.MsgDungeon.SendOpCollectionRequest(1, (int)datasetid);

            return true;
        }
        //尝试采集副本材料
        public bool TryCollectMaterialEntity(NPCEntity entity)
        {
            // Runs the same checks as TryCollectMaterial but neither turns the player nor sends
            // anything; true means the entity and the user exist and the entity is a harvest
            // material.
            if (entity == null)
            {
                return false;
            }

            UserEntity userentity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == userentity)
                return false;

            if (!entity.IsHarvestMaterial())
            {
                return false;
            }
                      

            return true;
        }
        // 投到水晶。
        public void DeliverMaterial(int nCampId)
        {
            // The camp id is sent as given; resulting scores come back through the stat informs.
            T3MsgHandle.MsgDungeon.SendBtlDeliverMaterial(nCampId);
        }

        // 边隔。
        public void OnUpdate()
        {
            // Adds frame time and takes off at most one second per frame, carrying the remainder.
            // Example: frames of 0.6 and 0.5 give 1.1, so the countdown drops by one and 0.1
            // carries over; a 2.5 second frame drops it by one now and works off the rest over
            // later frames.
            mDeltaTime += Time.deltaTime;

            if (mDeltaTime >= 1)
            {
                --mDeltaTime;
                --mMatchCountDown;
            }

            // The countdown keeps falling after zero, so it is clamped to keep the shown value
            // non-negative.
            if (mMatchCountDown < 0)
            {
                mMatchCountDown = 0;
            }
        }

        // 取消采集材料
        public void CancelHarvestMaterial()
        {
            // Only an active harvest can be cancelled, and the sheet id must be sent before it is
            // zeroed below.
            if (mHarvestStatus != THarvestStatus.enHarvestingStatus) return;

            T3MsgHandle.MsgDungeon.SendBtlCancelHarverst(mMaterialSheetId);

            mMaterialSheetId = 0;
            mHarvestStatus = Common.THarvestStatus.enNormalStatus;
            mMatEntity = null;
        }

        // 采集状态应答。
        public void OnHarvestStatusResponse(Common.THarvestStatus status, int time)
        {
            // The new status is stored after the switch in every case, including the branches that
            // break early.
            switch ((Common.THarvestStatus)status)
            {
                case Common.THarvestStatus.enNormalStatus:
                    {
                        // Normal status ends harvesting: the collect flag on DungeonManager is
                        // cleared, the progress window closed and the target forgotten.
                        Singleton<DungeonManager>.GetInstance().mIsCollot = false;
                        GameUIManager.instance.CloseWindowToRollback("collect_panel");
                        mMaterialSheetId = 0;
                        mMatEntity = null;
                        
                    }
                    break;
                case Common.THarvestStatus.enHarvestingStatus:
                    {
                        // A negative time leaves the player and window untouched, yet the status
                        // still becomes harvesting.
                        if (time < 0)
                        {
                            break;
                        }

                        UserEntity userentity2 = Singleton<EntityManager>.GetInstance().GetUserEntity();
                        if (null == userentity2)
                            break;

                        // The progress window reads mCollectTime, so it is set before the window
                        // opens.
                        userentity2.ChangeAnimation(TAnimStateStateId.Stand);
                        Singleton<QuestMgrEx>.GetInstance().mCollectTime = time;
                        GameUIManager.instance.ShowWindow("collect_panel");                        
                    }
                    break;
                case Common.THarvestStatus.enMoveStatus:
                    {
                        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
                        if (null == userEntity)
                            break;

                        // Walks to the stored MatEntity; with no target set, nothing moves.
                        NPCEntity matEntity = Singleton<BattlefieldManager>.GetInstance().MatEntity;
                        if (matEntity == null)
                            break;

                        AIController.GetInstance().MoveToPickMaterial(matEntity.GetPosition(), 1);
                    }
                    break;
            }

            mHarvestStatus = (Common.THarvestStatus)(status);
        }
        //副本采集
        public void OnCollectStatusResponse(Common.EOpCollectType status,int DatasetId)
        {
            switch (status)
            {
                // Cancel does what the normal harvest status does and also restores the weapon and
                // stand animation through SetColloctAni(null).
                case Common.EOpCollectType.enOpCollectType_Cancel:
                    {
                        Singleton<DungeonManager>.GetInstance().mIsCollot = false;
                        GameUIManager.instance.CloseWindowToRollback("collect_panel");
                        mMaterialSheetId = 0;
                        mMatEntity = null;

                        SetColloctAni(null);
                    }
                    break;
                case Common.EOpCollectType.enOpCollectType_Start:
                    {
                        // Dataset id 0 means no target; the status is still recorded as Start
                        // after the switch.
                        if (DatasetId == 0)
                            break;

                        NPCEntity entity = (Singleton<EntityManager>.GetInstance().GetEntityByDatasetId((uint)DatasetId) as NPCEntity);
                        if (null == entity)
                            break;

                        // For a pet target the pet loop item named by PetManager must be in the
                        // bag; with none, a message shows and the method returns before
                        // mCollectStatus is updated. If that item's sheet is not found, the check
                        // is skipped.
                        if (entity.IsPet())
                        {
                            // 只有有精灵灵气和精灵膏的时候能采集
                            T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(Singleton<PetManager>.GetInstance().mPetLoop);
                            if (itemSheet != null)
                            {
                                int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
                                if (count <= 0)//如果包裹中数量为0
                                {
                                    Singleton<Common.MessageCodeMgr>.GetInstance().ShowMessage("petLoopNULL");
                                    return;
                                }
                            }
                        }
                        // The collect animation and tool are applied first, then the target is
                        // stored and QuestMgrEx gets the collect time, progress type and operation
                        // that the collect window reads when it opens.
                        SetColloctAni(entity);
                        Singleton<BattlefieldManager>.GetInstance().MatEntity = entity;
                        Singleton<QuestMgrEx>.GetInstance().mCollectTime = entity.CollectTime();
                        Singleton<QuestMgrEx>.GetInstance().mProgressType = EProgressType.enCollect;
                        Singleton<QuestMgrEx>.GetInstance().OpType = Common.TMoveToWorkType.PickMaterial;
                        Singleton<QuestMgrEx>.GetInstance().LoadCompleteEvent = null;

                        GameUIManager.instance.ShowWindow("collect_panel");
                    }
                    break;
                
            }

            mCollectStatus = (Common.EOpCollectType)(status);
        }

        /// <summary>
        /// Sheet id of the weapon held before a collect animation replaced it, used by
        /// SetColloctAni(null) to put it back.
        /// </summary>
        uint tempWeaponSheetId = 0;

        /// <summary>
        /// Collect animation most recently applied by SetColloctAni; it is not reset when the
        /// collect ends.
        /// </summary>
        public TAnimStateStateId mColloctType;
        public void SetColloctAni(NPCEntity node)
        {
            UserEntity userentity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == userentity)
                return;

            // A null node restores: the saved weapon sheet is re-equipped with its first effect,
            // or the weapon is cleared if no sheet is found, and the player returns to standing.
            if (node == null)
            {
                T3Sheets.ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(tempWeaponSheetId);
                if (item != null)
                {
                    userentity.ChangeWeaponInfo(item, item.GetFX(0));
                }
                else
                {
                    userentity.ChangeWeaponInfo(null, null);
                }
                userentity.ChangeAnimation(TAnimStateStateId.Stand);
                return;
            }
            // A negative collect animation means the node has none, so neither animation nor
            // weapon changes. Otherwise the current weapon id is saved before the collect tool
            // replaces it; if the tool's sheet is missing, the animation still plays but the
            // weapon stays.
            if (node.GetColloctAnimation() >= 0)
            {                 
                    userentity.SetAnimation((TAnimStateStateId)node.GetColloctAnimation());
                    mColloctType = (TAnimStateStateId)node.GetColloctAnimation();
                    if (userentity.GetWeapon() != null)
                    {
                        tempWeaponSheetId = (uint)userentity.GetWeapon().SheetID;
                    }
                    T3Sheets.ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(node.GetColloctAniWeapon());
                    if (item == null)
                        return;

                    userentity.ChangeWeaponInfo(item,item.GetFX(0));
                }
            
        }


        /// <summary>
        /// Time before which further bench-cancel requests are ignored; its starting value of 0
        /// lets the first one through.
        /// </summary>
        float mCancelSitProcetedTime = 0f;

        // 战场统计信息。
        public void OnStatInformResponse(PBBattlefieldStatInform statInform)
        {
            // After the end inform, periodic informs are dropped so they cannot overwrite the
            // final results.
            if (mIsDungeonEnd)
            {
                return;
            }
            if (statInform == null)
            {
                return;
            }

            // Stored before the player's row is looked up, so the victory score updates even when
            // the row is missing.
            mVictoryScore = ((int)(statInform.victory_score));

            PBBattlefieldStatInfo userInfo = GetUserInfo(statInform.stat_info);
            if (userInfo == null)
            {
                return;
            }
            if (statInform.camp_info == null)
                return;

            // A camp change also sets needFlushPlayerName on EntityManager so player names are
            // refreshed.
            if(mBattlefieldCampValue != userInfo.char_camp_id)
            {
                mBattlefieldCampValue = userInfo.char_camp_id;
                Singleton<EntityManager>.GetInstance().needFlushPlayerName = true;
            }
            uint allyCampId = userInfo.char_camp_id;
            // Scores update before the lists; if ResetCampList then fails, the scores have already
            // changed but no event is raised.
            CampScore(allyCampId, statInform.camp_info);

            if (!ResetCampList(statInform.stat_info))
            {
                return;
            }

            // GEBattleStatChange is raised only after both lists are rebuilt.
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleStatChange);
        }

        //清楚阵营情报
        public void ClearBattlefieldCampInfo()
        {
            mBattlefieldCampValue = 0;
        }

        // 战场结束统计信息。
        public void OnEndStatInformResponse(PBBattlefieldEndStatInform statInform)
        {
            if (statInform == null)
            {
                return;
            }

            // Set before any check can return, so periodic informs stop even if this inform
            // carries no row for the player.
            mIsDungeonEnd = true;

            // The winner is also stored before the checks, so IsVictory can use it even when the
            // lists are not rebuilt.
            mVictoryCampId = (int)statInform.winner_camp_id;

            PBBattlefieldStatInfo userInfo = GetUserInfo(statInform.stat_info);
            if (userInfo == null)
            {
                return;
            }

            if (statInform.camp_info == null)
                return;

            uint allyCampId = userInfo.char_camp_id;

            CampScore(allyCampId, statInform.camp_info);

            if (!ResetCampList(statInform.stat_info))
            {
                return;
            }

            // The calculate event carries a timelock three seconds past the current Time.time.
            ClientEvent activeEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBattleCalculate);
            if (activeEvent != null)
            {
                activeEvent.SetTimelock(Time.time + 3);
                activeEvent.SetID(GameEventID.GEBattleCalculate);
            }
        }

        // 积分。
        private void CampScore(uint allyCampId, List<PBBattlefieldCampInfo> camp_info)
        {
            if (camp_info == null)
                return;

            // Each entry writes either the ally or the enemy score, and separately either the red
            // or the blue fields, so with more than two camps the last matching entry wins.
            // Example: entries camp 3 with 120 and camp 5 with 90, ally camp 5, give ally 90,
            // enemy 120, red 120, blue 90.
            for (int i = 0; i < camp_info.Count; ++i)
            {
                if (camp_info[i] == null)
                    continue;

                if (camp_info[i].camp_id == allyCampId)
                {
                    mAllyScore = (camp_info[i].score);
                }
                else
                {
                    mEnemyScore = (camp_info[i].score);
                }

                if (camp_info[i].camp_id == 3)
                {
                    mRedTotalScore = (camp_info[i].score);
                    mRedCampInfo = camp_info[i];

                }
                else
                {
                    mBlueTotalScore = (camp_info[i].score);
                    mBlueCampInfo = camp_info[i];
                }
            }
        }

        // 重新设置当前阵营列表。
        private bool ResetCampList(List<PBBattlefieldStatInfo> charInfoList)
        {
            if (charInfoList == null)
            {
                return false;
            }

            // The player's own row decides which camp counts as ally; without it the lists keep
            // their previous contents, since this check comes before clearing.
            PBBattlefieldStatInfo userInfo = GetUserInfo(charInfoList);
            if (userInfo == null)
            {
                return false;
            }

            if (mAllyInfoList == null)
            {
                mAllyInfoList = new List<PBBattlefieldStatInfo>();
            }

            mAllyInfoList.Clear();

            if (mEnemyInfoList == null)
            {
                mEnemyInfoList = new List<PBBattlefieldStatInfo>();
            }

            mEnemyInfoList.Clear();

            // Null rows are skipped; every other row goes to the ally list if its camp equals the
            // player's, otherwise to the enemy list, so all other camps share one list.
            int nCount = charInfoList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                if (charInfoList[i] == null)
                    continue;

                if (charInfoList[i].char_camp_id == userInfo.char_camp_id)
                {
                    mAllyInfoList.Add(charInfoList[i]);
                }
                else
                {
                    mEnemyInfoList.Add(charInfoList[i]);
                }
            }
            // Both lists are sorted best first with Comparer, ties keeping no guaranteed order.
            System.Comparison<PBBattlefieldStatInfo> comparer = new System.Comparison<PBBattlefieldStatInfo>(Comparer);
            mAllyInfoList.Sort(comparer);
            mEnemyInfoList.Sort(comparer);
            return true;
        }
        // 获取用户自己。
        public PBBattlefieldStatInfo GetUserInfo(List<PBBattlefieldStatInfo> charInfoList)
        {
            if (charInfoList == null)
            {
                return null;
            }

            // Rows are matched by char_id against the local user's dataset id; the first match
            // wins, and null comes back with no user or no match.
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user == null)
            {
                return null;
            }

            int nCount = charInfoList.Count;
            for (int i = 0; i < nCount; ++i)
            {
                if (charInfoList[i] != null && charInfoList[i].char_id == user.GetDatasetId())
                {
                    return charInfoList[i];
                }
            }

            return null;
        }

        // 获取战场统计信息。
        public List<PBBattlefieldStatInfo> GetBattlefieldStatInform()
        {
            // A new list is built, so sorting it leaves the stored per-camp lists as they were;
            // the rows themselves are shared objects. The result ranks all players together.
            List<PBBattlefieldStatInfo> statInfo = new List<PBBattlefieldStatInfo>();
            statInfo.AddRange(mEnemyInfoList);
            statInfo.AddRange(mAllyInfoList);
            System.Comparison<PBBattlefieldStatInfo> comparer = new System.Comparison<PBBattlefieldStatInfo>(Comparer);
            statInfo.Sort(comparer);
            return statInfo;
        }

        // 在副本中是否胜利
        public bool IsVictory()
        {
            // Every ally row carries the player's camp, so the first one stands for the camp;
            // false before an end inform, while the winner is still -1, or when there are no ally
            // rows.
            if (mAllyInfoList != null
            && mAllyInfoList.Count > 0
            && mVictoryCampId >= 0
            && mAllyInfoList[0] != null
            && mVictoryCampId == mAllyInfoList[0].char_camp_id)
            {
                return true;
            }

            return false;
        }
                
        // 获取当前阵营积分。
        public int GetAllyTotalScore()
        {
            // Both camp totals come from the last CampScore call and are zero after Clear.
            return mAllyScore;
        }

        // 获取敌对阵营积分。
        public int GetEnemyTotalScore()
        {
            return mEnemyScore;
        }


        /// <summary>
        /// Red and blue totals follow CampScore's camp id rule rather than ally or enemy.
        /// </summary>
        public int GetRedTotalScore()
        {
            return mRedTotalScore;
        }

        public int GetBlueTotalScore()
        {
            return mBlueTotalScore;
        }

        // 鼓舞。
        public void BattlefieldInspire(int nIndex)
        {
            // The index is sent cast to uint; the outcome is decided by the server.
            T3MsgHandle.MsgDungeon.SendBtlInspireRequest((uint)nIndex);
        }

        // 取消匹配。
        public void OnCancelMatch()
        {
            T3MsgHandle.MsgDungeon.SendBtlCancelMatch();
        }

        // 匹配返回主城信息请求
        public void SendMatchInfoRequest(uint funcId, uint funcType)
        {
            T3MsgHandle.MsgTeam.SendMatchInfoRequest(funcId, funcType);
        }

        #region 使用长椅
        public void SetSitBenchStatus(PBMsgOpBenchResponse response)
        {
            if (null == response)
                return;

            // Only OPBENCH_SUB_BENCH is handled; every other op type does nothing.
            switch ((int)response.op_type)
            {              
                case Common.MSGSUBTYPE.OPBENCH_SUB_BENCH:
                    // 播动画。
                    NPCEntity npcEntity = (Singleton<EntityManager>.GetInstance().GetEntityByDatasetId((uint)response.target_index) as NPCEntity);
                    if (null == npcEntity)
                        break;
                    
                    AIController.GetInstance().MoveToSit(Singleton<GameClient>.GetInstance().MapID, npcEntity.GetPosition(), npcEntity.GetNpcAlias(), (uint)response.target_index);
                    break;
            }
        }

        //玩家取消坐下，会向服务器发送请求
        public void SetCanclSitBence()
        {
            // Throttle: after a cancel is sent, further calls return at once until
            // Setting.CanSitBenceResponseTime seconds have passed. Example: sent at 10.0 with a
            // setting of 2, calls before 12.0 do nothing.
            if (Time.time < mCancelSitProcetedTime) return;

            UserEntity userentity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == userentity )
                return;

            // Only a player who is sitting on a bench sends the cancel request.
            if (!userentity.isSitBence())
                return;

            T3MsgHandle.MsgDungeon.SendOpBenchRequest(Common.PBOpBenchType.enOpBenchType_Cancel, 0);
            mCancelSitProcetedTime = Time.time + Setting.CanSitBenceResponseTime;

        }

        //我能不能发消息
        public bool IsCancelSitProctedTimeArrivaled()
        {
            // Uses the same time check as the throttle in SetCanclSitBence.
            return Time.time >= mCancelSitProcetedTime;
        }
        #endregion

        #region 战场规则
        //根据活动相对应的战场规则
        public string GetRuleContentByActName(string actName, int ruleIndex)
        {
           
            // The first config entry whose ActName matches is used; later matches are ignored.
            string tempstr=string.Empty;

            List<BattlePushDescContent> tContentList = Setting.BattlePushDescContentCfg;
            if (tContentList == null)
                return string.Empty;
            for (int i = 0; i < tContentList.Count; ++i)
            {
                BattlePushDescContent tContent = tContentList[i];
                if (tContent == null)
                    continue;

                if (tContent.ActName == actName)
                {
                    List<string> tContentList1 = tContent.RuleList;
                    // A missing or empty rule list, or an index at or past its end, gives empty
                    // text. Example: with three rules, index 3 returns empty.
                    if (tContentList1 == null || tContentList1.Count <= 0 || tContentList1.Count <= ruleIndex)
                    {                        
                        tempstr = string.Empty;
                    }
                    else
                    {
                        tempstr = tContentList1[ruleIndex];
                    }
                    break;
                }
            }

            // The stored text is a key resolved through the string manager; an empty key or no
            // matching activity returns empty without a lookup.
            if (string.IsNullOrEmpty(tempstr))
                return string.Empty;

            return T3StringManager.StringManagerParser.instance().GetStaticStringVal(tempstr);
        }

        //根据活动获取战场规则头
        public string GertBattleRuleTitle(string actName,bool bTitle)
        {
            string tempstr = string.Empty;

            List<BattlePushDescContent> tContentList = Setting.BattlePushDescContentCfg;
            if (tContentList == null)
                return string.Empty;
            for (int i = 0; i < tContentList.Count; ++i)
            {
                BattlePushDescContent tContent = tContentList[i];
                if (tContent == null)
                    continue;
                if (tContent.ActName == actName)
                {
                    // bTitle picks TitleKey, otherwise RuleTitle; either key is resolved like the
                    // rule text.
                    if (bTitle)
                    {
                        tempstr = tContent.TitleKey;
                    }
                    else
                    {
                       tempstr = tContent.RuleTitle;
                    }
                    
                    break;
                }
            }

            if (string.IsNullOrEmpty(tempstr))
                return string.Empty;
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal(tempstr);
        }
        #endregion
    }
}
