/*
 * Drives the sweep UI, which has two views: the begin view (mBegeinObj), where a target wave is
 * chosen and its countdown and item cost are shown, and the process view (mProcessObj), which
 * shows gains and a reward list. All sweep state lives in the ShilianRushManager singleton, and
 * the panel rereads it on every refresh. Awake finds the widgets, wires the buttons and assigns
 * the panel's methods to the manager's static callbacks, so the manager can push progress back;
 * OnRemove clears them. OnShow picks a view by rush status, sends a state request and subscribes
 * to item-add events; OnClose unsubscribes.
 */
using Common;
using GameCmd;
using GameFramework;
using System.Collections.Generic;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using T3StringManager;
using UnityEngine;


/*
 *
 * 用于展示爬塔扫荡部分的ShilianRushPanel
 */
class ShilianRushPanel : GameUIPanelBase
{
    /// <summary>
    /// Used only to work out mMaxPageNum in OnAddBeginItem; for example 45 rewarded waves give
    /// Ceil(45/20) = 3 pages.
    /// </summary>
    private const int MAX_SIZE_OF_PAGE = 20;
    private int mMaxPageNum = 1;
    /// <summary>
    /// The wave +/- buttons ignore clicks until mBeginClickedButtonTime reaches this many seconds.
    /// That timer grows in Update and is reset to 0 by OnBeginButtonClicked, and it also starts at
    /// 0 when the panel is created.
    /// </summary>
    const float mIntervalTime = 1.0f;
    private UIButton mQuitButton;
    private UIButton mAddWaveButton;
    private UIButton mMinusWaveButton;
    private UIButton mBeginRushButton;
    private UIButton mCancelRushButton;
    private UIButton mClearRushButton;
    private GameObject mBegeinObj;
    private GameObject mProcessObj;
    private UILabel mHighestWaveLabel;
    private UILabel mBeginCutdownLabel;
    private ExUIRichLabel mProcessCutdownLabel;
    private UILabel mRushStatuLabel;
    private UILabel mExplainContentLabel;
    private UILabel mExplainTitleLabel;
    private ExUIRichLabel mGainZqLabel;
    private ExUIRichLabel mGainMoneyLabel;
    private ExUIRichLabel mGainExpLabel;
    private ExUIRichLabel mNeedCostMoneyLabel;
    private UIInput mRushWaveInput;
    private float mBeginClickedButtonTime = 0;
    private UIListView mRushRewardList;
    private int mCurPageIndex = 0;
    private UIButton mBtnPrevious;
    private UIButton mBtnNext;
    private UILabel mPageLabel;
    private ExUIRichLabel mRushClearItemLabel;
    /// <summary>
    /// Records whether OnItemAdd is subscribed, so SetEventListen never adds or removes the handler
    /// twice.
    /// </summary>
    private bool mEveListen = false;

