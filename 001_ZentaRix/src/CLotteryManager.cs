/*
 * Keeps the client-side list of lottery activities and the display config used by the lottery
 * screens. Init registers an XML config loader and two event-manager handlers: a full flush
 * rebuilds the list from lottery-type events, and single changes replace, add or remove entries by
 * ID. A long-running countdown re-checks free draws and raises an event whenever the number of
 * activities with a free draw changes. Server draw responses and good-item notices are routed to
 * the matching activity and then raise UI events or open the result panel. Static helpers describe
 * prices and decide whether a paid draw must first prompt a top-up.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Assets.Scripts.Common;
using Assets.Scripts.Logic;
using UnityEngine;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using ZentaRix;
using ProtoBuf;

/// <summary>
/// Filled from the lottery_show XML by LoadLotteryShowCfg. The six colour strings are prefixes
/// placed before item names in history rows, and the string fields start as empty strings rather
/// than null.
/// </summary>
[XmlRoot("lottery_show")]
public class CLotteryShowCfg
{
    /// <summary>
    /// 首次开出物品的时间
    /// </summary>
    public float first_pop_item_time;
    /// <summary>
    /// 第一次物品飞行的时间
    /// </summary>
    public float item_fly_time;
    /// <summary>
    /// 宝箱对应怪物的名称
    /// </summary>
    public string box_npc_sheet = string.Empty;
    /// <summary>
    /// 开箱子的动画名称
    /// </summary>
    public string box_open_anim_name = string.Empty;
    /// <summary>
    /// 开箱子的音效
    /// </summary>
    public string open_box_music = string.Empty;
    /// <summary>
    /// 物品装备的音效
    /// </summary>
    public string fly_item_music = string.Empty;
    /// <summary>
    /// 白色装备名字的颜色值
    /// </summary>
    public string white = string.Empty;
    /// <summary>
    /// 绿色装备名字的颜色值
    /// </summary>
    public string green = string.Empty;
    /// <summary>
    /// 蓝色装备名字的颜色值
    /// </summary>
    public string blue = string.Empty;
    /// <summary>
    /// 紫色装备名字的颜色值
    /// </summary>
    public string purple = string.Empty;
    /// <summary>
    /// 橙色装备名字的颜色值
    /// </summary>
    public string orange = string.Empty;
    /// <summary>
    /// 红色装备名字的颜色值
    /// </summary>
    public string red = string.Empty;
}

/// <summary>
/// 拼手气管理类
/// </summary>
public class CLotteryManager : Singleton<CLotteryManager>
{
    /// <summary>
    /// 一次抽奖消耗的道具数量
    /// </summary>
    private const int mOneLotteryConsumeItemCount = 1;
    /// <summary>
    /// 十次抽奖消耗的道具数量
    /// </summary>
    private const int mTenLotteryConsumeItemCount = 10;
    /// <summary>
    /// 10连抽
    /// </summary>
    public const int C_TEN_LOTTERY_CNT = 10;

    /// <summary>
    /// The values equal the number of draws, so the server's integer type field is cast straight to
    /// this enum in DrawLotteryResponse.
    /// </summary>
    public enum EmLotteryResultType
    {
        One = 1,
        Ten = 10
    }

    /// <summary>
    /// 拼手气配置表配置的内容
    /// </summary>
    public CLotteryShowCfg mLotteryCfg;

    public bool m_LatestIsFree;
    /// <summary>
    /// 拼手气的一次免费的剩余时间倒计时
    /// </summary>
    private CountDownManager.CountDonwRegisterInfo mLotteryCountDown;

    /// <summary>
    /// 抽奖时选择的次数
    /// </summary>
    private EmLotteryResultType mCurLotteryResultType = EmLotteryResultType.One;
    /// <summary>
    /// 抽奖时选择的次数
    /// </summary>
    public EmLotteryResultType CurLotteryResultType
    {
        get { return mCurLotteryResultType; }
        set { mCurLotteryResultType = value; }
    }
    /// <summary>
    /// 服务器返回的单次抽奖的结果
    /// </summary>
    private PBMsgDrwaLotteryResponse mCurDrawLotteryResult;
    public PBMsgDrwaLotteryResponse CurDrawLotteryResult
    {
        get { return mCurDrawLotteryResult; }
        set { mCurDrawLotteryResult = value; }
    }
    /// <summary>
    /// 当前选择了哪个抽奖标签
    /// </summary>
    private int mCurSelectIndex;
    /// <summary>
    /// 当前选择了哪个抽奖标签
    /// </summary>
    public int CurSelectIndex
    {
        get { return mCurSelectIndex; }
        set { mCurSelectIndex = value; }
    }

    /// <summary>
    /// 所有的抽奖活动的列表信息
    /// </summary>
    private List<IEventBase> mAllLotteryActList = new List<IEventBase>();

    /// <summary>
    /// 当前界面上的免费的次数
    /// </summary>
    private uint mFreeLotteryTimes = 0;

    public void Init()
    {
		// Registers the loader for the lottery_show config with Clear as its second callback, then
		// subscribes to full event flushes and single-event changes. Clear drops the config and
		// removes both subscriptions.
		Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eLotteryShowConfig, "lottery_show", LoadLotteryShowCfg, Clear);
        
        Singleton<ClientEventExManager>.GetInstance().RegisterEventsFlushHandle(InitAllLotteryAct);
        Singleton<ClientEventExManager>.GetInstance().RegisterEventChangeHandle(ModifyLotteryAct);
    }

    private void LoadLotteryShowCfg(string xmlText)
    {
        // Empty text leaves any previously loaded config in place. A parse failure is only logged,
        // so mLotteryCfg can stay null and readers such as GetColorString use their own defaults.
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }
        try
        {
            mLotteryCfg = Assets.Scripts.Logic.Utility.GenericXmlSerializer.ReadFromXmlString<CLotteryShowCfg>(xmlText);
        }
        catch(System.Exception ex)
        {
            Debug.LogWarning(ex.ToString());
        }
    }

    public void Clear()
    {
        mLotteryCfg = null;
        Singleton<ClientEventExManager>.GetInstance().UnRegisterEventsFlushHandle(InitAllLotteryAct);
        Singleton<ClientEventExManager>.GetInstance().UnRegisterEventChangeHandle(ModifyLotteryAct);
    }

    #region 所有抽奖活动的操作
    /// <summary>
    /// 初始化所有激活的活动数据
    /// </summary>
    public void InitAllLotteryAct()
    {
        if (mAllLotteryActList == null)
        {
            return;
        }
        // The list is rebuilt from scratch on each flush. It keeps only non-null events whose
        // activity type is lottery, in the order the event manager returns them.
        mAllLotteryActList.Clear();
        List<IEventBase> allAct =  Singleton<ClientEventExManager>.GetInstance().GetEvents();
        if(allAct == null)
        {
            return;
        }
        IEventBase act = null;
        for (int i = 0; i < allAct.Count; ++i)
        {
            act = allAct[i];
            if (act == null || act.GetActivityType() != Common.TActivityTypeEx.enLottery)
            {
                continue;
            }
            mAllLotteryActList.Add(act);
        }
        // The free count is reset to zero before the check, so any non-zero result raises
        // GEHasFreeLotteryTimesChanged.
        mFreeLotteryTimes = 0;
        CheckFreeLotteryTimes(0f);
        if (mAllLotteryActList.Count > 0)
        {
            // With at least one lottery, the check is rerun through a countdown registered with a
            // duration of float.MaxValue. With no lotteries, an existing countdown is cancelled.
            mLotteryCountDown = Singleton<CountDownManager>.GetInstance().RegisterCountDown(float.MaxValue, CheckFreeLotteryTimes, null, CountDownManager.TimeChangeType.Minute, 0f, CountDownManager.TimeType.UnityEngineTime, CountDownManager.TimeTrendType.Down);
        }
        else if(mLotteryCountDown != null)
        {
            Singleton<CountDownManager>.GetInstance().CancleCountDown(ref mLotteryCountDown);
            mLotteryCountDown = null;
        }
    }
    /// <summary>
    /// 检测所有的抽奖活动的免费次数
    /// </summary>
    public void CheckFreeLotteryTimes(float time)
    {
        if(mAllLotteryActList == null)
        {
            return;
        }

        // oldFreeLotteryTimes is the new count being built. Activities with no free draws left are
        // skipped. One that cannot draw free yet gets its cooldown recomputed and is counted if
        // that makes it ready. Example: of three activities, one ready, one ready after
        // ComputeLotteryOneBuyReadyCD and one with LeftFreeTimes 0, the count is 2.
        uint oldFreeLotteryTimes = 0;
        CLotteryAct lotteryAct = null;
        for (int i = 0; i < mAllLotteryActList.Count; ++i)
        {
            lotteryAct = mAllLotteryActList[i] as CLotteryAct;
            if (lotteryAct == null || lotteryAct.LeftFreeTimes == 0)
            {
                continue;
            }
            if (lotteryAct.CanFreeLottery())
            {
                ++oldFreeLotteryTimes;
                continue;
            }
            lotteryAct.ComputeLotteryOneBuyReadyCD();
            if (!lotteryAct.CanFreeLottery())
            {
                continue;
            }
            ++oldFreeLotteryTimes;
        }

        // The event fires only when the count differs from the stored one, for example on a change
        // from 1 to 2, not on every tick.
        if(mFreeLotteryTimes != oldFreeLotteryTimes)
        {
            mFreeLotteryTimes = oldFreeLotteryTimes;
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEHasFreeLotteryTimesChanged);
        }
    }

    /// <summary>
    /// 更新抽奖活动数据
    /// </summary>
    /// <param name="changedEvent"></param>
    /// <param name="opearCode"></param>
    public void ModifyLotteryAct(IEventBase changedEvent, int opearCode)
    {
        if(mAllLotteryActList == null || changedEvent == null || changedEvent.GetActivityType() != Common.TActivityTypeEx.enLottery)
        {
            return;
        }
        // Operation code 2 is treated as removal. Any other code is handled as an update or an
        // addition.
        if(opearCode == 2)
        {
            //删除
            DeleteLotteryAct(changedEvent.GetID());
            return;
        }
        IEventBase act = null;
        for (int i = 0; i < mAllLotteryActList.Count; ++i)
        {
            act = mAllLotteryActList[i];
            if (act == null || act.GetID() != changedEvent.GetID())
            {
                continue;
            }
            // An existing entry with the same ID is replaced in place, and only that tab's content
            // refresh is requested, with list position i as its parameter.
            mAllLotteryActList[i] = changedEvent;
            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELotteryFlushSpecialTabContent);
            if (clientEvent != null)
            {
                clientEvent.AddParameter(i);
            }
            return;
        }
        //没找到，增加
        mAllLotteryActList.Add(changedEvent);
        Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELotteryFlushUI);
    }
    /// <summary>
    /// 删除抽奖活动数据
    /// </summary>
    /// <param name="actId"></param>
    public void DeleteLotteryAct(uint actId)
    {
        if(mAllLotteryActList == null)
        {
            return;
        }

        IEventBase act = null;
        for (int i = 0; i < mAllLotteryActList.Count; ++i)
        {
            act = mAllLotteryActList[i];
            if (act == null || act.GetID() != actId)
            {
                continue;
            }
            // Only the first entry with a matching ID is removed, and later entries shift down one
            // position. A CurSelectIndex past the new end is reset by GetCurLotteryAct.
            mAllLotteryActList.RemoveAt(i);
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELotteryFlushUI);
            return;
        }
    }
    /// <summary>
    /// 获取当前选择的抽奖活动信息
    /// </summary>
    /// <returns></returns>
    public CLotteryAct GetCurLotteryAct()
    {
        if(mAllLotteryActList == null || mAllLotteryActList.Count == 0)
        {
            return null;
        }
        // An out-of-range selection is reset to the first tab and GELotteryTabSelectChange is
        // raised, so this getter can change state. The result is null when the entry is not a
        // CLotteryAct.
        if(CurSelectIndex < 0 || CurSelectIndex >= mAllLotteryActList.Count)
        {
            //说明之前选择的标签页已经不存在了
            CurSelectIndex = 0;
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GELotteryTabSelectChange);
        }
        return mAllLotteryActList[CurSelectIndex] as CLotteryAct;
    }
    /// <summary>
    /// 获取指定抽奖活动信息
    /// </summary>
    /// <returns></returns>
    private CLotteryAct GetLotteryActByActId(uint actId)
    {
        if (mAllLotteryActList == null)
        {
            return null;
        }
        CLotteryAct lotteryAct = null;
        for (int i = 0; i < mAllLotteryActList.Count; ++i)
        {
            lotteryAct = mAllLotteryActList[i] as CLotteryAct;
            if (lotteryAct == null || lotteryAct.GetID() != actId)
            {
                continue;
            }
            return lotteryAct;
        }
        return null;
    }

    /// <summary>
    /// 获取本次抽奖获取的抽奖活动信息
    /// </summary>
    /// <returns></returns>
    public CLotteryAct GetCurLotteryResultLotteryAct()
    {
        if(CurDrawLotteryResult == null)
        {
            return null;
        }
        // The activity is looked up by the act_id of the stored response, so the result is null if
        // that activity is no longer in the list.
        return GetLotteryActByActId(CurDrawLotteryResult.act_id);
    }

    /// <summary>
    /// 获取所有的抽奖活动信息
    /// </summary>
    /// <returns></returns>
    public List<IEventBase> GetAllLotteryAct()
    {
        return mAllLotteryActList;
    }
    /// <summary>
    /// 是否有抽奖活动
    /// </summary>
    /// <returns></returns>
    public bool HasLotteryAct()
    {
        if(mAllLotteryActList == null || mAllLotteryActList.Count == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 获取当前免费抽奖活动次数
    /// </summary>
    /// <returns></returns>
    public uint GetFreeLotteryActCnt()
    {
        return mFreeLotteryTimes;
    }
    #endregion

    #region Lottery request and response
    /// <summary>
    /// 请求拼手气服务
    /// </summary>
    public static void SendDrawLotteryResquest(uint actId, int lotteryType)
    {
        // Only forwards the activity ID and draw type to MsgActivity.
        MsgActivity.SendDrawLotteryResquest(actId, lotteryType);
    }
    /// <summary>
    /// 请求拼手气响应
    /// </summary>
    /// <param name="pbMsg"></param>
    public void DrawLotteryResponse(PBMsgDrwaLotteryResponse pbMsg)
    {
        if(pbMsg == null)
        {
            return;
        }
        // The response and its draw type are stored before anything else, so the result panel can
        // read them through CurDrawLotteryResult and CurLotteryResultType.
        CurDrawLotteryResult = pbMsg;
        CurLotteryResultType = (EmLotteryResultType)pbMsg.type;
        //以下是因为免费标签页的特殊性做的操作
        if(CurLotteryResultType == EmLotteryResultType.One)
        {
            CLotteryAct lotteryAct = GetLotteryActByActId(pbMsg.act_id);
            bool changed = lotteryAct != null ? lotteryAct.FlushFreeInfoData(pbMsg) : false;
            if(changed)
            {
                Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEFreeLotteryInfoChanged);
            }
            CheckFreeLotteryTimes(0f);
        }
        // If the result panel is already visible, it is told through an event to show the new
        // result instead of being opened again.
        if(GameUIManager.instance.IsPanelVisible("tickets_bonus_panel"))
        {
            Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEReShowLotteryResultUI);
        }
        else
        {
            GameUIManager.instance.ShowWindow("tickets_bonus_panel", true, null, null);
        }
    }

    /// <summary>
    /// 获取物品拼手气通知
    /// </summary>
    /// <param name="pbMsgDrawLotteryGoodItemNotice"></param>
    public void LotteryGoodItemNotice(PBMsgDrawLotteryGoodItemNotice pbMsgDrawLotteryGoodItemNotice)
    {
        if(pbMsgDrawLotteryGoodItemNotice == null)
        {
            return;
        }
        CLotteryAct lotteryAct = GetLotteryActByActId(pbMsgDrawLotteryGoodItemNotice.act_id);
        if(lotteryAct == null)
        {
            return;
        }
        // The value returned by AddHistoryRecord is passed on as the history row index. A return
        // of 0 ends handling with no UI event.
        int index = lotteryAct.AddHistoryRecord(pbMsgDrawLotteryGoodItemNotice);
        if(index == 0)
        {
            return;
        }
        lotteryAct = GetCurLotteryAct();
        // The history event is raised only when the notice belongs to the currently selected
        // activity, since only that tab's records are displayed.
        if(lotteryAct == null || lotteryAct.GetID() != pbMsgDrawLotteryGoodItemNotice.act_id)
        {
            return;
        }
        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEAddLotteryHistoryRecord);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(index);
        }
    }
    #endregion

    #region 辅助方法
    /// <summary>
    /// 获取抽奖活动价格描述
    /// </summary>
    /// <returns></returns>
    public static string GetLotteryPriceDesc(CLotteryAct lotteryAct, bool isOneLottery)
    {
        if(lotteryAct == null)
        {
            return string.Empty;
        }
        // Single and ten-draw prices each have their own currency type and amount on the activity.
        Common.TConsumeType consumeType = isOneLottery ? lotteryAct.OneLotteryMoneyType : lotteryAct.TenLotteryMoneyType;
        int num = isOneLottery ? lotteryAct.OneLotteryMoney : lotteryAct.TenLotteryMoney;
        return ClientRTextSupport.GetPriceRichTextEx1(consumeType, num, Common.TSizeType.TST_30);
    }


    /// <summary>
    /// 开始抽奖前要进行的操作
    /// </summary>
    /// <returns></returns>
    public static bool DoSomethingBeforeLottery(CLotteryAct lotteryAct, bool isOneLottery)
    {
        // Returns true only when it has opened a top-up prompt, telling the caller not to send the
        // draw. It returns false for a null activity, a free single draw, any currency other than
        // UnBoundYuanBao, at least 1 or 10 of the consume item in the bag, or a price no higher
        // than the balance. Example: a ten draw with 9 items, a price of 100 and a balance of 80
        // opens the prompt.
        if(lotteryAct == null)
        {
            return false;
        }
        if(isOneLottery && lotteryAct.CanFreeLottery())
        {
            return false;
        }
        Common.TConsumeType consumeType = isOneLottery ? lotteryAct.OneLotteryMoneyType : lotteryAct.TenLotteryMoneyType;
        int num = isOneLottery ? lotteryAct.OneLotteryMoney : lotteryAct.TenLotteryMoney;
        if(consumeType != Common.TConsumeType.UnBoundYuanBao)
        {
            return false;
        }
        int confirmItemCount = 0;
        if (isOneLottery)
        {
            confirmItemCount = mOneLotteryConsumeItemCount;
        }
        else
        {
            confirmItemCount = mTenLotteryConsumeItemCount;
        }
        ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(lotteryAct.ConsumeItemString);
        int itemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
        if (itemCount >= confirmItemCount)
        {
            return false;
        }
        int playerTickMax = Singleton<MoneyManger>.GetInstance().GetMoneyValue(consumeType);
        if (num <= playerTickMax)
        {
            return false;
        }

        string priceDesc = ClientRTextSupport.GetPriceRichTextEx(consumeType, num, Common.TSizeType.TST_30);
        string message = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("consum_not_enough_noReplace"), priceDesc);
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(message, Charge, null, Common.TConsumeFunction.None);

        return true;
    }
    /// <summary>
    /// 元宝充值
    /// </summary>
    private static void Charge()
    {
        // Used as the confirm callback of the top-up prompt opened by DoSomethingBeforeLottery.
        Singleton<ChargeManager>.GetInstance().Go2Charge();
    }
    #endregion
}
