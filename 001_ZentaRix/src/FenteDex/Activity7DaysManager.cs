/*
 * Keeps client-side state for a seven-day new-server activity and for an online-gift activity. An
 * XML config, loaded through ConfigLoaderManager, supplies per-day descriptions and task info.
 * ActivityCfgDataResolve builds the task list from a server notice. UpdateActivityState then
 * records the current day and per-task states and copies progress into matching tasks, while award
 * responses change single states. Views read tasks through GetActivity7DaysData, which drops
 * claimed tasks and puts claimable ones first. The online-gift part stores gift statuses from a
 * notice and counts a remaining time down in Update. State changes raise red-point and refresh
 * events through ClientEventManager.
 */
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using Common;
using ZentaRix;

namespace FenteDex
{
    public class Activity7DaysManager : Singleton<Activity7DaysManager>
    {
        /// <summary>
        /// IsActivityClose compares against a literal 7 rather than this constant, so a change to
        /// the number of days must touch both.
        /// </summary>
        public const int ActivityMaxDays = 7;

        /// <summary>
        /// Event id taken from the online-gift notice; GetData uses it to fetch the matching event
        /// from ClientEventExManager.
        /// </summary>
        private uint mOnlineActId;
        /// <summary>
        /// Per-gift status and leftTime as sent by the server. It is null until the first
        /// OnlineDataNotice, and every reader checks for that.
        /// </summary>
        private List<PBOnlineGiftsGetStatus> mOnlineGiftsList;
        /// <summary>
        /// Time steps of the config tier matching the player's level. Only GetData sets it, so it
        /// stays null until GetData finds a tier.
        /// </summary>
        private List<COnlineTime> mOnlineDataList;
        /// <summary>
        /// Countdown value taken from the first gift with a nonzero leftTime. Update lowers it by
        /// one for each accumulated second.
        /// </summary>
        public uint mCountTime;
        /// <summary>
        /// Position in mOnlineGiftsList of the gift the countdown came from, written through the
        /// ref parameter of GetCurTimeTick.
        /// </summary>
        private int mIndexTick;
        /// <summary>
        /// Seconds of frame time gathered since the countdown last dropped; reset to 0 at each
        /// drop.
        /// </summary>
        private float mStartCountTime;
        /// <summary>
        /// Copied from the notice's is_open flag; this class never reads it.
        /// </summary>
        public bool mOnlineIsOpen;

        /// <summary>
        /// Created up front so lookups return empty results before any config loads. A successful
        /// Load replaces it, and a failed parse keeps the old object.
        /// </summary>
        private CPBNewserverCfgInfo mNewserverCfgInfo = new CPBNewserverCfgInfo();
        /// <summary>
        /// Tasks built by ActivityCfgDataResolve; progress and state lookups use day plus id as the
        /// key.
        /// </summary>
        private List<Activity7DaysData> mActivity7DaysDataList = new List<Activity7DaysData>();
        /// <summary>
        /// Per-task states from the server, matched by days and id. Award responses add to it or
        /// change it.
        /// </summary>
        private List<PBMsgNewserverActivityStateList> mNewserverActivityStateList = new List<PBMsgNewserverActivityStateList>();

        /// <summary>
        /// Registers Load as the callback for this config id; nothing inside this class calls Load
        /// directly.
        /// </summary>
        public void Init()
        {
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCActivity7DaysConfig,"newserver_activity",Load);
        }

        #region 上报数据处理

        /// <summary>
        /// Gives an empty string when the config object is null; otherwise it returns the loaded
        /// task_progress_format value as is.
        /// </summary>
        public string GetTaskProgressFormat()
        {
            if (mNewserverCfgInfo != null)
                return mNewserverCfgInfo.task_progress_format;
            return string.Empty;
        }
        #endregion

        #region 配置文件加载处理(driod)