    private void Awake()
    {
        GameObject rootObj = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        // If the root or either view container is missing, Awake returns before wiring anything
        // below it, including the manager callbacks and the info-ready handler.
        if (rootObj == null)
            return;

        mBegeinObj = ObjectCommon.GetChild(rootObj, "kaishi");
        if (mBegeinObj == null)
            return;

        mProcessObj = ObjectCommon.GetChild(rootObj, "jinxing");
        if (mProcessObj == null)
            return;

        mQuitButton = ObjectCommon.GetChildUIButton(rootObj, "Btn0");
        if (mQuitButton != null)
            EventDelegate.Set(mQuitButton.onClick, OnQuitButtonClicked);

        mAddWaveButton = ObjectCommon.GetChildUIButton(mBegeinObj, "b+");
        if (mAddWaveButton != null)
            EventDelegate.Set(mAddWaveButton.onClick, OnAddWaveButtonClicked);

        mMinusWaveButton = ObjectCommon.GetChildUIButton(mBegeinObj, "b-");
        if (mMinusWaveButton != null)
            EventDelegate.Set(mMinusWaveButton.onClick, OnMinusWaveButtonClicked);

        mBeginRushButton = ObjectCommon.GetChildUIButton(mBegeinObj, "lv3/Btn0");
        if (mBeginRushButton != null)
            EventDelegate.Set(mBeginRushButton.onClick, OnBeginButtonClicked);

        mCancelRushButton = ObjectCommon.GetChildUIButton(mProcessObj, "ThreeBtn/Btn1");
        if (mCancelRushButton != null)
            EventDelegate.Set(mCancelRushButton.onClick, OnCancelButtonClicked);

        mClearRushButton = ObjectCommon.GetChildUIButton(mProcessObj, "ThreeBtn/Btn2");
        if (mClearRushButton != null)
            EventDelegate.Set(mClearRushButton.onClick, OnClearButtonClicked);


        mBtnPrevious = ObjectCommon.GetChildUIButton(mProcessObj, "b-");
        if (mBtnPrevious != null)
            EventDelegate.Set(mBtnPrevious.onClick, OnBtnPreviousClick);

        mBtnNext = ObjectCommon.GetChildUIButton(mProcessObj, "b+");
        if (mBtnNext != null)
            EventDelegate.Set(mBtnNext.onClick, OnBtnNextClick);

        mPageLabel = ObjectCommon.GetChildUILabel(mProcessObj, "Input/l1");


        mHighestWaveLabel = ObjectCommon.GetChildUILabel(mBegeinObj, "lv3/l4");
        if (mHighestWaveLabel != null)
            mHighestWaveLabel.text = "0/0";

        mRushWaveInput = ObjectCommon.GetChildComponent<UIInput>(mBegeinObj, "Input/ss1");
        // Every edit of the wave box runs OnRushWaveInputChanged, which validates the text and
        // stores the new wave count on the manager only while no sweep is running.
        if (mRushWaveInput != null)
            EventDelegate.Add(mRushWaveInput.onChange, OnRushWaveInputChanged);

        mBeginCutdownLabel = ObjectCommon.GetChildUILabel(mBegeinObj, "lv3/l3");
        mNeedCostMoneyLabel = ObjectCommon.GetChildRichLabel(mBegeinObj, "lv3/l5");

        mProcessCutdownLabel = ObjectCommon.GetChildExUIRichLabel(mProcessObj, "lv1/rl5");
        mRushStatuLabel = ObjectCommon.GetChildUILabel(mProcessObj, "lv1/l1");

        mExplainTitleLabel = ObjectCommon.GetChildUILabel(mBegeinObj, "lv1/l1");
        mExplainContentLabel = ObjectCommon.GetChildUILabel(mBegeinObj, "lv1/l2");

        mGainExpLabel = ObjectCommon.GetChildRichLabel(mProcessObj, "lv1/rl2");
        mGainZqLabel = ObjectCommon.GetChildRichLabel(mProcessObj, "lv1/rl4");
        mGainMoneyLabel = ObjectCommon.GetChildRichLabel(mProcessObj, "lv1/rl3");

        mRushRewardList = ObjectCommon.GetChildUIListView(mProcessObj, "list/ListView");

        mRushClearItemLabel = ObjectCommon.GetChildExUIRichLabel(mProcessObj, "ThreeBtn/rl1");
        if (mRushClearItemLabel != null)
            mRushClearItemLabel.text = string.Empty;

        if (mExplainTitleLabel != null)
            mExplainTitleLabel.text = StringManagerParser.instance().GetStaticStringVal("saodangExlainTitle");

        if (mExplainContentLabel != null)
            mExplainContentLabel.text = StringManagerParser.instance().GetStaticStringVal("saodangExlainContent");

        // These static callbacks are assigned, not added, so each assignment replaces whatever
        // handler was there before; OnRemove sets them back to null.
        ShilianRushManager.mOneLayerRushOver = OnOneLayerRushOver;
        ShilianRushManager.mBeginRushShilian = OnBeginRushShilian;
        ShilianRushManager.mAddBeginItem = OnAddBeginItem;
        ShilianRushManager.mEndRushShilian = OnEndRushShilian;
        ShilianRushManager.mOnWaveChanged = OnRushWaveChanged;
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShilianInfoReady, OnShilianInfoReady);
    }

    private void FlushRunClearItem()
    {

    }

    /// <summary>
    /// Rebuilds the gain labels as number plus inline icon markup, resets the wave box from
    /// GetWaveShowValue, and shows progress as "already swept/highest".
    /// </summary>
    private void FlushProcessArea()
    {
        if (mGainExpLabel != null)
            mGainExpLabel.text = ShilianRushManager.GetInstance().GetGainExp().ToString() + "[I=1,34,34]#ui_icon_1:jingyan[/I]";

        if (mGainZqLabel != null)
            mGainZqLabel.text = ShilianRushManager.GetInstance().GetGainZq().ToString() + "[I=1,34,34]#ui_icon_1:zhenqi[/I]";

        if (mGainMoneyLabel != null)
            mGainMoneyLabel.text = ShilianRushManager.GetInstance().GetGainMoney().ToString() + MoneyManger.GetInstance().GetMoneyLabelImagePkg(T3MoneyType.UNBOUND_MONEY);

        if (mRushWaveInput != null)
            mRushWaveInput.value = GetWaveShowValue();

        if (mRushStatuLabel != null)
            mRushStatuLabel.text = ShilianRushManager.GetInstance().GetAlreadyRushWave() + "/" + ShilianRushManager.GetInstance().GetHighestWave();
    }

    /// <summary>
    /// Switches back to the begin view and sends a fresh state request. OnRushWaveChanged then
    /// recomputes the countdown and cost for the wave currently chosen.
    /// </summary>
    private void OnEndRushShilian()
    {
        // 从当前面板切换到开始界面
        if (mBegeinObj != null)
            mBegeinObj.SetActive(true);
        if (mProcessObj != null)
            mProcessObj.SetActive(false);
        MsgShilianRush.SendTowerRushStateRequest();
        OnRushWaveChanged();
    }

    /*
     * 通过波次数量获得对应波次那行物品
     * wave : 对应波次数量
     * return : 没有返回null
     */
    private UiShilianRewardListItem GetRushItemByWave(int wave)
    {
        if (mRushRewardList == null)
            return null;

        UiShilianRewardListItem scr = null;

        // Walks the list rows in order and returns the first one whose stored wave equals the
        // wanted wave.
        for (int i = 0, icount = mRushRewardList.dataCount; i < icount; ++i)
        {
            scr = mRushRewardList.GetInstance<UiShilianRewardListItem>(i);
            if (scr != null && scr.GetWaveNum() == wave)
            {
                return scr;
            }
        }
        return null;
    }

    private void SetPageItem(int pageIndex)
    {
        Dictionary<int, List<ShilisnRushDrop>> curMap = ShilianRushManager.GetInstance().GetRewardMap();
        if (mRushRewardList == null || curMap == null)
            return;

        // Rebuilds the whole list with one row per rewarded wave. For example, 3 rewarded waves
        // while free give 4 rows, and the list scrolls to index 3, the row that
        // UiShilianRewardListItem fills with the next wave to sweep.
        mRushRewardList.Clear();
        int count = curMap.Count;
        if (ShilianRushManager.GetInstance().GetShilianRushStatus() == ShilianRushStatu.IsFree)
            count++;//如果无扫荡状态,需要额外加个空行让玩家点击开始扫荡
        mRushRewardList.AddItem<UiShilianRewardListItem>(count);
        // count - 1 is the last row: either the newest rewarded wave or the trailing begin row.
        mRushRewardList.MoveTo(count - 1);
    }

    /*
     * ShilianRushManager中开始一个扫荡层后执行的方法
     */
    private void OnBeginRushShilian()
    {
        if (mBegeinObj != null)
            mBegeinObj.SetActive(false);
        if (mProcessObj != null)
            mProcessObj.SetActive(true);

        FlushProcessArea();
        // Once the status is IsInRush, later SetPageItem and OnInitItem calls no longer add or
        // fill the extra begin row.
        ShilianRushManager.GetInstance().SetShilianRushStatus(ShilianRushStatu.IsInRush);
        if (mRushRewardList != null)
            mRushRewardList.Clear();

        // Paging falls back to a single page showing "1/1" until OnAddBeginItem recounts the
        // rewarded waves.
        mCurPageIndex = 0;
        mMaxPageNum = 1;
        SetPageLabel();
        FlushRunClearItem();
    }

    /*
     * ShilianRushManager中开始扫荡层时新添加波数的时候执行
     */
    private void OnAddBeginItem()
    {
        if (mRushRewardList == null)
            return;
        int count = ShilianRushManager.GetInstance().GetRewardMapCount();
        // An empty map still counts as one page so the label never reads "1/0"; for example 21
        // waves give Ceil(21/20) = 2.
        if (count == 0)
            mMaxPageNum = 1;
        else
            mMaxPageNum = (int)Mathf.Ceil((float)count / MAX_SIZE_OF_PAGE);
        SetPageLabel();
        SetPageItem(0);
    }

    /*
     * ShilianRushManager中一个扫荡层结束，扫荡界面会收到协议的执行方法
     */
    private void OnOneLayerRushOver()
    {
        FlushProcessArea();
        SetPageItem(0);
        FlushRunClearItem();
    }

    private void OnShilianInfoReady(ClientEvent eve)
    {
        // While free with no wave chosen (0), SetMaxRushWave picks a default before the wave box
        // is filled from GetWaveShowValue.
        if (ShilianRushManager.GetInstance().GetShilianRushStatus() == ShilianRushStatu.IsFree)
        {
            if (ShilianRushManager.GetInstance().GetRushWave() == 0)
                ShilianRushManager.GetInstance().SetMaxRushWave();
        }

        if (mHighestWaveLabel != null)
            mHighestWaveLabel.text = string.Format("{0}/{1}", ShilianRushManager.GetInstance().GetAlreadyRushWave(), ShilianRushManager.GetInstance().GetHighestWave());

        if (mRushWaveInput != null)
            mRushWaveInput.value = GetWaveShowValue();

        if (mRushStatuLabel != null)
            mRushStatuLabel.text = string.Format("{0}/{1}", ShilianRushManager.GetInstance().GetAlreadyRushWave(), ShilianRushManager.GetInstance().GetHighestWave());
    }

    private void OnRushWaveInputChanged()
    {
        int num = 0;
        // Validation keeps num at most 255 and not below the waves already swept, so the
        // difference it returns fits the byte cast. During a sweep the value is ignored so the
        // running target is left unchanged.
        if (!validateRushWaveInputNumber(out num))
            return;

        if (ShilianRushManager.GetInstance().GetShilianRushStatus() == ShilianRushStatu.IsFree)
        {
            ShilianRushManager.GetInstance().SetRushWave((byte)num);
        }
    }

    /*
     * 一键清除CD按钮点击时调用方法
     */
    private void OnClearButtonClicked()
    {
        RealClearShilianTime();
    }

    /*
     * 停止扫荡按钮点击时调用方法
     */
    private void OnCancelButtonClicked()
    {
        MsgShilianRush.SendTowerRushCancelRequest();
    }

    /*
     * 前页按钮点击时的方法
     */
    private void OnBtnPreviousClick()
    {
        // Stops at the first page; together with OnBtnNextClick this keeps mCurPageIndex between 0
        // and mMaxPageNum - 1.
        if (mCurPageIndex <= 0)
            return;
        mCurPageIndex--;
        SetPageItem(mCurPageIndex);
        SetPageLabel();
    }

    /*
     * 后页按钮点击时的方法
     */
    private void OnBtnNextClick()
    {
        // For example, with 2 pages and index 1 a further click does nothing.
        if (mCurPageIndex + 1 >= mMaxPageNum)
            return;
        mCurPageIndex++;
        SetPageItem(mCurPageIndex);
        SetPageLabel();
    }

    /*
     * 设置页码方法
     */
    private void SetPageLabel()
    {
        if (mPageLabel != null)
            mPageLabel.text = string.Format("{0}/{1}", mCurPageIndex + 1, mMaxPageNum);
    }

    //判断是否符合层数输入
    private bool validateRushWaveInputNumber(out int input, bool notice = true)
    {
        // Checks in order: the text parses as an integer, lies in 1..255, is not above the highest
        // wave and is not below the waves already swept. The out value is the count of new waves;
        // for example, with 10 already swept, typing 25 gives 15 and typing 10 gives 0. Passing
        // notice as false suppresses the messages.
        input = 0;
        int num = 0;
        if (mRushWaveInput == null)
            return false;
        bool isNum = int.TryParse(mRushWaveInput.value, out num);
        if (!isNum)
        {
            if (notice)
                MessageCodeMgr.GetInstance().ShowMessage("SHILIAN_RUSH_ERROR_INPUT");
            // Only unparsable text is rewritten to "0"; out-of-range numbers stay in the box as
            // typed.
            mRushWaveInput.value = "0";
            return false;
        }

        if (num <= 0 || num > 255)
        {
            if (notice)
                MessageCodeMgr.GetInstance().ShowMessage("SHILIAN_RUSH_ERROR_INPUT");
            return false;
        }

        if (num > ShilianRushManager.GetInstance().GetHighestWave())
        {
            if (notice)
                MessageCodeMgr.GetInstance().ShowMessage("TZ_RUSH_LAST_WAVE");
            return false;
        }

        if (num < ShilianRushManager.GetInstance().GetAlreadyRushWave())
        {
            if (notice)
                MessageCodeMgr.GetInstance().ShowMessage("TZ_RUSH_FIRST_WAVE");
            return false;
        }

        input = num - ShilianRushManager.GetInstance().GetAlreadyRushWave();
        return true;
    }

    /*
     * 开始按钮点击时触发方法
     */
    private void OnBeginButtonClicked()
    {
        // Restarting the timer makes the +/- buttons ignore clicks for the next mIntervalTime
        // second.
        mBeginClickedButtonTime = 0;
        int rushWave = 0;
        if (!validateRushWaveInputNumber(out rushWave))
        {
            // Invalid input also resets the manager's chosen wave count, so the stored value never
            // keeps a rejected number.
            ShilianRushManager.GetInstance().ResetRushWave();
            return;
        }

        // Zero means the target equals the waves already swept, so there is nothing new to sweep;
        // the message includes that count.
        if (rushWave == 0)
        {
            string str = Singleton<StrMgrEx>.GetInstance().GetStr("TZ_RUSH_INPUT_ERROR", new string[] { ShilianRushManager.GetInstance().GetAlreadyRushWave().ToString() });
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(str, string.Empty);
            return;
        }
        ShilianRushManager.GetInstance().StartRushShilian(rushWave);
    }

    private void RealClearShilianTime()
    {
        MsgShilianRush.SendTowerRushClearCDRequest();
    }

    private void OnMinusWaveButtonClicked()
    {
        // Clicks are ignored until mIntervalTime has passed since the panel was created or Begin
        // was last pressed.
        if (mBeginClickedButtonTime < mIntervalTime)
            return;

        ShilianRushManager.GetInstance().MinusRushWave();
        OnRushWaveChanged();
    }

    private void OnAddWaveButtonClicked()
    {
        if (mBeginClickedButtonTime < mIntervalTime)
            return;

        ShilianRushManager.GetInstance().AddRushWave();
        OnRushWaveChanged();
    }

    private void OnRushWaveChanged()
    {
        // The manager recomputes the countdown and cost first, because the labels below read those
        // results.
        ShilianRushManager.GetInstance().OnCutdownTimeChanged();
        ShilianRushManager.GetInstance().OnCostMoneyChanged();
        if (mRushWaveInput != null)
            mRushWaveInput.value = GetWaveShowValue();

        if (mBeginCutdownLabel != null)
            mBeginCutdownLabel.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr((float)ShilianRushManager.GetInstance().GetCutdownTime());

        if (mNeedCostMoneyLabel != null)
        {
            mNeedCostMoneyLabel.text = string.Empty;
            string itemName = ShilianRushManager.GetInstance().GetRushCostSheetName();
            ItemSheet itemObj = SheetManager.GetInstance().GetItemSheet(itemName);
            // Without a matching item sheet the cost label stays empty.
            if (itemObj == null)
                return;
            long num = PlayerInvManager.GetInstance().GetItemCount(itemName, TItemAssemble.enBagEquip, false);
            uint costNum = ShilianRushManager.GetInstance().GetNeedCostSheetNum();
            string icon = itemObj.m_Icon;
            string atlas = itemObj.m_Atlas;
            // The owned count turns red when short; for example, owning 3 of 5 shows
            // "[S=TextRed]3/5[/S]", while owning 6 shows "6/5".
            string numStr = num < costNum ? ("[S=TextRed]" + num + "/" + costNum + "[/S]") : (num + "/" + costNum);
            mNeedCostMoneyLabel.text = "[I=1,24,24]#" + atlas + ":" + icon + "[/I]" + numStr;
        }

    }

    private void OnQuitButtonClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("patasweep_panel");
        OpenSkyShiLianPanel();
    }

    private void OpenSkyShiLianPanel(){
    }
    

    /// <summary>
    /// Drops the widget references and undoes the callback and info-ready registrations made in
    /// Awake. The item-add subscription is handled separately by OnClose through SetEventListen.
    /// </summary>
    public override void OnRemove()
    {
        mQuitButton = null;
        mAddWaveButton = null;
        mMinusWaveButton = null;
        mBeginRushButton = null;
        mCancelRushButton = null;
        mClearRushButton = null;
        mBegeinObj = null;
        mProcessObj = null;
        mHighestWaveLabel = null;
        mBeginCutdownLabel = null;
        mProcessCutdownLabel = null;
        mRushStatuLabel = null;
        mRushClearItemLabel = null;
        mExplainContentLabel = null;
        mExplainTitleLabel = null;
        ShilianRushManager.mOneLayerRushOver = null;
        ShilianRushManager.mBeginRushShilian = null;
        ShilianRushManager.mAddBeginItem = null;
        ShilianRushManager.mEndRushShilian = null;
        ShilianRushManager.mOnWaveChanged = null;
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShilianInfoReady, OnShilianInfoReady);
    }

    public override void OnClose()
    {
        // HandleStateTip runs before the item-add handler is removed.
        ShilianRushManager.GetInstance().HandleStateTip();
        SetEventListen(false);
    }

    public override void OnShow(object showParam = null)
    {
        if (ShilianRushManager.GetInstance().GetShilianRushStatus() == ShilianRushStatu.IsInRush)
        {
            if (mProcessObj != null)
                mProcessObj.SetActive(true);
            if (mBegeinObj != null)
                mBegeinObj.SetActive(false);
            FlushProcessArea();
            // OnAddBeginItem recounts the pages and rebuilds the reward list for a sweep already
            // in progress.
            OnAddBeginItem();
        }
        else
        {
            if (mProcessObj != null)
                mProcessObj.SetActive(false);
            if (mBegeinObj != null)
                mBegeinObj.SetActive(true);
        }


        MsgShilianRush.SendTowerRushStateRequest();
        SetEventListen(true);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            // Any item gain reruns OnRushWaveChanged, so the owned/needed cost count stays current
            // while the panel is open.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, OnItemAdd);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, OnItemAdd);
            mEveListen = false;
        }
    }

    private void OnItemAdd(ClientEvent eve)
    {
        OnRushWaveChanged();
    }

    private void Update()
    {
        // The process-view countdown is redrawn every frame from the manager, and the click timer
        // for the +/- buttons grows by the frame time.
        if (mProcessCutdownLabel != null)
            mProcessCutdownLabel.text = Singleton<CountDownManager>.GetInstance().GetSecondMinuteHourStr((float)ShilianRushManager.GetInstance().GetCutdownTime());

        mBeginClickedButtonTime += Time.deltaTime;
    }

    //获取波数区框中应该显示的波数,特别注意的就是，在扫荡时，区框中应该显示的是已经扫荡的波次数量，不允许玩家再扫已经扫完的波次
    private string GetWaveShowValue()
    {
        // The box shows the target wave, which is the chosen count plus the waves already swept,
        // capped at the highest wave. For example, with 10 swept, 8 chosen and 15 highest it shows
        // 15, not 18.
        int showNum = ShilianRushManager.GetInstance().GetRushWave() + ShilianRushManager.GetInstance().GetAlreadyRushWave();
        if (showNum > ShilianRushManager.GetInstance().GetHighestWave())
            showNum = ShilianRushManager.GetInstance().GetHighestWave();
        return showNum.ToString();
    }
}
