/*
 * Runs a slot-machine panel with two cycling reels (items and multipliers), a start/skip button, a
 * cost item, a history list and a countdown label. IdleShow starts a slow idle spin in the Showing
 * state. A start click moves to Running. SetAcceleration moves to Decelerating once
 * SlotMachineManager has both stop indices. Update moves to Stop when both reels halt, requests
 * the reward after a real spin, and schedules IdleShow again after three seconds. Skip jumps from
 * Running or Decelerating straight to Stop. Stop indices, reel nodes, event settings and history
 * all come from SlotMachineManager, and two client events update the history and cost item while
 * the listeners are registered.
 */
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;
using Common;

public class CSlotMachinePanel : TempPanelBase
{
    private UICycleList m_ItemList;
    private UICycleList m_TimesList;
    private UIButton m_StartBtn;
    private UILabel m_Description;
    private UIButton m_ChargeBtn;
    private UIGameItemEx2 m_CostItem;
    private UILabel m_Tips;
    private UIListView m_History;
    private UILabel m_TimeLab;
    private UILabel m_BtnLab;

    /// <summary>
    /// Records whether the two event handlers are registered, so SetEventListener never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;
    private bool m_MoveItem = false;
    private bool m_MoveTimes = false;
    /// <summary>
    /// Holds the enum's default value until the first IdleShow or start click assigns a state.
    /// </summary>
    private ESlotMachineState m_CurState;


    /// <summary>
    /// Reel speed for a real spin. m_OffSet is the item spacing passed to both AddItem and SetMove,
    /// and StopTime is the delay in seconds before the first SetAcceleration call.
    /// </summary>
    public float m_MoveSpeed = 4.0f;
    public float m_OffSet = 126.0f;
    public float StopTime = 2.0f;

