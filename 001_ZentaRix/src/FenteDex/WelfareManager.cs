#region Header
/**
 * 名称：福利管理器
 * 描述：福利相关数据管理。暂时管理每日签到处理内容
 * 道具使用的配置处理
 **/
#endregion
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Logic.Utility;
using System.Xml.Serialization;
using System;
using ZentaRix;

namespace FenteDex
{
    /// <summary>
    /// Keeps the state behind the welfare panel and answers the panel's lookups. XML configs come
    /// in through loader callbacks that Init registers with ConfigLoaderManager. Sign-in reward
    /// config arrives through CfgDataResolve, and per-player status arrives through notify and
    /// response handlers such as OnRefreshNotify, RefreshSignInData, OnRefreshKitchenData and
    /// LoginGiftNotice. Each handler stores the new data, recomputes the red-dot counts it affects
    /// and raises ClientEventManager events so the UI can redraw. Red dots roll up in two levels:
    /// the VIP card, sign-in and energy counts feed mDailyDotNum, which joins the achievement,
    /// newer-sign, new-server and login-gift counts in mWelfareDotNum. The manager also ranks
    /// login-gift rewards, searches the west-region NPC config and chooses between using an energy
    /// item and opening the energy purchase window.
    /// </summary>
    public class WelfareManager : Singleton<WelfareManager>
    {
        /// <summary>
        /// 道具使用配置
        /// </summary>
        public ItemUseCfg mItemUseCfg = null;
        /// <summary>
        /// XML的反序列化
        /// </summary>
        [XmlTypeAttribute(TypeName = "item_use_cfg")]
        public class ItemUseCfg
        {
            /// <summary>
            /// Maps the single energy_item_use child element; if the element is absent the field
            /// stays null, and OnEnergyItemCheck then goes straight to the purchase flow.
            /// </summary>
            [XmlElement("energy_item_use", Order = 1)]
            public EnergyItemUse energyItemUse;
        }
        /// <summary>
        /// 精力卡的道具
        /// </summary>
        [XmlTypeAttribute(TypeName = "energy_item_use")]
        public class EnergyItemUse
        {
            /// <summary>
            /// Each repeated item element becomes one EnergyItem, and OnEnergyItemCheck tries the
            /// items in the order they appear in the file.
            /// </summary>
            [XmlElement("item", Order = 2)]
            public System.Collections.Generic.List<EnergyItem> list;
        }
        /// <summary>
        /// 精力卡的道具
        /// </summary>
        [XmlTypeAttribute(TypeName = "item")]
        public class EnergyItem
        {
            /// <summary>
            /// Item sheet name, passed to SheetManager.GetItemSheet and to UseItemBySheetName; it
            /// stays empty when the attribute is missing.
            /// </summary>
            [XmlAttribute("sheet")]
            public string sheet = string.Empty;
        }

        /// <summary>
        /// 西部战区配置
        /// </summary>
        public PBWestRegionConfig m_WestRegionCfg = null;
        /// <summary>
        /// 攻略副本BOSS信息组
        /// </summary>
        public List<PBWestRegionBoss> m_BossGroupList;
        //  福利页签信息配置
        #region 福利页签信息配置
        /// <summary>
        /// 福利Tab页签信息配置
        /// </summary>
        public DailyTabCfg mDailyInfoCfg = null;

        /// <summary>
        /// Tab1界面下标
        /// </summary>
        public int mTabIndex = 0;
        /// <summary>
        /// Tab2界面下标
        /// </summary>
        public int mTab2Index = 0;
        /// <summary>
        /// Tab3界面下标
        /// </summary>
        public int mTab3Index = 0;
        /// <summary>
        /// 大类的Tab下标
        /// </summary>
        public CWelfarePanel.ETabType mWelfareType = CWelfarePanel.ETabType.EDaily;

        /// <summary>
        /// VIP卡类型ID
        /// </summary>
        public int mCurrentVipCardID = 0;
        /// <summary>
        /// 弹窗的显示
        /// </summary>
        public List<string> mShowArgs = null;

        //  临时数据的保存结构
        #region 临时数据的保存结构
        public uint m_NewerSignDays { get; private set; }
        // 8天
        public uint m_NewerSignStatus { get; private set; }
        /// <summary>
        /// Copied from month_day in OnRefreshNotify.
        /// </summary>
        public uint m_DailySignDaysCount { get; private set; }
        /// <summary>
        /// Per-day sign states from the server. OnRefreshNotify replaces the whole list, and
        /// SetDailyStatus patches entries in place after sign, re-sign or VIP claim responses.
        /// Every reader skips null entries.
        /// </summary>
        public List<PBMsgDailySignStateList> m_DailySignStateList { get; private set; }
        public uint m_LevelUpStatus { get; private set; }
        // bit0-bit2. 每日领取等级（二进制左移）
        public uint m_OnlineAwardStatus { get; private set; }
        // bit0-bit2. 每日领取在线奖励（二进制左移）
        public PBAddEnergyStatus m_KitchenStatus { get; private set; }
        #endregion

        // 签到需要的消耗
        public int m_DailySignCostNum { get; private set; }
        // 签到需要的金钱类型
        public string m_DailySignCostSheet { get; private set; }
        // 签到的，8天数据
        public PBNewerSign mPBNewerSign { get; private set; }
        // 签到的，当日签到数据
        public List<PBMonthsignReward> m_DailySignDataList { get; private set; }
        // 签到的，在线奖励数据
        public List<PBOnlineRewardList> m_OnlineAwardDataList { get; private set; }
        // 厨房 的，添加精力数据
        public List<PBAddEnergyCfg> m_AddEnergyDataList { get; private set; }

        /// <summary>
        /// The four sprite names come from monthsign_list in CfgDataResolve and become empty
        /// strings when that sub-message is missing.
        /// </summary>
        public string buqian_sprite { get; private set; }

        public string lingqu_sprite { get; private set; }

        public string vip_sprite { get; private set; }
        public string daytag_sprite { get; private set; }

        #region 福利页签