        /// <summary>
        /// Empty or null text is ignored, and the previous config stays in place.
        /// </summary>
        private void Load(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            try
            {
                // Whatever the reader returns is stored directly; if that is null, the lookups
                // below fall back to null or empty results through their null checks.
                mNewserverCfgInfo = GenericXmlSerializer.ReadFromXmlString<CPBNewserverCfgInfo>(text);
            }
            catch (System.Exception ex)
            {
                // Parse errors are only logged as warnings, so a bad config leaves the previously
                // loaded one in use.
                DebugLog.LogWarning(ex.ToString());
            }
        }
        #endregion

        #region 天数配置处理
        /// <summary>
        /// Two-step lookup: first the day entry, then the task with that id inside it. For example,
        /// day 3 and id 12 return null if day 3 is missing or has no task with id 12.
        /// </summary>
        public CActivityInfo GetActivityInfo(int day, int id)
        {
            CDayInfo curService = GetDayInfoCfg(day);
            CActivityInfo activityInfo = GetActivityInfoById(curService, id);
            return activityInfo;
        }

        /// <summary>
        /// Returns the first task with a matching id and skips null entries; later duplicates of
        /// that id are never reached.
        /// </summary>
        private CActivityInfo GetActivityInfoById(CDayInfo info, int id)
        {
            if (info == null || info.list == null)
                return null;
            for (int i = 0; i < info.list.Count; i++)
            {
                if (info.list[i] != null)
                {
                    if (info.list[i].id == id)
                    {
                        return info.list[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan that returns the first entry for the day. A second entry with the same day
        /// is ignored.
        /// </summary>
        private CDayInfo GetDayInfoCfg(int day)
        {
            if (mNewserverCfgInfo != null && mNewserverCfgInfo.list != null)
            {
                for (int i = 0; i < mNewserverCfgInfo.list.Count; i++)
                {
                    if (mNewserverCfgInfo.list[i] == null)
                        continue;
                    if (mNewserverCfgInfo.list[i].day == day)
                    {
                        return mNewserverCfgInfo.list[i];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Same scan as GetDayInfoCfg; gives an empty string when no day matches or the config is
        /// missing.
        /// </summary>
        public string GetDayDesc(int day)
        {
            if (mNewserverCfgInfo != null && mNewserverCfgInfo.list != null)
            {
                for (int i = 0; i < mNewserverCfgInfo.list.Count; i++)
                {
                    if (mNewserverCfgInfo.list[i] == null)
                        continue;
                    if (mNewserverCfgInfo.list[i].day == day)
                    {
                        return mNewserverCfgInfo.list[i].desc;
                    }
                }
            }
            return string.Empty;
        }
    #endregion

        /// <summary>
        /// 当前天数
        /// </summary>
        public int mNewserverActivityDay { get; private set; }

        /// <summary>
        /// 目前活动是否已经结束
        /// </summary>
        public bool IsActivityClose()
        {
            // Days 1 to 7 count as open, and so does 0, the value after ClearSysData or before any
            // state notice. Day 8 or later counts as closed.
            return mNewserverActivityDay > 7;
        }
        /// <summary>
        /// 用于切换账号的时候清数据
        /// </summary>
        public void ClearSysData()
        {
            // Clears the per-account task and state lists and the countdown. The loaded config,
            // the online gift list, the act id and the open flag stay as they are.
            if (mActivity7DaysDataList != null)
                mActivity7DaysDataList.Clear();
            if (mNewserverActivityStateList != null)
                mNewserverActivityStateList.Clear();
            mNewserverActivityDay = 0;

            // Reset together so a later OnlineDataNotice starts the countdown from a clean state.
            mCountTime = 0;
            mIndexTick = 0;
            mStartCountTime = 0.0f;
        }



        #region 服务器数据下发
        /// <summary>
        /// Clears the list first, so each notice fully replaces the tasks, and null data leaves the
        /// list empty. Each category list is scanned in a fixed order, and every non-null entry
        /// becomes one task with its category, day, id, award and raw message. mCur and mMax are
        /// not set here; they come from a later UpdateActivityState, which only reaches tasks
        /// already in this list. mDesc and mLinkEvent stay empty until GetActivityInfo is called on
        /// the task.
        /// </summary>
        public void ActivityCfgDataResolve(PBMsgNewservreActivityCfgNotice data)
        {
            mActivity7DaysDataList.Clear();
            if (data != null)
            {
                //竞技场
                if (data.arena != null)
                {
                    for (int i = 0; i < data.arena.Count; i++)
                    {
                        if (data.arena[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.Arena;
                            // The raw message is kept as IExtensible, so category-specific fields
                            // stay reachable through mData.
                            activity7DaysData.mAward = data.arena[i].rewardList;
                            activity7DaysData.mData = data.arena[i];
                            activity7DaysData.mDay = data.arena[i].day;
                            activity7DaysData.mId = data.arena[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }

                //战斗力
                if (data.battlescore != null)
                {
                    for (int i = 0; i < data.battlescore.Count; i++)
                    {
                        if (data.battlescore[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.Battlescore;
                            activity7DaysData.mAward = data.battlescore[i].rewardList;
                            activity7DaysData.mData = data.battlescore[i];
                            activity7DaysData.mDay = data.battlescore[i].day;
                            activity7DaysData.mId = data.battlescore[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //装备属性
                if (data.equipattr != null)
                {
                    for (int i = 0; i < data.equipattr.Count; i++)
                    {
                        if (data.equipattr[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.EquipAttr;
                            activity7DaysData.mAward = data.equipattr[i].rewardList;
                            activity7DaysData.mData = data.equipattr[i];
                            activity7DaysData.mDay = data.equipattr[i].day;
                            activity7DaysData.mId = data.equipattr[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //装备强化
                if (data.equipenchance != null)
                {
                    for (int i = 0; i < data.equipenchance.Count; i++)
                    {
                        if (data.equipenchance[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.EquipEnchance;
                            activity7DaysData.mAward = data.equipenchance[i].rewardList;
                            activity7DaysData.mData = data.equipenchance[i];
                            activity7DaysData.mDay = data.equipenchance[i].day;
                            activity7DaysData.mId = data.equipenchance[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //装备升级
                if (data.equipup != null)
                {
                    for (int i = 0; i < data.equipup.Count; i++)
                    {
                        if (data.equipup[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.EquipUp;
                            activity7DaysData.mAward = data.equipup[i].rewardList;
                            activity7DaysData.mData = data.equipup[i];
                            activity7DaysData.mDay = data.equipup[i].day;
                            activity7DaysData.mId = data.equipup[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //装备活力
                if (data.equipvita != null)
                {
                    for (int i = 0; i < data.equipvita.Count; i++)
                    {
                        if (data.equipvita[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.EquipVita;
                            activity7DaysData.mAward = data.equipvita[i].rewardList;
                            activity7DaysData.mData = data.equipvita[i];
                            activity7DaysData.mDay = data.equipvita[i].day;
                            activity7DaysData.mId = data.equipvita[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //宝石
                if (data.gemsslot != null)
                {
                    for (int i = 0; i < data.gemsslot.Count; i++)
                    {
                        if (data.gemsslot[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.GemsSlot;
                            activity7DaysData.mAward = data.gemsslot[i].rewardList;
                            activity7DaysData.mData = data.gemsslot[i];
                            activity7DaysData.mDay = data.gemsslot[i].day;
                            activity7DaysData.mId = data.gemsslot[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }

                //公会技能等级
                if (data.guildskilllevel != null)
                {
                    for (int i = 0; i < data.guildskilllevel.Count; i++)
                    {
                        if (data.guildskilllevel[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.GuildSkillLevel;
                            activity7DaysData.mAward = data.guildskilllevel[i].rewardList;
                            activity7DaysData.mData = data.guildskilllevel[i];
                            activity7DaysData.mDay = data.guildskilllevel[i].day;
                            activity7DaysData.mId = data.guildskilllevel[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //学习公会技能
                if (data.learnguildskill != null)
                {
                    for (int i = 0; i < data.learnguildskill.Count; i++)
                    {
                        if (data.learnguildskill[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.LearnGuildSkill;
                            activity7DaysData.mAward = data.learnguildskill[i].rewardList;
                            activity7DaysData.mData = data.learnguildskill[i];
                            activity7DaysData.mDay = data.learnguildskill[i].day;
                            activity7DaysData.mId = data.learnguildskill[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //宠物进阶
                if (data.petquality != null)
                {
                    for (int i = 0; i < data.petquality.Count; i++)
                    {
                        if (data.petquality[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.PetQuality;
                            activity7DaysData.mAward = data.petquality[i].rewardList;
                            activity7DaysData.mData = data.petquality[i];
                            activity7DaysData.mDay = data.petquality[i].day;
                            activity7DaysData.mId = data.petquality[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //宠物技能
                if (data.petskill != null)
                {
                    for (int i = 0; i < data.petskill.Count; i++)
                    {
                        if (data.petskill[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.PetSkill;
                            activity7DaysData.mAward = data.petskill[i].rewardList;
                            activity7DaysData.mData = data.petskill[i];
                            activity7DaysData.mDay = data.petskill[i].day;
                            activity7DaysData.mId = data.petskill[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //玩家等级
                if (data.playerlevel != null)
                {
                    for (int i = 0; i < data.playerlevel.Count; i++)
                    {
                        if (data.playerlevel[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.PlayerLevel;
                            activity7DaysData.mAward = data.playerlevel[i].rewardList;
                            activity7DaysData.mData = data.playerlevel[i];
                            activity7DaysData.mDay = data.playerlevel[i].day;
                            activity7DaysData.mId = data.playerlevel[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
                //圆神
                if (data.yuanshen != null)
                {
                    for (int i = 0; i < data.yuanshen.Count; i++)
                    {
                        if (data.yuanshen[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.Yuanshen;
                            activity7DaysData.mAward = data.yuanshen[i].rewardList;
                            activity7DaysData.mData = data.yuanshen[i];
                            activity7DaysData.mDay = data.yuanshen[i].day;
                            activity7DaysData.mId = data.yuanshen[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }

                if (data.honorvalue != null)
                {
                    for (int i = 0; i < data.honorvalue.Count; i++)
                    {
                        if (data.honorvalue[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            activity7DaysData.mType = Activity7DaysDataType.HonorValue;
                            activity7DaysData.mAward = data.honorvalue[i].rewardList;
                            activity7DaysData.mData = data.honorvalue[i];
                            activity7DaysData.mDay = data.honorvalue[i].day;
                            activity7DaysData.mId = data.honorvalue[i].id;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }

                // Only this category copies the discount fields. Tasks of every other category
                // keep mSiftType 0, so a filter for sift type 0 also matches them.
                if (data.wenxin != null)
                {
                    for (int i = 0; i < data.wenxin.Count; i++)
                    {
                        if (data.wenxin[i] != null)
                        {
                            Activity7DaysData activity7DaysData = new Activity7DaysData();
                            // The wenxin list maps to the WeChat category.
                            activity7DaysData.mType = Activity7DaysDataType.WeChat;
                            activity7DaysData.mAward = data.wenxin[i].rewardList;
                            activity7DaysData.mData = data.wenxin[i];
                            activity7DaysData.mDay = data.wenxin[i].day;
                            activity7DaysData.mId = data.wenxin[i].id;
                            activity7DaysData.mSiftType = data.wenxin[i].sift_type;
                            activity7DaysData.mOriginal = data.wenxin[i].original;
                            activity7DaysData.mDiscount = data.wenxin[i].discount;
                            activity7DaysData.mVip = data.wenxin[i].vip;
                            mActivity7DaysDataList.Add(activity7DaysData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the state of the first entry matching both day and id, or 0 when none is recorded.
        /// It creates the list if it is null, so later adds have a target.
        /// </summary>
        public int GetTaskItemState(int day, int id)
        {
            if (mNewserverActivityStateList == null)
            {
                mNewserverActivityStateList = new List<PBMsgNewserverActivityStateList>();
            }
            for (int i = 0; i < mNewserverActivityStateList.Count; i++)
            {
                if (mNewserverActivityStateList[i].days == day && mNewserverActivityStateList[i].id == id)
                {
                    return mNewserverActivityStateList[i].state;
                }
            }
            return 0;
        }
        /// <summary>
        /// 更新服务器状态
        /// </summary>
        public void UpdateActivityState(PBMsgNewserverActivityStateNotice data)
        {
            // The state list is rebuilt from scratch. A task missing from this notice goes back to
            // state 0 in GetTaskItemState.
            mNewserverActivityStateList.Clear();
            // The day is stored before the null check, so a notice without states still moves the
            // current day forward.
            mNewserverActivityDay = data.day;
            if (data.state_list == null)
                return;
            for (int i = 0; i < data.state_list.Count; i++)
            {
                if (data.state_list[i] == null)
                    continue;
                // Copies cur and max into every task with the same day and id before the state
                // itself is stored.
                UpdateSerVerTaskStatus(data.state_list[i]);
                mNewserverActivityStateList.Add(data.state_list[i]);
            }

            // Raised after all states are stored, so red-point listeners read the complete new
            // list.
            Singleton<Activity7DaysManager>.GetInstance().RefreshNewServerDot();
        }
        /// <summary>
        /// 刷新任务列表
        /// </summary>
        /// <param name="data"></param>
        private void UpdateSerVerTaskStatus(PBMsgNewserverActivityStateList data)
        {
            // Updates every matching task, not just the first, so duplicate day and id pairs all
            // receive the same progress.
            if (mActivity7DaysDataList == null || data == null)
                return;
            for (int i = 0; i < mActivity7DaysDataList.Count; i++)
            {
                if (mActivity7DaysDataList[i] == null)
                    continue;
                if (mActivity7DaysDataList[i].mDay == data.days && mActivity7DaysDataList[i].mId == data.id)
                {
                    mActivity7DaysDataList[i].mCur = data.cur;
                    mActivity7DaysDataList[i].mMax = data.max;
                }
            }
        }

        /// <summary>
        /// 控制数据是否已领取
        /// </summary>
        /// <param name="day"></param>
        /// <param name="id"></param>
        /// <param name="state"></param>
        private void SetActivityDayState(int day, int id, int state)
        {
            // Changes every entry matching day and id. If none matches, it appends a new one, so
            // an award response arriving before any state notice is still recorded.
            bool isHave = false;
            if (mNewserverActivityStateList == null)
            {
                mNewserverActivityStateList = new List<PBMsgNewserverActivityStateList>();
            }
            for (int i = 0; i < mNewserverActivityStateList.Count; i++)
            {
                if (mNewserverActivityStateList[i].days == day && mNewserverActivityStateList[i].id == id)
                {
                    isHave = true;
                    mNewserverActivityStateList[i].state = state;
                }
            }
            if (!isHave)
            {
                PBMsgNewserverActivityStateList data = new PBMsgNewserverActivityStateList();
                data.days = day;
                data.id = id;
                data.state = state;
                mNewserverActivityStateList.Add(data);
            }
            //添加一个红点提示消息
            Singleton<Activity7DaysManager>.GetInstance().RefreshNewServerDot();
        }

        /// <summary>
        /// 一般领取协议
        /// </summary>
        /// <param name="data"></param>
        public void ActivityAwardResponse(PBMsgNewserverActivityResponse data)
        {
            // The state is written before the refresh event, so listeners that rebuild the task
            // view see the new state.
            SetActivityDayState(data.day, data.id, data.state);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshActivity7DaysTask);
        }
        /// <summary>
        /// 获取某一天的数据,不能领取的不显示
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public List<Activity7DaysData> GetActivity7DaysData(int day)
        {
            // Takes tasks of the given day whose state is not ALREADY_GET, sorts them by id
            // ascending, then moves tasks in state CAN_GET ahead of the rest, keeping id order
            // inside each group. Example: ids 9 (can get), 2 (in progress) and 5 (can get) sort to
            // 2, 5, 9 and come out as 5, 9, 2.
            List<Activity7DaysData> list = new List<Activity7DaysData>();
            if (mActivity7DaysDataList == null)
                return list;

            for (int i = 0; i < mActivity7DaysDataList.Count; i++)
            {
                // Each GetServerStatus call scans the whole state list, so the cost grows with
                // tasks times states.
                if (mActivity7DaysDataList[i].mDay == day && mActivity7DaysDataList[i].GetServerStatus() != (int)PBNewserverActivityTaskState.NEWSERVER_ACTIVITY_ALREADY_GET)
                {
                    list.Add(mActivity7DaysDataList[i]);
                }
            }

            list.Sort((param1, param2) =>
            {
                if (param1.mId == param2.mId)
                    return 0;
                return param1.mId > param2.mId ? 1 : -1;
            });

            List<Activity7DaysData> canGetList = new List<Activity7DaysData>();
            List<Activity7DaysData> elseList = new List<Activity7DaysData>();
            for (int i = 0; i < list.Count; i++)
            {
                if(list[i] != null)
                {
                    if (list[i].GetServerStatus() == (int) PBNewserverActivityTaskState.NEWSERVER_ACTIVITY_CAN_GET)
                    {
                        canGetList.Add(list[i]);
                    }
                    else
                    {
                        elseList.Add(list[i]);
                    }
                }
            }
            // The CAN_GET group comes first; the combined list is a new list, separate from the
            // manager's own.
            canGetList.AddRange(elseList);
            return canGetList;
        }
        /// <summary>
        /// Filters the result of the first overload by mSiftType, so the claimable-first id order
        /// carries over. Non-WeChat tasks have mSiftType 0 and match sift_type 0.
        /// </summary>
        public List<Activity7DaysData> GetActivity7DaysData(int day, int sift_type)
        {
            List<Activity7DaysData> list = new List<Activity7DaysData>();
            List<Activity7DaysData> resList = GetActivity7DaysData(day);
            if (resList == null)
                return list;
            for (int i = 0; i < resList.Count; i++)
            {
                if (resList[i] == null)
                    continue;
                if (resList[i].mSiftType == sift_type)
                {
                    list.Add(resList[i]);
                }
            }
            return list;
        }

        #endregion

        #region 七天乐红点
        /// <summary>
        /// Only raises the red-point event; working out the dot is left to whoever handles
        /// GENewServerRedPointNotice.
        /// </summary>
        public void RefreshNewServerDot()
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GENewServerRedPointNotice);
        }

        /// <summary>
        /// Returns the manager's own list, not a copy. It changes when a new config notice arrives,
        /// and edits by the caller change manager state.
        /// </summary>
        public List<Activity7DaysData> GetNewServerDataList()
        {
            return mActivity7DaysDataList;
        }
        #endregion

        #region 福利特惠
        /// <summary>
        /// Discount purchases share the award path: the state is recorded, then the task view is
        /// told to refresh.
        /// </summary>
        public void ActivityAwardResponse(PBMsgNewserverShopDiscountBuyResponse data)
        {
            SetActivityDayState(data.day,data.id,data.state);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GERefreshActivity7DaysTask);
        }
        #endregion

        #region 在线礼包
        public uint OnlineActId
        {
            get { return mOnlineActId; }
        }

        /// <summary>
        /// Stores the server list by reference and takes the countdown and its gift position from
        /// GetCurTimeTick. mStartCountTime is not reset here, so a partly gathered second carries
        /// over.
        /// </summary>
        public void OnlineDataNotice(PBOnlineGiftsStatusInfo statusInfo)
        {
            if (statusInfo == null)
                return;
            mOnlineIsOpen = statusInfo.is_open;
            mOnlineActId = statusInfo.act_id;
            mOnlineGiftsList = statusInfo.status;
            mCountTime = GetCurTimeTick(ref mIndexTick);
            Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GECanGetOnlineAward);
        }

        /// <summary>
        /// Matches on each gift's index field, not its list position, and gives enActReward_None
        /// when no gift or list exists.
        /// </summary>
        public TActRewardStatus GetOnlineGiftsStatus(uint index)
        {
            if (mOnlineGiftsList == null)
                return TActRewardStatus.enActReward_None;
            for (int i = 0; i < mOnlineGiftsList.Count; i++)
            {
                if (mOnlineGiftsList[i] == null)
                    continue;
                if (mOnlineGiftsList[i].index == index)
                {
                    return mOnlineGiftsList[i].status;
                }
            }
            return TActRewardStatus.enActReward_None;
        }

        /// <summary>
        /// Returns the list position of the first CanGet gift. It also returns 0 when none can be
        /// claimed or the list is null, so 0 alone cannot tell "first gift claimable" from "nothing
        /// claimable".
        /// </summary>
        public int GetOnlineGiftsCanGet()
        {
            if (mOnlineGiftsList == null)
                return 0;
            for (int i = 0; i < mOnlineGiftsList.Count; i++)
            {
                if (mOnlineGiftsList[i] == null)
                    continue;
                if (mOnlineGiftsList[i].status == TActRewardStatus.enActReward_CanGet)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks up the online event by the stored act id and picks the first tier whose level
        /// range contains the player's level, both ends included. Example: at level 30, with tiers
        /// 1–20 and 21–40, the second tier's times are used. If the event, user or a matching tier
        /// is missing, mOnlineDataList keeps its previous value.
        /// </summary>
        public void GetData()
        {
            IEventBase eventBase = Singleton<ClientEventExManager>.GetInstance().GetEvent(OnlineActId);
            COnlineGiftsActEx onlineAct = eventBase as COnlineGiftsActEx;
            if (onlineAct == null || onlineAct.mItemList == null)
                return;
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (user == null)
                return;
            for (int i = 0; i < onlineAct.mItemList.Count; i++)
            {
                if (onlineAct.mItemList[i] == null)
                    continue;
                if (user.GetLevelValue() >= onlineAct.mItemList[i].mLimitLevel && user.GetLevelValue() <= onlineAct.mItemList[i].mLimitMaxLevel)
                {
                    mOnlineDataList = onlineAct.mItemList[i].mOnlineTimeList;
                    break;
                }
            }
        }

        public List<COnlineTime> GetDataList()
        {
            return mOnlineDataList;
        }

        /// <summary>
        /// Finds the first gift still counting (leftTime not 0), stores its position in nindex and
        /// returns its leftTime. If none is counting, nindex becomes Count - 1 (so -1 for an empty
        /// list) and 0 is returned. A null list leaves nindex unchanged.
        /// </summary>
        public uint GetCurTimeTick(ref int nindex)
        {
            if (mOnlineGiftsList == null)
                return 0;
            bool isFind = false;
            for (int i = 0; i < mOnlineGiftsList.Count; i++)
            {
                if (mOnlineGiftsList[i] == null)
                    continue;
                if (mOnlineGiftsList[i].leftTime != 0)
                {
                    isFind = true;
                    nindex = i;
                    return mOnlineGiftsList[i].leftTime;
                }
            }
            if (!isFind)
                nindex = mOnlineGiftsList.Count - 1;
            return 0;
        }

        /// <summary>
        /// Gives the last step's time minus the time at position nindex. Example: times 60, 120,
        /// 300 with nindex 1 give 300 - 120 = 180. An nindex outside the list leaves curTime 0, so
        /// the last time itself comes back.
        /// </summary>
        public uint GetOnTickTime(int nindex)
        {
            if (mOnlineDataList == null)
                return 0;
            uint lastTime = 0;
            uint curTime = 0;
            for (int i = 0; i < mOnlineDataList.Count; i++)
            {
                if (mOnlineDataList[i] == null)
                    continue;
                if (i == mOnlineDataList.Count - 1)
                {
                    lastTime = (uint)mOnlineDataList[i].mOnlinetTime;
                }
                if (i == nindex)
                {
                    curTime = (uint)mOnlineDataList[i].mOnlinetTime;
                }
            }
            return lastTime - curTime;
        }

        /// <summary>
        /// Sums the times of all steps after nindex. Example: times 60, 120, 300 give 420 for
        /// nindex 0 and 480 for nindex -1.
        /// </summary>
        public uint GetOnTickTimeEx(int nindex)
        {
            if (mOnlineDataList == null)
                return 0;
            uint totalTime = 0;
            for (int i = 0; i < mOnlineDataList.Count; i++)
            {
                if (mOnlineDataList[i] == null)
                    continue;
                if (i > nindex)
                {
                    totalTime += (uint)mOnlineDataList[i].mOnlinetTime;
                }
            }
            return totalTime;
        }

        /// <summary>
        /// True while any gift can be claimed or is still counting down; Update uses it as its on
        /// switch.
        /// </summary>
        public bool GetOnActivity()
        {
            if (mOnlineGiftsList == null)
                return false;
            bool isOn = false;
            for (int i = 0; i < mOnlineGiftsList.Count; i++)
            {
                if (mOnlineGiftsList[i] == null)
                    continue;
                if (mOnlineGiftsList[i].status == TActRewardStatus.enActReward_CanGet || mOnlineGiftsList[i].leftTime != 0)
                {
                    isOn = true;
                    break;
                }
            }
            return isOn;
        }

        /// <summary>
        /// Unlike GetOnActivity, this needs both conditions on one gift: it can be claimed and has
        /// no time left.
        /// </summary>
        public bool GetCanGetGifts()
        {
            if (mOnlineGiftsList == null)
                return false;
            for (int i = 0; i < mOnlineGiftsList.Count; i++)
            {
                if (mOnlineGiftsList[i] == null)
                    continue;
                if (mOnlineGiftsList[i].leftTime == 0 && mOnlineGiftsList[i].status == TActRewardStatus.enActReward_CanGet)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses UnityEngine.Time.deltaTime, so it expects to be called once per frame. It does
        /// nothing once no gift is active or the countdown has reached 0. The accumulator resets to
        /// 0 rather than subtracting 1, so time beyond the second is dropped. For example, a sum of
        /// 1.03 lowers the count by one and discards the 0.03.
        /// </summary>
        public void Update()
        {
            if (!GetOnActivity())
                return;
            if (mCountTime <= 0)
                return;
            mStartCountTime += UnityEngine.Time.deltaTime;
            if (mStartCountTime >= 1.0f)
            {
                mStartCountTime = 0.0f;
                mCountTime--;
            }
        }
        #endregion

        /// <summary>
        /// 活动种类
        /// </summary>
        public enum Activity7DaysDataType
        {
            /// <summary>
            /// Values count up from 0 in declaration order, and a new task's mType defaults to
            /// None. ActivityCfgDataResolve picks the value from the server list a task came from.
            /// </summary>
            None,
            EquipUp,
            Arena,
            EquipVita,
            EquipAttr,
            GemsSlot,
            Level,
            Battlescore,
            EquipEnchance,
            Yuanshen,
            PetQuality,
            PetSkill,
            GuildSkill,
            SkillLevel,
            GuildSkillLevel,
            PlayerLevel,
            LearnGuildSkill,
            HonorValue,
            WeChat
        }
    }
}