    private void SetEventListener(bool bListen)
    {
        // Returns early when the flag already matches, so repeated calls with the same value do
        // nothing.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESlotMachineRefreshHistory, OnSlotMachineRefreshHistory);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESlotMachineRefreshUI, OnSlotMachineRefreshPanel);
            // The flag always differs from bListen here, so flipping it leaves it equal to
            // bListen.
            mEveListen = mEveListen ? false : true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESlotMachineRefreshHistory, OnSlotMachineRefreshHistory);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESlotMachineRefreshUI, OnSlotMachineRefreshPanel);
            mEveListen = mEveListen ? false : true;
        }
    }
    void Awake()
    {
        m_ItemList = ObjectCommon.GetChildComponent<UICycleList>(gameObject, "left/list1");
        m_TimesList = ObjectCommon.GetChildComponent<UICycleList>(gameObject, "left/list2");
        m_StartBtn = ObjectCommon.GetChildUIButton(gameObject, "left/b1");
        if (m_StartBtn != null)
        {
            EventDelegate.Set(m_StartBtn.onClick, OnClickStartBtn);
            m_StartBtn.mEditorStartInterval = false;
        }

        m_Description = ObjectCommon.GetChildUILabel(gameObject, "left/l4");

        m_ChargeBtn = ObjectCommon.GetChildUIButton(gameObject, "b1");
        if (m_ChargeBtn != null)
        {
            EventDelegate.Set(m_ChargeBtn.onClick, OnClickChargeBtn);
        }

        GameObject costItem = ObjectCommon.GetChild(gameObject, "left/it0", false);
        m_CostItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(costItem);

        m_Tips = ObjectCommon.GetChildUILabel(gameObject, "left/l1");

        m_History = ObjectCommon.GetChildComponent<UIListView>(gameObject, "right/list0/ListView");

        m_TimeLab = ObjectCommon.GetChildUILabel(gameObject, "left/l3");

        m_BtnLab = ObjectCommon.GetChildUILabel(gameObject, "left/b1/l");
    }

    void Update()
    {
        // Showing is included, so the idle spin's stop is handled like a real spin's and
        // reschedules IdleShow; only a real spin's stop requests a reward.
        if (m_CurState == ESlotMachineState.Running || m_CurState == ESlotMachineState.Decelerating || m_CurState == ESlotMachineState.Showing)
        {
            if (m_ItemList != null)
            {
                // A result of false is treated as this reel having stopped for the frame.
                m_MoveItem = m_ItemList.StarMove();
            }

            if (m_TimesList != null)
            {
                m_MoveTimes = m_TimesList.StarMove();
            }

            // Snaps a halted reel to the manager's stop index. A reel that stops first is snapped
            // again every frame until the other one stops.
            if (m_MoveItem == false)
                ResetPosition(m_ItemList, Singleton<SlotMachineManager>.GetInstance().m_ItemStopIndex, Singleton<SlotMachineManager>.GetInstance().m_CurItemNode);

            if (m_MoveTimes == false)
                ResetPosition(m_TimesList, Singleton<SlotMachineManager>.GetInstance().m_TimesStopIndex, Singleton<SlotMachineManager>.GetInstance().m_CurTimesNode);

            if (m_MoveItem == false && m_MoveTimes == false)
            {
                // The state must be read before it is overwritten with Stop, because it decides
                // whether this stop was a real spin.
                bool realSpin = m_CurState != ESlotMachineState.Showing;
                m_CurState = ESlotMachineState.Stop;

                if (realSpin)
                    Singleton<SlotMachineManager>.GetInstance().RequestReward();
                if (m_BtnLab != null)
                {
                    m_BtnLab.text = StringManagerParser.instance().GetStaticStringVal("KaiShi");
                }

                Singleton<AudioManager>.GetInstance().StopAudioSimple();

                // Starts the idle spin again three seconds after the reels settle.
                Invoke("IdleShow", 3.0f);
            }
        }
    }

    /// <summary>
    /// Puts the node just before the stop index in the soft-reset position, wrapping at zero. With
    /// 8 nodes, stop index 0 gives 7 and stop index 3 gives 2; a negative stop index passes -1. A
    /// soft reset is tried first, and if it reports failure the list is hard-reset to the node
    /// SlotMachineManager finds for that index.
    /// </summary>
    private void ResetPosition(UICycleList list, int stopIndex, ItemNode itemNode)
    {
        if (list == null || itemNode == null)
        {
            return;
        }

        int softIndex = -1;
        if (stopIndex == 0)
        {
            softIndex = itemNode.GetNodeListLength() - 1;
        }
        else if (stopIndex > 0)
        {
            softIndex = stopIndex - 1;
        }
        bool soft = false;
        soft = list.SoftResetPosition(softIndex);

        if (!soft)
        {
            ItemNode node = null;
            node = Singleton<SlotMachineManager>.GetInstance().GetNodeByIndex(softIndex, itemNode);
            list.HardResetPosition<CycleListItem>(node);
        }
    }

    public override void OnShow(object showParam = null) 
    {
        SetEventListener(true);
        if (m_ItemList != null)
        {
            // Clearing before AddItem keeps a reopened panel from stacking a second set of reel
            // items.
            m_ItemList.Clear();
            m_ItemList.AddItem<MachineItem>(Singleton<SlotMachineManager>.GetInstance().m_CurItemNode, m_OffSet);
        }

        if (m_TimesList != null)
        {
            m_TimesList.Clear();
            m_TimesList.AddItem<TimesItem>(Singleton<SlotMachineManager>.GetInstance().m_CurTimesNode, m_OffSet);
        }

        SlotMachineEvent eve = Singleton<SlotMachineManager>.GetInstance().m_SlotMachineEvent;
        // Without event settings the rest is skipped, including the countdown and the first
        // IdleShow, so the reels stay still.
        if (eve == null)
        {
            return;
        }

        if (m_Description != null)
        {
            m_Description.text = eve.ActDesc;
        }

        if (m_CostItem != null)
        {
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(eve.CostItem);
            int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheet, TItemAssemble.enBag);
            m_CostItem.SetSheet(sheet, count, (int)eve.CostNum);
        }

        if (m_Tips != null)
        {
            m_Tips.text = string.Format(StringManagerParser.instance().GetStaticStringVal("SlotMachineTips"), eve.CostNum);
        }

        if (m_History != null && Singleton<SlotMachineManager>.GetInstance().m_History != null)
        {
            int num = Singleton<SlotMachineManager>.GetInstance().m_History.Count;
            // An empty history still gets one row, which HistoryItem fills with the no-record
            // text.
            num = num == 0 ? 1 : num;
            m_History.Clear();
            m_History.AddItem<HistoryItem>(num);
        }

        if (m_TimeLab != null)
        {
            if (ClientRTextSupport.CheckTimeNoLimit(eve.StartTime, eve.EndTime) == true)
            {
                m_TimeLab.text = StringManagerParser.instance().GetStaticStringVal("NoLimit");
            }
            else
            {
                // Updates the countdown every second from now on; OnClose cancels it.
                InvokeRepeating("RefreshTimeLabel", 0, 1);
            }
        }

        if (m_BtnLab != null)
        {
            m_BtnLab.text = StringManagerParser.instance().GetStaticStringVal("KaiShi");
        }

        // The first idle spin starts one second after the panel opens.
        Invoke("IdleShow", 1.0f);
    }

    public override void OnClose() 
    {
        // Setting Stop makes Update stop driving the reels after the panel closes.
        m_CurState = ESlotMachineState.Stop;
        SetEventListener(false);

        CancelInvoke("RefreshTimeLabel");
        // Cancels a queued deceleration so a closed panel does not switch to Decelerating or start
        // stop checks.
        CancelInvoke("SetAcceleration");

        Singleton<AudioManager>.GetInstance().StopAudioSimple();
    }

    public override void OnRemove() 
    {
        if (m_ItemList != null)
        {
            m_ItemList.Clear();
            m_ItemList = null;
        }

        if (m_TimesList != null)
        {
            m_TimesList.Clear();
            m_TimesList = null;
        }

        m_StartBtn = null;
        m_Description = null;
        m_ChargeBtn = null;
        m_Tips = null;
        m_TimeLab = null;
        m_BtnLab = null;

        if (m_CostItem != null)
        {
            m_CostItem.Clear();
            m_CostItem = null;
        }
    }

    private void IdleShow()
    {
        if (m_ItemList != null)
        {
            // The idle spin uses the speeds from settings, a cycle count of 1 and a true final
            // flag, unlike the start spin.
            m_ItemList.SetMove(xyjClient.Setting.SlotMachineAwardShowingSpeed, m_OffSet, 1, true);
        }

        if (m_TimesList != null)
        {
            m_TimesList.SetMove(xyjClient.Setting.SlotMachineTimesShowingSpeed, m_OffSet, 1, true);
        }

        m_CurState = ESlotMachineState.Showing;
    }

    private void OnClickStartBtn()
    {
        SlotMachineEvent eve = Singleton<SlotMachineManager>.GetInstance().m_SlotMachineEvent;
        if (eve == null)
        {
            return;
        }

        // Idle and Showing start a spin; Running and Decelerating make the button work as skip.
        if (m_CurState == ESlotMachineState.Stop || m_CurState == ESlotMachineState.Showing)
        {
            // A pending IdleShow would set Showing a few seconds into the real spin, so it is
            // cancelled here.
            CancelInvoke("IdleShow");

            // Remaining attempts for this event; zero or fewer blocks the spin before any reel
            // moves.
            int times = Singleton<TimeManager>.GetInstance().GetLeftTime(eve.GetID(), 71);
            if (times <= 0)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("No_Left_Times");
                return;
            }

            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(eve.CostItem);
            int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag);
            // The bag count must reach CostNum. For example, 2 owned against a cost of 3 shows the
            // insufficient-item message.
            if (count < eve.CostNum)
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("Insufficient_Prop");
                return;
            }

            if (m_ItemList != null)
            {
                m_ItemList.SetMove(m_MoveSpeed, m_OffSet, (int)eve.ItemCycle);
            }

            if (m_TimesList != null)
            {
                m_TimesList.SetMove(m_MoveSpeed, m_OffSet, (int)eve.TimesCycle);
            }

            // First fires after StopTime seconds, then every second until both stop indices are
            // known. For example, with StopTime 2 and indices arriving at 3.5 s, the first call
            // that succeeds happens at 4 s.
            InvokeRepeating("SetAcceleration", StopTime, 1);

            Singleton<SlotMachineManager>.GetInstance().StartBless();

            Singleton<AudioManager>.GetInstance().PlayAudioSimple(xyjClient.Setting.SlotMachineStartAudio);

            // From here the same button acts as skip, and its label changes to match.
            m_CurState = ESlotMachineState.Running;
            if (m_BtnLab != null)
            {
                m_BtnLab.text = StringManagerParser.instance().GetStaticStringVal("TiaoGuo");
            }
        }
        else if (m_CurState == ESlotMachineState.Running || m_CurState == ESlotMachineState.Decelerating)
        {
            // Skip: the reels snap straight to the stop indices and the reward is requested
            // without waiting for deceleration.
            // Skip is ignored until both stop indices are known.
            if (Singleton<SlotMachineManager>.GetInstance().m_ItemStopIndex < 0 || Singleton<SlotMachineManager>.GetInstance().m_TimesStopIndex < 0)
            {
                return;
            }
            // A queued SetAcceleration would otherwise set Decelerating after the skip and send
            // Update into another stop.
            CancelInvoke("SetAcceleration");
            // Setting Stop before snapping the reels keeps Update out of its stop branch, so the
            // reward is requested only once, by this skip.
            m_CurState = ESlotMachineState.Stop;

            ResetPosition(m_ItemList, Singleton<SlotMachineManager>.GetInstance().m_ItemStopIndex, Singleton<SlotMachineManager>.GetInstance().m_CurItemNode);
            ResetPosition(m_TimesList, Singleton<SlotMachineManager>.GetInstance().m_TimesStopIndex, Singleton<SlotMachineManager>.GetInstance().m_CurTimesNode);


            Singleton<SlotMachineManager>.GetInstance().RequestReward();
            if (m_BtnLab != null)
            {
                m_BtnLab.text = StringManagerParser.instance().GetStaticStringVal("KaiShi");
            }

            Singleton<AudioManager>.GetInstance().StopAudioSimple();

            Invoke("IdleShow", 3.0f);
        }
    }

    private void OnClickChargeBtn()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
    }

    /// <summary>
    /// Does nothing, and keeps repeating, while either stop index is negative. Once both are known
    /// it starts the stop checks on both reels, switches to the stop sound, cancels its own repeat
    /// and sets Decelerating. Update then finishes the spin.
    /// </summary>
    public void SetAcceleration()
    {
        int itemStopIndex = Singleton<SlotMachineManager>.GetInstance().m_ItemStopIndex;
        int timesStopIndex = Singleton<SlotMachineManager>.GetInstance().m_TimesStopIndex;

        if (itemStopIndex < 0 || timesStopIndex < 0)
        {
            return;
        }

        if (m_ItemList != null)
        {
            m_ItemList.StartCheck(itemStopIndex);
        }

        if (m_TimesList != null)
        {
            m_TimesList.StartCheck(timesStopIndex);
        }

        Singleton<AudioManager>.GetInstance().StopAudioSimple();
        Singleton<AudioManager>.GetInstance().PlayAudioSimple(xyjClient.Setting.SlotMachineStopAudio);

        CancelInvoke("SetAcceleration");
        m_CurState = ESlotMachineState.Decelerating;
    }

    private void OnSlotMachineRefreshHistory(ClientEvent eve)
    {
        System.Collections.Generic.List<PBOnearmBanditHistoryData> history = Singleton<SlotMachineManager>.GetInstance().m_History;
        if (history == null)
        {
            return;
        }

        // Rebuilds the rows from scratch, with one placeholder row when the history is empty, as
        // OnShow does.
        if (m_History != null)
        {
            int num = history.Count;
            num = num == 0 ? 1 : num;
            m_History.Clear();
            m_History.AddItem<HistoryItem>(num);
        }
    }

    /// <summary>
    /// Only the cost item is updated, with the current bag count against the event's cost.
    /// </summary>
    private void OnSlotMachineRefreshPanel(ClientEvent eve)
    {
        SlotMachineEvent se = Singleton<SlotMachineManager>.GetInstance().m_SlotMachineEvent;
        if (se == null)
        {
            return;
        }
        if (m_CostItem != null)
        {
            ItemSheet sheet = Singleton<SheetManager>.GetInstance().GetItemSheet(se.CostItem);
            int count = Singleton<PlayerInvManager>.GetInstance().GetItemCount(sheet, TItemAssemble.enBag);
            m_CostItem.SetSheet(sheet, count, (int)se.CostNum);
        }
    }

    private void RefreshTimeLabel()
    {
        if (m_TimeLab == null)
        {
            return;
        }

        SlotMachineEvent eve = Singleton<SlotMachineManager>.GetInstance().m_SlotMachineEvent;
        if (eve == null)
        {
            return;
        }
        // Events without a time limit keep the label OnShow set.
        if (ClientRTextSupport.CheckTimeNoLimit(eve.StartTime, eve.EndTime) == true)
        {
            return;
        }

        // Remaining seconds are EndTime minus the server time, truncated to int. For example, 90
        // gives a countdown and 0 or below gives the time-over text. The repeat keeps running
        // after the event ends.
        int leftTime = (int)(eve.EndTime - ClientCommon.GetServerCurTime());
        if (leftTime <= 0)
        {
            m_TimeLab.text = StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }

        m_TimeLab.text = ClientRTextSupport.GetCountDownRTextEx3(leftTime);
    }
}