        /// <summary>
        /// 加载福利需要的配置表
        /// </summary>
        public void Init()
        {
            // Init only registers callbacks keyed by config ID and file name. ConfigLoaderManager
            // later calls each one with the XML text, so the config fields stay null until then.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(
                Common.EConfigID.eCItemUseConfig, 
                "item_use_config", 
                LoadItemUseCfg);

            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(
                    Common.EConfigID.eDailyTabInfoConfig,
                    "daily_tab_cfg",
                    LoadDailyTabInfoCfg);
            // Any change to a client activity event re-runs UpdateRewardStatus through
            // OnEventChanged, which keeps login-gift reward statuses, their order and the
            // login-gift dot current.
            Singleton<ClientEventExManager>.GetInstance().RegisterEventChangeHandle(OnEventChanged);

            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eWestRegionConfig, "west_region", LoadWestRegionCfg);       //西部战区配置文件
        }

        /// <summary>
        /// If parsing throws, only the message is logged and the assignment never happens, so
        /// mItemUseCfg keeps its previous value (null on a first load).
        /// </summary>
        private void LoadItemUseCfg(string xmlText)
        {
            try
            {
                mItemUseCfg = GenericXmlSerializer.ReadFromXmlString<ItemUseCfg>(xmlText);
            }
            catch(Exception e)
            {
                Debug.LogWarning(e.Message);
            }
        }

        /// <summary>
        /// Same pattern as LoadItemUseCfg. On failure m_WestRegionCfg stays as it was, and the
        /// region lookups below then return null or their fallback values.
        /// </summary>
        private void LoadWestRegionCfg(string xmlText)
        {
            try
            {
                m_WestRegionCfg = GenericXmlSerializer.ReadFromXmlString<PBWestRegionConfig>(xmlText);
            }
            catch (Exception e)
            {
                Debug.LogWarning(e.Message);
            }
        }

        /// <summary>
        /// On failure mDailyInfoCfg stays as it was. While it is null the tab lookups return 0 or
        /// null, and GetLeftTabIndex falls through to tab 0.
        /// </summary>
        private void LoadDailyTabInfoCfg(string xmlText)
        {
            try
            {
                mDailyInfoCfg = GenericXmlSerializer.ReadFromXmlString<DailyTabCfg>(xmlText);
            }
            catch (Exception e)
            {
                Debug.LogWarning(e.Message);
            }
        }

        /// <summary>
        /// A null message is ignored, so the previous config stays in place. Every value read from
        /// monthsign_list has its own fallback (null list, cost 0, empty strings) when that
        /// sub-message is absent, so a partial message still clears the older data it replaces.
        /// </summary>
        public void CfgDataResolve(PBSignBaseConfig data)
        {
            if (data == null)
            {
                return;
            }

            // Stored as received and possibly null; GetNewerSignAwardList and RedDotOfNewerSign
            // both guard against that.
            mPBNewerSign = data.newsign_list;
            m_DailySignDataList = (data.monthsign_list == null) ? null : data.monthsign_list.monthsign_reward;
            m_DailySignCostNum = (data.monthsign_list == null) ? 0 : data.monthsign_list.cost_num;
            m_DailySignCostSheet = (data.monthsign_list == null) ? string.Empty : data.monthsign_list.cost_sheet;

            buqian_sprite = (data.monthsign_list == null) ? string.Empty : data.monthsign_list.buqian_sprite;
            lingqu_sprite = (data.monthsign_list == null) ? string.Empty : data.monthsign_list.lingqu_sprite;
            vip_sprite = (data.monthsign_list == null) ? string.Empty : data.monthsign_list.vip_sprite;
            daytag_sprite = (data.monthsign_list == null) ? string.Empty : data.monthsign_list.daytag_sprite;

            m_OnlineAwardDataList = (data.onlinereward_list == null) ? null : data.onlinereward_list.onlinereward_list;
            m_AddEnergyDataList = (data.add_energy_list == null) ? null : data.add_energy_list.add_energy;

            // Runs after the lists are replaced, because the sign-in and newer-sign dots are
            // computed from these lists.
            RefreshAllRedDot();
        }

        /// <summary>
        /// The fields of info are read directly, so info must not be null. It overwrites the whole
        /// per-player sign state (login days, claim bitmasks, day states) in one step.
        /// </summary>
        public void OnRefreshNotify(PBMsgSignInfo info)
        {
            m_NewerSignDays = info.newersign_logindays;
            m_NewerSignStatus = info.newersign_rewardstate;
            m_LevelUpStatus = info.level_rewardstate;
            m_OnlineAwardStatus = info.online_rewardstate;
            m_DailySignStateList = info.dailysign_list;
            m_DailySignDaysCount = info.month_day;
            RefreshAllRedDot();
            // The events are raised after the red dots are recomputed, so listeners read counts
            // that already match the new state.
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshEightDays);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSignIn);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSecondDays);
        }

        /// <summary>
        /// The index is stored before the event is raised, so handlers of GEWelfareContentRefresh
        /// read the new mTabIndex.
        /// </summary>
        public void OnRefreshWelfareContent(int index)
        {
            mTabIndex = index;
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEWelfareContentRefresh);
        }

        /// <summary>
        /// 每日福利界面Tab页签配置文件处理
        /// </summary>
        public int GetDailyTabCount()
        {
            // Returns 0 while the tab config is unloaded or has no tabnode list.
            if (null == mDailyInfoCfg || null == mDailyInfoCfg.dailyTabInfoList)
            {
                return 0;
            }
            return mDailyInfoCfg.dailyTabInfoList.Count;
        }
        #region 每日福利界面Tab信息获取
        /// <summary>
        /// 获取每日福利界面Tab信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DailyTabInfo GetDailyTabInfoByIndex(int index)
        {
            if (null == mDailyInfoCfg || null == mDailyInfoCfg.dailyTabInfoList)
            {
                return null;
            }

            // Guards both ends. With three tabs, index 3 or -1 returns null instead of throwing.
            if(index < 0 || index >= mDailyInfoCfg.dailyTabInfoList.Count)
            {
                return null;
            }

            return mDailyInfoCfg.dailyTabInfoList[index];
        }
         /// <summary>
         /// 获取每日福利界面Tab信息
         /// </summary>
         /// <param name="type"></param>
         /// <returns></returns>
        public int GetDailyTabIndexByType(CWelfarePanel.EDailyType type)
        {
            // Returns the position of the first tab whose type matches. It returns 0 both when the
            // config is missing and when nothing matches, so callers cannot tell those cases apart
            // from a real match at position 0.
            if (null == mDailyInfoCfg || null == mDailyInfoCfg.dailyTabInfoList)
            {
                return 0;
            }

            for (int i = 0; i < mDailyInfoCfg.dailyTabInfoList.Count; i++)
            {
                if (null == mDailyInfoCfg.dailyTabInfoList[i])
                {
                    continue;
                }

                if (mDailyInfoCfg.dailyTabInfoList[i].type == (int)type)
                {
                    return i;
                }
            }

            return 0;
        }
        /// <summary>
        /// 获取每日福利界面Tab信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DailyTabInfo GetDailyTabInfoByID(int id)
        {
            // Linear scan that returns the first tab with the id; later duplicates are never
            // reached.
            if (null == mDailyInfoCfg || null == mDailyInfoCfg.dailyTabInfoList)
            {
                return null;
            }

            for (int i = 0; i < mDailyInfoCfg.dailyTabInfoList.Count; i++)
            {
                if (null == mDailyInfoCfg.dailyTabInfoList[i])
                {
                    continue;
                }

                if (id == mDailyInfoCfg.dailyTabInfoList[i].id)
                {
                    return mDailyInfoCfg.dailyTabInfoList[i];
                }
            }

            return null;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// 获取当前VIP卡信息
        /// </summary>
        public PBMsgGiftCardNotice GetVipCardInfo()
        {
            // Uses mCurrentVipCardID, which the UI sets. It is 0 after ClearData, and the result
            // is whatever VipManager returns for that id.
            return Singleton<VipManager>.GetInstance().GetVipCardInfoByID(mCurrentVipCardID);
        }

        #region 每日
        /// <summary>
        /// XML的反序列化
        /// </summary>
        [XmlTypeAttribute(TypeName = "daily_tab_cfg")]
        public class DailyTabCfg
        {
            /// <summary>
            /// Each tabnode becomes one DailyTabInfo in file order, and that order is the tab index
            /// used by GetDailyTabInfoByIndex, GetDailyTabIndexByType and GetLeftTabIndex.
            /// </summary>
            [XmlElement("tabnode", Order = 1)]
            public System.Collections.Generic.List<DailyTabInfo> dailyTabInfoList;
        }

        [XmlTypeAttribute(TypeName = "tabnode")]
        public class DailyTabInfo
        {
            /// <summary>
            /// id and type default to -1 when the attribute is missing from the tabnode.
            /// </summary>
            [XmlAttribute("id")]
            public int id = -1;

            /// <summary>
            /// Compared against (int)CWelfarePanel.EDailyType values by GetDailyTabIndexByType and
            /// GetLeftTabIndex.
            /// </summary>
            [XmlAttribute("type")]
            public int type = -1;

            /// <summary>
            /// 本地化配置对名称的key
            /// </summary>
            [XmlAttribute("name_key")]
            public string nameKey = string.Empty;

            [XmlAttribute("title")]
            public string title = string.Empty;

            [XmlAttribute("note1")]
            public string note1 = string.Empty;

            [XmlAttribute("note2")]
            public string note2 = string.Empty;

            [XmlAttribute("note3")]
            public string note3 = string.Empty;
        }

        /// <summary>
        /// 获取八天乐数据与配置
        /// </summary>
        public List<PBNewersignReward> GetNewerSignAwardList()
        {
            // Returns the config's own list rather than a copy, so changes made by a caller reach
            // the manager's data. When the list is missing, a fresh empty list lets callers
            // iterate without null checks.
            List<PBNewersignReward> list = (mPBNewerSign != null &&  mPBNewerSign.newsign_reward != null)
                ? mPBNewerSign.newsign_reward
                : new List<PBNewersignReward>();

            return list;
        }

        // 八天乐， 领取
        public void OnRefreshEightDays(PBMsgNewerSignRewardResponse response)
        {
            // Only the claim bitmask is replaced; the login-day count stays. Only the newer-sign
            // dot is recomputed before both newer-sign views are told to refresh.
            m_NewerSignStatus = response.state;
            RedDotOfNewerSign();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshEightDays);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSecondDays);
        }

        // 当日
        public int GetDailySignedDays()
        {
            int days = 0;

            if (null != m_DailySignStateList)
            {
                for (int i = 0; i < m_DailySignStateList.Count; i++)
                {
                    if (null == m_DailySignStateList[i])
                    {
                        continue;
                    }

                    if (m_DailySignStateList[i].state == (int)enSignState.enSignState_Over
                        || m_DailySignStateList[i].state == (int)enSignState.enSignState_VipGet
                        || m_DailySignStateList[i].state == (int)enSignState.enSignState_ReSign)
                    {
                        days++;
                    }
                }
            }

            return days;
        }

        public int GetDailySignLostDays()
        {
            int days = 0;

            if (null != m_DailySignStateList)
            {
                for (int i = 0; i < m_DailySignStateList.Count; i++)
                {
                    if (null == m_DailySignStateList[i])
                    {
                        continue;
                    }

                    if (m_DailySignStateList[i].state == (int)enSignState.enSignState_Pass)
                    {
                        days++;
                    }
                }
            }

            return days;
        }

        public int GetDailySignCurrent()
        {
            if (null != m_DailySignStateList)
            {
                for (int i = 0; i < m_DailySignStateList.Count; i++)
                {
                    if (null == m_DailySignStateList[i])
                    {
                        continue;
                    }

                    if (m_DailySignStateList[i].state == (int)enSignState.enSignState_Todo)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the state of the first entry with the id, or Unknown when the list is null or no
        /// entry matches. RedDotOfSignIn calls this once per configured reward.
        /// </summary>
        public int GetDailySignStatusById(int id)
        {
            if (null != m_DailySignStateList)
            {
                for (int i = 0; i < m_DailySignStateList.Count; i++)
                {
                    if (null == m_DailySignStateList[i])
                    {
                        continue;
                    }

                    if (m_DailySignStateList[i].id == id)
                    {
                        return m_DailySignStateList[i].state;
                    }
                }
            }

            return (int)PBMsgDailySignRewardResponse.enSignState.enSignState_Unknown;
        }

        /// <summary>
        /// Shared pattern for the sign, re-sign and VIP-claim responses: patch one day by id,
        /// recount the sign-in dot (which cascades into the daily and total dots), then raise
        /// GERefreshSignIn. A null response does nothing.
        /// </summary>
        public void RefreshSignInData(PBMsgDailySignRewardResponse data)
        {
            if (data == null)
            {
                return;
            }

            SetDailyStatus(data.id, data.state);
            RedDotOfSignIn();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSignIn);
        }

        /// <summary>
        /// Re-sign response; it takes the same path as RefreshSignInData.
        /// </summary>
        public void RefreshReSignInData(PBMsgDailyRetroactiveResponse data)
        {
            if (data == null)
            {
                return;
            }

            SetDailyStatus(data.id, data.state);
            RedDotOfSignIn();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSignIn);
        }

        /// <summary>
        /// VIP extra-claim response; it takes the same path as RefreshSignInData.
        /// </summary>
        public void RefreshReGetSignInData(PBMsgDailySignVipRewardResponse data)
        {
            if (data == null)
            {
                return;
            }

            SetDailyStatus(data.id, data.state);
            RedDotOfSignIn();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshSignIn);
        }

        /// <summary>
        /// Writes status into every entry with a matching id, not only the first. If no entry has
        /// the id, nothing is added; a null list is only replaced by an empty one. The uint status
        /// is stored cast to int.
        /// </summary>
        private void SetDailyStatus(int id, uint status)
        {
            if (null == m_DailySignStateList)
            {
                m_DailySignStateList = new List<PBMsgDailySignStateList>();
            }

            for (int i = 0; i < m_DailySignStateList.Count; i++)
            {
                if (null == m_DailySignStateList[i])
                {
                    continue;
                }

                if (m_DailySignStateList[i].id == id)
                {
                    m_DailySignStateList[i].state = (int)status;
                }
            }
        }
        #endregion

        #region 厨房

        /// <summary>
        /// data may be null, which RedDotOfEnergy treats as nothing to claim.
        /// </summary>
        public void OnRefreshKitchenData(PBAddEnergyStatus data)
        {
            m_KitchenStatus = data;
            RedDotOfEnergy();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GERefreshKitchenStatus);
        }

        /// <summary>
        /// Linear search by id. Returns null when the list is null, empty or has no match.
        /// </summary>
        public PBAddEnergyCfg GetKitchenCfg(int id)
        {
            if (null != m_AddEnergyDataList && m_AddEnergyDataList.Count > 0)
            {
                for (int i = 0; i < m_AddEnergyDataList.Count; i++)
                {
                    if (null != m_AddEnergyDataList[i] && m_AddEnergyDataList[i].id == id)
                    {
                        return m_AddEnergyDataList[i];
                    }
                }
            }

            return null;
        }

        #endregion

        #region 红点
        /// <summary>
        /// Total dot count. Only RefreshRedDot writes it, and GetWelfareDotNum exposes it.
        /// </summary>
        private uint mWelfareDotNum;                                //福利总红点
        public uint mDailyDotNum { get; private set; }              //每日活动红点
        public uint mVipCardDotNum { get; private set; }            //如意宝卡红点个数
        public uint mSignInDotNum { get; private set; }             //每日签到红点个数
        public uint mEnergyDotNum { get; private set; }             //精力红点
        public uint mAchiveDotNum { get; private set; }             //成就红点
        public uint mNewServerDotNum { get; private set; }          //7天乐红点（新服）
        public uint mNewerSignDotNum { get; private set; }          //8天乐红点（新手）
        public uint mLoginGifteDotNum { get; private set; }          //登陆礼包领取红点

        public uint GetWelfareDotNum()
        {
            return mWelfareDotNum;
        }

        /// <summary>
        /// Each call below recomputes one category and ends in RefreshRedDot, so one full refresh
        /// raises GEWelefareRedDotNotice seven times. Only the last of those sees every updated
        /// count.
        /// </summary>
        public void RefreshAllRedDot()
        {
            RedDotOfVipCard();
            RedDotOfNewerSign();
            RedDotOfAchive();
            RedDotOfSignIn();
            RedDotOfEnergy();
            RedDotOfNewServer();
            GetLoginGiftRedPointNum();
        }

        /// <summary>
        /// The VIP card, sign-in and energy counts enter only through mDailyDotNum, so they are not
        /// counted twice. Example: VIP 1, sign-in 2 and energy 1 make a daily count of 4; with 3
        /// achievements and everything else 0, the total is 7.
        /// </summary>
        public void RefreshRedDot()
        {
            uint dot = 0;

            dot += mDailyDotNum;
            dot += mAchiveDotNum;
            dot += mNewerSignDotNum;
            dot += mNewServerDotNum;
            dot += mLoginGifteDotNum;

            mWelfareDotNum = dot;
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEWelefareRedDotNotice);
        }
        /// <summary>
        /// 获取左侧Tab页签下标
        /// </summary>
        public int GetLeftTabIndex()
        {
            // Picks the left tab to open for the current mWelfareType: the first tab with a
            // pending red dot, or 0 when none has one or the data is missing.
            uint num = 0;
            //数据无，直接省略
            switch(mWelfareType)
            {
                // Daily tabs are walked in config order. A VipCard tab checks its own card id
                // through GetRedDotOfVipCardID, SignIn and Energy use the stored counts, and tabs
                // of any other type are never chosen.
                case CWelfarePanel.ETabType.EDaily:
                    if (null == mDailyInfoCfg || null == mDailyInfoCfg.dailyTabInfoList)
                    {
                        break;
                    }
                    for (int i = 0; i < mDailyInfoCfg.dailyTabInfoList.Count; i++)
                    {
                        DailyTabInfo info = mDailyInfoCfg.dailyTabInfoList[i];
                        if (null != info)
                        {
                            switch (info.type)
                            {
                                case (int)CWelfarePanel.EDailyType.VipCard:
                                    num = GetRedDotOfVipCardID(info.id);
                                    if (num > 0)
                                    {
                                        return i;
                                    }
                                    break;
                                case (int)CWelfarePanel.EDailyType.SignIn:
                                    num = mSignInDotNum;
                                    if (num > 0)
                                    {
                                        return i;
                                    }
                                    break;
                                case (int)CWelfarePanel.EDailyType.Energy:
                                    num = mEnergyDotNum;
                                    if (num > 0)
                                    {
                                        return i;
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                    // No daily tab has a dot, so the first tab is used.
                    return 0;
                // Asks AchievementManager for each key index in turn and returns the first with a
                // dot.
                case CWelfarePanel.ETabType.EAchieve:
                    int count = Singleton<AchievementManager>.GetInstance().GetKeysCount();
                    for(int i = 0; i < count; i++)
                    {
                        num = Singleton<AchievementManager>.GetInstance().RedDotOfAchive(i);
                        if(num > 0)
                        {
                            return i;
                        }
                    }
                    return 0;
                // i walks 0 to 8 cast to ENewServerType. NewerSign and NewComerFoundation have
                // their own checks. Any other index from 2 to 8 reads the Activity7DaysData list
                // for day i-1, so i = 3 reads day 2.
                case CWelfarePanel.ETabType.ENewServer:
                    for (int i = 0; i < 9; i++)
                    {
                        switch ((SpecialActivityPanel.ENewServerType)i)
                        {
                            case SpecialActivityPanel.ENewServerType.NewerSign:  //八天乐红点(新手礼包奖励）
                                num = mNewerSignDotNum;
                                if (num > 0)
                                {
                                    return i;
                                }
                                break;
                            case SpecialActivityPanel.ENewServerType.NewComerFoundation:        //基金红点
                                if(Singleton<NewComerFoundationManager>.GetInstance().IsNeedRedPoint())
                                {
                                    return i;
                                }
                                break;
                            default:
                                {
                                    if (i >= 2 && i <= 8)
                                    {
                                        List<Activity7DaysData> list = Singleton<Activity7DaysManager>.GetInstance().GetActivity7DaysData(i - 1);
                                        if (null != list)
                                        {
                                            for (int j = 0; j < list.Count; j++)
                                            {
                                                if (null == list[j])
                                                {
                                                    continue;
                                                }

                                                // Status 2 is the same value RedDotOfNewServer
                                                // counts. As a side effect, the entry's mSiftType is
                                                // written to mTab3Index so the panel can open on
                                                // that sub-tab.
                                                if (list[j].GetServerStatus() == 2)
                                                {
                                                    mTab3Index = list[j].mSiftType;
                                                    return i;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    return 0;
            }
            // Any other tab type has no dot source here and opens on tab 0.
            return 0;
        }
        //每日活动红点
        public void RefreshDailyRedDot()
        {
            // Sums the three daily sub-counts and then refreshes the overall total.
            uint dot = 0;

            dot += mVipCardDotNum;
            dot += mSignInDotNum;
            dot += mEnergyDotNum;
            mDailyDotNum = dot;

            RefreshRedDot();
        }
        //VIP卡红点
        public uint RedDotOfVipCard()
        {
            // One dot for each card that is active, not past its expiration (equal to server time
            // still counts) and has an unclaimed gift.
            uint dot = 0;
            List<PBMsgGiftCardNotice> list = Singleton<VipManager>.GetInstance().GetAllVipCardInfo();
            if(null != list)
            {
                for(int i = 0; i < list.Count; i++)
                {
                    if(null == list[i])
                    {
                        continue;
                    }
                    // Server time is read again for each card.
                    uint curTime = ClientCommon.GetServerCurTime();
                    if(list[i].active && list[i].expiration >= curTime)
                    {
                        //            是否领取
                        if (list[i].has_gift == true)
                        {
                            dot += 1;
                        }
                    }
                }
            }

            mVipCardDotNum = dot;

            // The daily and total counts are refreshed even when the card list is null, in which
            // case the VIP count becomes 0.
            RefreshDailyRedDot();

            return dot;
        }
        //VIP卡红点（单个）
        public uint GetRedDotOfVipCardID(int id)
        {
            // Applies the same three tests to one card and returns 0 or 1. It writes no fields and
            // raises no events.
            uint dot = 0;
            PBMsgGiftCardNotice info = Singleton<VipManager>.GetInstance().GetVipCardInfoByID(id);
            if(null != info)
            {
                uint curTime = ClientCommon.GetServerCurTime();
                if (info.active && info.expiration >= curTime)
                {
                    //            是否领取
                    if (info.has_gift == true)
                    {
                        dot = 1;
                    }
                }
            }
            return dot;
        }
        //八天乐红点
        public uint RedDotOfNewerSign()
        {
            // When the config is missing, it returns 0 without touching mNewerSignDotNum or the
            // total, so the earlier count stays.
            uint dot = 0;
            if (mPBNewerSign == null || mPBNewerSign.newsign_reward == null)
                return dot;
            for(int i = 0;i<mPBNewerSign.newsign_reward.Count;i++)
            {
                PBNewersignReward reward = mPBNewerSign.newsign_reward[i];
                if (null == reward)
                {
                    continue;
                }
                // Each reward id owns one bit of the claim mask, so ids must stay in 0 to 31 to
                // get distinct bits. A reward counts once the login days reach id + 1 and its bit
                // is clear. Example: days 3 and mask 0b001 give 2 dots (ids 1 and 2); id 3 needs 4
                // days.
                uint bitOp = 1u << (reward.id);
                //            是否领取
                if (reward.id + 1 <= m_NewerSignDays && (m_NewerSignStatus & bitOp) == 0)
                {
                    dot += 1;
                }
            }

            mNewerSignDotNum = dot;
            RefreshRedDot();
            return dot;
        }
        //成就红点
        public uint RedDotOfAchive()
        {
            // Counts achievement quests in the committing state. A null quest list returns 0 and
            // leaves mAchiveDotNum and the total unchanged.
            uint dot = 0;
            List<PBQuest> list = Singleton<QuestMgrEx>.GetInstance().GetOtherQuestList(Common.enQuestType.MISSION_TYPE_ACHIEVE, false);
            if(null == list)
            {
                return dot;
            }
            for(int i = 0; i < list.Count; i++)
            {
                PBQuest data = list[i];
                if(null == data)
                {
                    continue;
                }

                if (data.quest_state == (uint)PBQuestState.eQuestState_comitting)
                {
                    dot++;
                }
            }

            mAchiveDotNum = dot;

            RefreshRedDot();

            return dot;
        }

        //签到红点
        public uint RedDotOfSignIn()
        {
            // For each configured month reward, it looks up the server state by id and counts
            // NotGet and VipNotGet. A null config list returns 0 without updating the count.
            uint dot = 0;

            List<PBMonthsignReward> list = m_DailySignDataList;
            if(null == list)
            {
                return dot;
            }

            for (int i = 0; i < list.Count; i++)
            {
                PBMonthsignReward item = list[i];
                if(null == item)
                {
                    continue;
                }

                // GetDailySignStatusById is a linear scan, so this loop costs configured days
                // times state entries.
                int status = GetDailySignStatusById(item.id);
                if (status == (int)PBMsgDailySignRewardResponse.enSignState.enSignState_NotGet
                    || status == (int)PBMsgDailySignRewardResponse.enSignState.enSignState_VipNotGet
                    )
                {
                    dot++;
                }
            }

            mSignInDotNum = dot;

            RefreshDailyRedDot();

            return dot;
        }

        //精力红点
        public uint RedDotOfEnergy()
        {
            // Gives 0 or 1: one dot only when a kitchen status exists and can_get is true.
            uint dot = 0;
            if (m_KitchenStatus != null && m_KitchenStatus.can_get == true)
            {
                dot += 1;
            }

            mEnergyDotNum = dot;

            RefreshDailyRedDot();

            return dot;
        }

        //7天乐红点（新服）
        public uint RedDotOfNewServer()
        {
            uint dot = 0;
            // The data list and the opened-day limit both come from Activity7DaysManager, so this
            // count is only as current as that manager.
            List<Activity7DaysData> list = Singleton<Activity7DaysManager>.GetInstance().GetNewServerDataList();
            if(null != list)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (null == list[i])
                    {
                        continue;
                    }
                    //红点(新服）只包含已开放天数内、状态为2的
                    if (list[i].mDay <= Singleton<Activity7DaysManager>.GetInstance().mNewserverActivityDay
                        && list[i].GetServerStatus() == 2)
                    {
                        dot++;
                    }
                }
            }

            mNewServerDotNum = dot;

            RefreshRedDot();
            return dot;
        }


        public uint GetLoginGiftRedPointNum()
        {
            // Counts activities, not rewards: one dot per login-gift activity with at least one
            // claimable reward. A null event list returns 0 and leaves mLoginGifteDotNum
            // unchanged.
            List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(Common.TActivityTypeEx.enLoginGifts);
            if (eventList == null)
            {
                return 0;
            }
            uint count = 0;
            for (int i = 0; i < eventList.Count; i++)
            {
                if (eventList[i] == null)
                {
                    continue;
                }
                if (GetTabPointIsActive(eventList[i].GetID()))
                {
                    count += 1;
                }
            }

            mLoginGifteDotNum = count;
            RefreshRedDot();
            return count;
        }

        #endregion

        #region 精力卡使用的道具
        /// <summary>
        /// Tries the configured energy items in file order and stops after the first successful
        /// use. When there is no config or no item can be used, it falls back to AddEnergy, which
        /// opens the purchase window or shows the no-purchases tip.
        /// </summary>
        public void OnEnergyItemCheck()
        {
            ItemUseCfg config = mItemUseCfg;

            if(null == config  || null == config.energyItemUse || null == config.energyItemUse.list)
            {
                AddEnergy();
                return;
            }

            List<EnergyItem> list = config.energyItemUse.list;
            for (int i = 0; i < list.Count; i++)
            {
                if (null == list[i])
                {
                    continue;
                }
                string sheet = list[i].sheet;
                T3Sheets.ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(sheet);
                //排除
                if (null == itemSheet || null == itemSheet.sheetID)
                {
                    // Entries whose sheet name resolves to no item sheet or sheet ID are skipped.
                    continue;
                }
                //判断
                if (Singleton<TimeManager>.GetInstance().IsHaveCounter(itemSheet.sheetID.ID, (int)PlayerData.EDataType.DLY_ITEM_USED)
                    && Singleton<TimeManager>.GetInstance().GetLeftNum(itemSheet.sheetID.ID, (int)PlayerData.EDataType.DLY_ITEM_USED) <= 0)
                {
                    // Only items with a daily counter that has nothing left are skipped; items
                    // without a counter are always tried.
                    continue;
                }
                //成功使用了
                if (Singleton<PlayerInvManager>.GetInstance().UseItemBySheetName(sheet, true))
                {
                    return;
                }
            }
            AddEnergy();
        }

        //精力卡 使用 【没有精力卡时弹出温馨提示】的管理
        /// <summary>
        /// 精力增加
        /// </summary>
        public void AddEnergy()
        {
            // Compares purchases already made today with the limit for the current VIP level and
            // with the next higher limit found in the VIP table.
            int time = 0;       //已购买的次数
            uint limitTime = 0;      //【当前最大VIP 】可购买次数最大值
            uint maxLimitTime = 0;   //【当前最大VIP】加上一个VIP 可购买最大值

            int lVipLevelValue = 0;  //当前玩家的VIP】

            int maxVipLevelValue = 0;   //【当前最大VIP 】的VIP等级值

            time = Singleton<TimeManager>.GetInstance().GetDoneTime((uint)PlayerData.EDataType.DLY_ENERGY_ADD_BY_MONEY, 2);

            PlayerEntity pPlayer = Singleton<EntityManager>.GetInstance().GetUserEntity();
            // A missing player, or one that is not a UserEntity, is treated as VIP level 0.
            lVipLevelValue = ((pPlayer as UserEntity)) != null ? ((pPlayer as UserEntity).GetVipLevelValue()) : 0;

            maxVipLevelValue = lVipLevelValue;

            T3Sheets.VipLimitTableSheet pVipLimitTableSheet = Singleton<SheetManager>.GetInstance().GetSheetByName("vip_limit.vip_limit_table") as T3Sheets.VipLimitTableSheet;

            if (null != pVipLimitTableSheet)
            {
                T3Sheets.DfnVipLimit lDfnVipNowLimit = pVipLimitTableSheet.GetCurVipListDfn(lVipLevelValue);

                if (null == lDfnVipNowLimit)
                {
                    // With no row for the current level it returns silently, showing neither a
                    // message nor the window.
                    return;
                }

                T3Sheets.DfnVipLimit lDfnVipLimit = null;

                // Scans upward from the current level to the first row whose EnergyBuyTimes
                // exceeds the current one, stopping at the first missing row. Example: level 3
                // allows 5, level 4 allows 5 and level 5 allows 6, so the scan stops at level 5
                // and the higher limit is 6.
                while (true)
                {
                    lDfnVipLimit = pVipLimitTableSheet.GetCurVipListDfn(maxVipLevelValue);

                    if (lDfnVipLimit == null || lDfnVipLimit.EnergyBuyTimes > lDfnVipNowLimit.EnergyBuyTimes)
                    {
                        break;
                    }
                    maxVipLevelValue++;
                }

                // The table ran out before a higher limit was found, so the next level's row is
                // used if it exists, otherwise the current row.
                if (lDfnVipLimit == null)
                {
                    if (null == pVipLimitTableSheet.GetCurVipListDfn(lVipLevelValue + 1))
                    {
                        maxVipLevelValue = lVipLevelValue;
                        lDfnVipLimit = lDfnVipNowLimit;
                    }
                    else
                    {
                        maxVipLevelValue = lVipLevelValue + 1;
                        lDfnVipLimit = pVipLimitTableSheet.GetCurVipListDfn(lVipLevelValue + 1);
                    }
                }

                limitTime = lDfnVipNowLimit.EnergyBuyTimes;
                maxLimitTime = lDfnVipLimit.EnergyBuyTimes;
            }

            // The tip shows only when the purchase count equals both limits; otherwise the
            // purchase window opens. Example: 5 purchases with limits 5 and 6 opens the window.
            // Without the vip_limit sheet both limits stay 0, so the tip shows only at 0
            // purchases.
            if (time == limitTime && time == maxLimitTime) //当前 VIP和下一级VIP购买次数都已用完
            {
                Singleton<Common.MessageCodeMgr>.GetInstance().ShowMsgText(T3StringManager.StringManagerParser.instance().GetStaticStringVal("CantBuyEnergyTips")); //购买次数已用完
                return;
            }
            else
            {
                // Opens the purchase panel for the energy consume type.
                GameUIManager.instance.ShowWindow("tili_buy_panel", true, Common.TConsumeType.Energy, null);
            }
        }

        #endregion
        #region 清理
        /// <summary>
        /// Empties the config-derived lists in place, or creates empty ones when they are null.
        /// Emptying in place also empties the lists inside the config message they were taken from,
        /// and any caller holding them. The XML configs, newer-sign progress and kitchen status are
        /// dropped. Daily sign states, login-gift statuses, the west-region config and the red-dot
        /// counts are left as they are.
        /// </summary>
        public void Clear()
        {
            if (m_DailySignDataList != null)
            {
                m_DailySignDataList.Clear();
            }
            else
            {
                m_DailySignDataList = new List<PBMonthsignReward>();
            }
            if (m_OnlineAwardDataList != null)
            {
                m_OnlineAwardDataList.Clear();
            }
            else
            {
                m_OnlineAwardDataList = new List<PBOnlineRewardList>();
            }
            if (m_AddEnergyDataList != null)
            {
                m_AddEnergyDataList.Clear();
            }
            else
            {
                m_AddEnergyDataList = new List<PBAddEnergyCfg>();
            }

            // The XML configs come back only when their loader callbacks run again.
            mItemUseCfg = null;
            mDailyInfoCfg = null;
            m_NewerSignDays = 0;
            m_NewerSignStatus = 0;
            m_KitchenStatus = null;

            if (null != mShowArgs)
            {
                mShowArgs.Clear();
                mShowArgs = null;
            }
        }

        /// <summary>
        /// Resets only the panel's tab positions, top-level type and selected VIP card.
        /// </summary>
        public void ClearData()
        {
            mTabIndex = 0;
            mTab2Index = 0;
            mTab3Index = 0;
            mWelfareType = CWelfarePanel.ETabType.EDaily;
            mCurrentVipCardID = 0;
        }
        #endregion


        #region 登录礼包
        /// <summary>
        /// Server status per login-gift activity. LoginGiftNotice replaces it, and GetRewardStatus
        /// reads it.
        /// </summary>
        public List<PBLoginGiftsStatusInfo> m_LoginGiftStatusInfoList = null;

        public void LoginGiftNotice(List<PBLoginGiftsStatusInfo> statusInfoList)
        {
            // A null or empty notice is ignored, so the statuses from the last notice stay in
            // place.
            if (statusInfoList == null || statusInfoList.Count == 0)
            {
                return;
            }
            m_LoginGiftStatusInfoList = statusInfoList;
            UpdateRewardStatus();
        }
       

        //根据奖励更新状态
        public void UpdateRewardStatus()
        {
            if (m_LoginGiftStatusInfoList == null)
            {
                return;
            }
            // Writes each reward's status from the server list onto the reward objects of every
            // login-gift activity, then recounts the login-gift dot and raises both login-gift
            // events.
            List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(Common.TActivityTypeEx.enLoginGifts);
           
            for (int i = 0; i < eventList.Count; i++)
            {
                CLoginGiftsActEx act = eventList[i] as CLoginGiftsActEx;
                if (act == null)
                {
                    continue;
                }
                List<CLoginGiftsReward> rewardInfoList = act.mRewardInfoList;

                for (int n = 0; n < rewardInfoList.Count; n++)
                {
                    if (rewardInfoList[n] == null)
                    {
                        continue;
                    }
                    rewardInfoList[n].mRewardStatus = GetRewardStatus(act.GetID(), rewardInfoList[n].mRewardId);
                }

                // Sorts the activity's own reward list in place, so every reader of
                // mRewardInfoList sees the new order.
                rewardInfoList.Sort(SortChargeList);
            }

            GetLoginGiftRedPointNum();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoginGiftPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFlushLoginGift);
        }


        //发送领奖请求
        public void SendDrawRewardRequest(uint actId, uint day)
        {
            // Only sends the request; the reply is handled in ResponseLoginGiftDrawReward.
            T3MsgHandle.MsgWelfare.SendLoginGiftGetRewardRequest(actId, day);
        }

        //接收登录领奖协议
        public void ResponseLoginGiftDrawReward()
        {
            // Recounts from m_LoginGiftStatusInfoList. It does not re-run UpdateRewardStatus, so
            // the cached mRewardStatus values and the sort order stay until the next status notice
            // or event change.
            GetLoginGiftRedPointNum();
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoginGiftPointNotice);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELoginGiftSelect); //领取刷新
        }

        //获得奖励状态
        public TActRewardStatus GetRewardStatus(uint actId, int rewardId)
        {
            // Looks for an entry with the activity id and then a status with dayth equal to
            // rewardId, returning the first match. An entry with a null status list moves the
            // search on to later entries, and None is returned when nothing matches.
            if (m_LoginGiftStatusInfoList == null)
            {
                return TActRewardStatus.enActReward_None;
            }
            for (int i = 0; i < m_LoginGiftStatusInfoList.Count; i++)
            {
                if (m_LoginGiftStatusInfoList[i] == null || m_LoginGiftStatusInfoList[i].act_id != actId)
                {
                    continue;
                }
                List<PBLoginGiftsRewardStatus> rewardStatusList = m_LoginGiftStatusInfoList[i].status;
                if (rewardStatusList == null)
                {
                    continue;
                }
                for (int j = 0; j < rewardStatusList.Count; j++)
                {
                    if (rewardStatusList[j] == null || rewardStatusList[j].dayth != rewardId)
                    {
                        continue;
                    }
                    return rewardStatusList[j].status;
                }
            }
            return TActRewardStatus.enActReward_None;
        }

        //依据giftid返回页签红点
        public bool GetTabPointIsActive(uint actId)
        {
            // Returns true as soon as any reward of the activity is CanGet. It reads the status
            // from the server list, not the cached mRewardStatus, and an unknown or non-login-gift
            // activity gives false.
            IEventBase actBase = Singleton<ClientEventExManager>.GetInstance().GetEvent(actId);
            CLoginGiftsActEx act = actBase as CLoginGiftsActEx;
            if (act == null)
            {
                return false;
            }
            List<CLoginGiftsReward> rewardInfoList = act.mRewardInfoList;
            for (int i = 0; i < rewardInfoList.Count; i++)
            {
                if (rewardInfoList[i] == null)
                {
                    continue;
                }
                TActRewardStatus status = Singleton<WelfareManager>.GetInstance().GetRewardStatus(actId, rewardInfoList[i].mRewardId);
                if (status == TActRewardStatus.enActReward_CanGet)
                {
                    return true;
                }
            }
            return false;
        }

        //领奖排序
        int SortChargeList(CLoginGiftsReward rewardOne, CLoginGiftsReward rewardTwo)
        {

            // Null rewards sort after all others.
            if (rewardOne == null) return 1;
            if (rewardTwo == null) return -1;

            // Weights: CanGet 10000, CanNotGet 1000, HaveGet 100, any other status 0, plus 100
            // minus the reward id, so lower ids come first within a group. Example: CanGet id 3
            // scores 10097 and CanNotGet id 1 scores 1099, so the claimable reward sorts first.
            int weightOne = 0;
            int weightTwo = 0;

            switch (rewardOne.mRewardStatus)
            {
                case TActRewardStatus.enActReward_CanGet:
                    weightOne = 10000;
                    break;
                case TActRewardStatus.enActReward_CanNotGet:
                    weightOne = 1000;
                    break;
                case TActRewardStatus.enActReward_HaveGet:
                    weightOne = 100;
                    break;
            }
            switch (rewardTwo.mRewardStatus)
            {
                case TActRewardStatus.enActReward_CanGet:
                    weightTwo = 10000;
                    break;
                case TActRewardStatus.enActReward_CanNotGet:
                    weightTwo = 1000;
                    break;
                case TActRewardStatus.enActReward_HaveGet:
                    weightTwo = 100;
                    break;
                default:
                    break;
            }
            weightOne += 100 - rewardOne.mRewardId;
            weightTwo += 100 - rewardTwo.mRewardId;
            // A higher weight sorts earlier.
            return weightOne > weightTwo ? -1 : 1;
        }

        #endregion
        #region 活动是否开启
        public bool GetLoginTabActive()
        {
            // True when at least one login-gift activity exists, whatever its reward statuses are.
            List<IEventBase> eventList = Singleton<ClientEventExManager>.GetInstance().GetEventByType(Common.TActivityTypeEx.enLoginGifts);
            if (eventList == null || eventList.Count == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        private void OnEventChanged(IEventBase changedEvent, int operaCode)
        {
            // Both arguments are ignored; any event change triggers a full rescan of login-gift
            // statuses.
            UpdateRewardStatus();
        }

        #region 区域战场

        /// <summary>
        /// 通过战区等级获取NPC数据列表
        /// </summary>
        public PBWestRegionNPCGroup GetWestRegionNPCGroup(uint worldLevel, int groupId)
        {
            // Takes the first group whose levelid equals worldLevel and searches only that group.
            // Its result is returned even when it is null, and other groups with the same level
            // are never searched.
            if(null == m_WestRegionCfg)
            {
                return null;
            }

            List<PBWestRegionGroup> groups = m_WestRegionCfg.west_group;
            if(null == groups)
            {
                return null;
            }

            for(int i = 0; i < groups.Count; i ++)
            {
                if(null == groups[i] || groups[i].levelid != worldLevel)
                {
                    continue;
                }

                return GetWestRegionBoss(groups[i].npc_group, groupId);
            }

            return null;
        }

        /// <summary>
        /// 通过组ID获取NPC数据列表
        /// </summary>
        public PBWestRegionNPCGroup GetWestRegionNPCGroup(int groupId)
        {
            // Searches the groups of every level in order and returns the first NPC group
            // containing groupId.
            if (null == m_WestRegionCfg)
            {
                return null;
            }

            List<PBWestRegionGroup> groups = m_WestRegionCfg.west_group;
            if (null == groups)
            {
                return null;
            }

            for (int i = 0; i < groups.Count; i++)
            {
                if (null == groups[i])
                {
                    continue;
                }

                PBWestRegionNPCGroup info = GetWestRegionBoss(groups[i].npc_group, groupId);
                if(null != info)
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// 通过组Group获取NPC组
        /// </summary>
        private PBWestRegionNPCGroup GetWestRegionBoss(List<PBWestRegionNPCGroup> regionNpcList, int groupId)
        {
            // Returns the first NPC group whose pair list holds a pair with the group id; groups
            // without pair info are skipped.
            if (null == regionNpcList)
            {
                return null;
            }

            for (int i = 0; i < regionNpcList.Count; i++)
            {
                if (null == regionNpcList[i] || null == regionNpcList[i].group_info)
                {
                    continue;
                }

                bool result = IsFindInNpcGroupList(regionNpcList[i].group_info, groupId);
                if (result)
                {
                    return regionNpcList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 寻找目标组ID
        /// </summary>
        private bool IsFindInNpcGroupList(List<PBWestRegionNPCPair> npcPairList, int groupId)
        {
            // True on the first non-null pair whose group_id matches.
            if(null == npcPairList)
            {
                return false;
            }

            for (int i = 0; i < npcPairList.Count; i ++)
            {
                if (null == npcPairList[i]
                    || npcPairList[i].group_id != groupId)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 通过名称查找对应信息
        /// </summary>
        public PBWestRegionBoss GetWestRegionBoss(List<PBWestRegionBoss> regionBossList, string bossSheetName)
        {
            // Matches boss_sheetid with string equality, which is ordinal and case-sensitive, and
            // returns the first match or null.
            if(null == regionBossList)
            {
                return null;
            }

            for(int i = 0; i < regionBossList.Count; i++)
            {
                if(null == regionBossList[i] ||  regionBossList[i].boss_sheetid != bossSheetName)
                {
                    continue;
                }

                return regionBossList[i];
            }

            return null;
        }

        public float GetWarningPercent()
        {
            if (null == m_WestRegionCfg || null == m_WestRegionCfg.basic_info)
            {
                return 1f;
            }
            // The config value is in ten-thousandths, so 5000 becomes 0.5f. The result is 1f when
            // the config or its basic info is missing.
            return m_WestRegionCfg.basic_info.waring_percent * 0.0001f;
        }

        public int GetRegionBattle()
        {
            if (null == m_WestRegionCfg || null == m_WestRegionCfg.basic_info)
            {
                return 0;
            }
            // The raw enter_percent with no scaling, or 0 when the config or its basic info is
            // missing.
            return m_WestRegionCfg.basic_info.enter_percent;
        }

        /// <summary>
        /// NPC信息的请求
        /// </summary>
        public void SendNpcInfoRequest(ulong entityId)
        {
            // Only sends the request for the entity.
            T3MsgHandle.MsgWelfare.SendWestRegionNpcInfo(entityId);
        }

        public void SendEnterRequest(ulong entityId)
        {
            // Only sends the enter request for the entity.
            T3MsgHandle.MsgWelfare.SendWestRegionEnter(entityId);
        }

        #endregion
    }

}
