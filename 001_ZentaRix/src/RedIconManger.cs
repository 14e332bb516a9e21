using UnityEngine;
using System.Collections.Generic;
using FenteDex;
using Games;
using Games.LogicObj;
using BattleModule;
using DATA;
using Common;

#if false // one copy of a duplicate: RedIconType.cs holds the menu ids the red dots are matched against
/// <summary>
/// Order matters if these values are stored or compared as numbers; add new types at the end.
/// </summary>
public enum RedIconType
{
    UNKOWN,
    THINGS,          //物品
    SKILL,           //技能
    FRIEND,          //好友
    GROUP,           //仙盟
    MAGICWEAPON,     //法宝
    MOUNT,           //坐骑
    WELFARE,         //福利
    ACTIVITY,        //活动日程
    RANKINGLIST,     //排行榜
    DUNGEON,         //试炼副本
    EQUIPPRODUCE,    //装备
    NEWSERVER,       //开服福利
    RECHARGE,        //充值
    MAIL,            //邮箱
    Tencent,
    GEM,             //宝石
    FASHION,         //时装(包括 1.外观进阶， 2.翅膀)
}
#endif

/// <summary>
/// Counts the red alert dots for each menu button. Most types give 0 or 1; some give a sum of
/// pending items.
/// </summary>
class RedIconManger : Singleton<RedIconManger>
{
    /// <summary>
    /// Set from outside through FriendMsgCount; added to the friend dot count.
    /// </summary>
    uint mFriendMsgCount = 0;
    /// <summary>
    /// Set from outside through PetAddCount; added to the magic weapon dot count.
    /// </summary>
    uint mPetAddCount = 0;
    public RedIconManger()
    {
    }

    public uint FriendMsgCount
    {
        get { return mFriendMsgCount; }
        set { mFriendMsgCount = value; }
    }

    public uint PetAddCount
    {
        get { return mPetAddCount; }
        set { mPetAddCount = value; }
    }

    /// <summary>
    /// 获得物品数量
    /// </summary>
    public uint GetCountOfItems(RedIconType iconType)
    {
        if (iconType == RedIconType.UNKOWN)
        {
            return 0;
        }

        uint nTotalCount = 0;

        // Types not matched here, including any added later, fall through to default and show no
        // dot.
        switch (iconType)
        {
            case RedIconType.THINGS:
                {
                    //包裹
                    InvBag pack = PlayerInvManager.GetInstance().GetInventory(INVENTORY.TInventory.enBag) as InvBag;
                    if (pack != null)
                    {
                        nTotalCount = pack.GetAllNewItemCount();
                    }
                }
                break;
            case RedIconType.SKILL:
                {
                    nTotalCount = GetAllSkillItemCount();
                }
                break;
            case RedIconType.FRIEND:
                {
                    nTotalCount = GetFriendModuleRedCount();
                }
                break;
            case RedIconType.GROUP:
                {
                    nTotalCount = getGroupApproveCount();
                }
                break;
            case RedIconType.MAGICWEAPON:
                {
                    nTotalCount = GetPetRedIconCount();
                }
                break;
            case RedIconType.MOUNT:
                {
                    nTotalCount = MountManager.GetInstance().GetFreeDrawRuneMountCnt();
                }
                break;
            case RedIconType.WELFARE:
                {
                    nTotalCount = WelfareManager.GetInstance().GetWelfareDotNum();
                }
                break;
            case RedIconType.ACTIVITY:
                {
                    string sItemList = string.Empty;
                    // sItemList is filled by the call but not used; only the count is kept.
                    nTotalCount = (uint)ActivityManager.GetInstance().GetRedCount(ref sItemList);
                }
                break;
            case RedIconType.RANKINGLIST:
                {
                    nTotalCount = PresentManager.GetInstance().GetPresentDotNum();
                }
                break;
            case RedIconType.DUNGEON:
                {
                    nTotalCount = CRegionMapManager.GetInstance().GetAwardCount();
                }
                break;
            // Shows at most one dot. The checks run in order and stop at the first true one, so
            // later checks are skipped.
            case RedIconType.EQUIPPRODUCE:
                {
                    //装备装备是否可以进化
                    bool result = CEquipOperateManager.GetInstance().IsCanUpgradeEquip();
                    if (result)
                    {
                        nTotalCount = 1;
                        break;
                    }

                    //装备修理红点提示
                    result = CEquipFixManager.GetInstance().IsEquipFixStateTipShow();
                    if (result)
                    {
                        nTotalCount = 1;
                        break;
                    }

                    //装备图谱中是否有可以生产的装备
                    result = EquipAtlasManager.GetInstance().IsCanProduceEquip();
                    if (result)
                    {
                        nTotalCount = 1;
                        break;
                    }
                }
                break;
            case RedIconType.NEWSERVER:
                {
                    nTotalCount = WelfareManager.GetInstance().RedDotOfNewServer();
                }
                break;
            case RedIconType.RECHARGE:
                {
                    // The count starts with claimable VIP quests, then adds one status per charge
                    // activity found in the event list.
                    nTotalCount = QuestMgrEx.GetInstance().GetCanAwardVIPQuestNB();

                    List<IEventBase> yActivityEvent = ClientEventExManager.GetInstance().GetEvents();
                    if (yActivityEvent != null)
                    {
                        for (int i = 0; i < yActivityEvent.Count; i++)
                        {
                            if (yActivityEvent[i] == null)
                            {
                                continue;
                            }
                            // Each charge status is cast to uint and added, so a negative status
                            // would wrap to a very large count. Activity types not listed add
                            // nothing.
                            switch (yActivityEvent[i].GetActivityType())
                            {
                                case TActivityTypeEx.enChargePerDay:
                                    nTotalCount += (uint)ChargeManager.GetInstance().mChargePerDayStatus;
                                    break;
                                case TActivityTypeEx.enChargeSum:
                                    nTotalCount += (uint)ChargeManager.GetInstance().mChargeSumStatus;
                                    break;
                                case TActivityTypeEx.enChargeEach:
                                    nTotalCount += (uint)ChargeManager.GetInstance().mChargeEachStatus;
                                    break;
                                case TActivityTypeEx.enDailyCharge:
                                    nTotalCount += (uint)ChargeManager.GetInstance().mDailyChargeStatus;
                                    break;
                                case TActivityTypeEx.enOnearmBandit:
                                    nTotalCount += (uint)SlotMachineManager.GetInstance().m_ShowRedPoint;
                                    break;
                            }
                        }

                        // Free lotteries are counted only when the event list exists; a null list
                        // also drops this part.
                        nTotalCount += CLotteryManager.GetInstance().GetFreeLotteryActCnt();
                    }
                }
                break;

            case RedIconType.MAIL:
                {
                    bool result = MailManager.GetInstance().GetMallRedDotState();
                    if (result)
                    {
                        nTotalCount = 1;
                    }
                    else
                    {
                        nTotalCount = 0;
                    }
                }
                break;
            case RedIconType.Tencent:
                {
                    bool result = TencentActManager.GetInstance().IsCanGetReward();
                    if (result)
                    {
                        nTotalCount = 1;
                    }
                    else
                    {
                        nTotalCount = 0;
                    }
                }
                break;
            case RedIconType.GEM:
                {
                    //宝石
                    nTotalCount = GemSlotManager.GetInstance().GetGemRedCount();
                }
                break;
            case RedIconType.FASHION:
                {
                    //时装
                    if (FashionAdvanceManager.GetInstance().IsUpClass() || CFashionWingManager.GetInstance().CanShowRedPoint())
                    {
                        nTotalCount = 1;
                    }
                    else
                    {
                        nTotalCount = 0;
                    }
                }
                break;

            default:
                break;
        }

        return nTotalCount;
    }

    /// <summary>
    /// 仙盟审批通过
    /// </summary>
    uint getGroupApproveCount()
    {
        bool isOpenedGuild = UIController.GetInstance().IsWindowOpened(Window.XianMeng);
        if (isOpenedGuild && GuildManager.GetInstance().m_MyGuildID <= 0 && !GuildManager.GetInstance().m_IsOpenGuildPanel)
        {
            return 1;
        }
        //审批红点标示
        bool isHave = GuildManager.GetInstance().IsHaveGuildApplicant();
        if (isHave)
        {
            return 1;
        }
        //仙盟boss红点标示
        isHave = GuildManager.GetInstance().IsHaveOpenBoss();
        if (isHave)
        {
            return 1;
        }

        //仙盟红包红点标示
        isHave = GuildManager.GetInstance().mGuildRedBagRedIcon > 0 ? true : false;
        if (isHave)
        {
            return 1;
        }

        // Daily reward and new store items count only when the player belongs to a guild, meaning
        // a guild id above 0.
        isHave = (GuildManager.GetInstance().m_MyGuildID > 0 && (GuildManager.GetInstance().m_IsGuildDayReward || GuildManager.GetInstance().IsHaveNewGuilStoreItem()));
        if (isHave)
        {
            return 1;
        }
        return 0;


    }

    //技能树提升按钮
    uint GetAllSkillItemCount()
    {
        bool bCanLearnSkill = SkillManager.GetInstance().m_CanLearnSkill;
        return (uint)(bCanLearnSkill == true ? 1 : 0);
    }

    uint GetPetRedIconCount()
    {
        // One dot for the current pet equipment, plus PetAddCount. Example: PetAddCount 2 with a
        // pet dot gives 3.
        int count = PetEquipManager.GetInstance().IsShowRedPointCurPet() == true ? 1 : 0;
        uint k = PetAddCount;
        k += (uint)count;
        return k;
    }

    /// <summary>
    /// Sum of pending friend applications, unread private chat messages and energy gift messages.
    /// Example: 2 applications, 3 messages and 1 gift give 6.
    /// </summary>
    public  uint GetFriendModuleRedCount()
    {
        uint count = 0;
        //添加我的好友界面上申请列表人数
        if (FriendManager.GetInstance().mApplyList != null)
        {
            count += (uint)FriendManager.GetInstance().mApplyList.Count;
        }
        //聊天界面中的好友私聊消息数量
        count += FriendMsgCount;
        // 聊天界面中的精力赠送消息的数量
        count += (uint)FriendManager.GetInstance().GetEnergyGatheringNum();
        return count;
    }
}
