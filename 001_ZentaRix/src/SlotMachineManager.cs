using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using ZentaRix;

/// <summary>
/// The slot machine ("one-armed bandit") activity: its reels built from the activity event the
/// server opened (rewards and multiples, each a ring of ItemNode), where the server says the reels
/// stop after a spin, the winners' history, and the red point shown until the activity tab is seen.
/// </summary>
public class SlotMachineManager : Singleton<SlotMachineManager>
{
    /// <summary>Reel stops of the last spin; -1 until the server answers.</summary>
    public int m_ItemStopIndex = -1;
    public int m_TimesStopIndex = -1;
    public List<PBOnearmBanditHistoryData> m_History = new List<PBOnearmBanditHistoryData>();
    /// <summary>1 while the activity has news the player has not looked at.</summary>
    public int m_ShowRedPoint;

    private SlotMachineEvent mBuiltFor;
    private ItemNode mItemNode;
    private ItemNode mTimesNode;

    public void Init()
    {
        Singleton<ClientEventExManager>.GetInstance().RegisterEventChangeHandle(OnEventChanged);
    }

    public void Clear()
    {
        m_ItemStopIndex = -1;
        m_TimesStopIndex = -1;
        m_History.Clear();
        m_ShowRedPoint = 0;
        mBuiltFor = null;
        mItemNode = null;
        mTimesNode = null;
    }

    /// <summary>The open slot machine activity, null when there is none.</summary>
    public SlotMachineEvent m_SlotMachineEvent
    {
        get { return Singleton<ClientEventExManager>.GetInstance().GetEvent(TActivityTypeEx.enOnearmBandit) as SlotMachineEvent; }
    }

    /// <summary>First node of the reward reel (null without the activity).</summary>
    public ItemNode m_CurItemNode
    {
        get { Build(); return mItemNode; }
    }

    /// <summary>First node of the multiple reel.</summary>
    public ItemNode m_CurTimesNode
    {
        get { Build(); return mTimesNode; }
    }

    private void OnEventChanged(IEventBase changedEvent, int operaCode)
    {
        SlotMachineEvent eve = changedEvent as SlotMachineEvent;
        if (eve == null)
        {
            return;
        }
        mBuiltFor = null;
        m_ShowRedPoint = 1;
        m_History.Clear();
        for (int i = 0; i < eve.History.Count; i++)
        {
            SlotMachineHistory h = eve.History[i];
            if (h == null)
            {
                continue;
            }
            PBOnearmBanditHistoryData data = new PBOnearmBanditHistoryData();
            data.sheetid = h.mSheetName;
            data.num = h.mItemNum;
            data.multiple = h.mTimes;
            data.player_name = h.mPlayerName;
            m_History.Add(data);
        }
        TrimHistory(eve);
    }

    private void Build()
    {
        SlotMachineEvent eve = m_SlotMachineEvent;
        if (eve == mBuiltFor)
        {
            return;
        }
        mBuiltFor = eve;
        mItemNode = null;
        mTimesNode = null;
        if (eve == null)
        {
            return;
        }
        List<object> items = new List<object>();
        for (int i = 0; i < eve.RewardItem.Count; i++)
        {
            items.Add(eve.RewardItem[i]);
        }
        mItemNode = MakeRing(items);
        List<object> times = new List<object>();
        for (int i = 0; i < eve.RewardMultiple.Count; i++)
        {
            times.Add(eve.RewardMultiple[i]);
        }
        mTimesNode = MakeRing(times);
    }

    /// <summary>A ring of nodes 0..n-1 holding the data in order, the last pointing back at the first; null when empty.</summary>
    public static ItemNode MakeRing(List<object> data)
    {
        if (data == null || data.Count == 0)
        {
            return null;
        }
        ItemNode first = null;
        ItemNode last = null;
        for (int i = 0; i < data.Count; i++)
        {
            ItemNode node = new ItemNode();
            node.m_Index = i;
            node.m_Data = data[i];
            if (first == null)
            {
                first = node;
            }
            else
            {
                last.m_Next = node;
            }
            last = node;
        }
        last.m_Next = first;
        return first;
    }

    /// <summary>The node of the ring with this index, null when the ring has none.</summary>
    public ItemNode GetNodeByIndex(int index, ItemNode head)
    {
        ItemNode node = head;
        while (node != null)
        {
            if (node.m_Index == index)
            {
                return node;
            }
            node = node.m_Next;
            if (node == head)
            {
                break;
            }
        }
        return null;
    }

    /// <summary>Spins: the stops are unknown until the server answers.</summary>
    public void StartBless()
    {
        SlotMachineEvent eve = m_SlotMachineEvent;
        if (eve == null)
        {
            return;
        }
        m_ItemStopIndex = -1;
        m_TimesStopIndex = -1;
        MsgActivity.RequestBless(eve.GetID());
    }

    public void SetStopIndex(uint itemIndex, uint multipleIndex)
    {
        m_ItemStopIndex = (int)itemIndex;
        m_TimesStopIndex = (int)multipleIndex;
    }

    /// <summary>The reels stopped: the prize of this spin is claimed.</summary>
    public void RequestReward()
    {
        SlotMachineEvent eve = m_SlotMachineEvent;
        if (eve == null || m_ItemStopIndex < 0 || m_TimesStopIndex < 0)
        {
            return;
        }
        MsgActivity.RequestAward(eve.GetID());
    }

    public void RefreshSlotMachine()
    {
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESlotMachineRefreshUI);
    }

    /// <summary>A new winner goes on top of the history (kept to the activity's length).</summary>
    public void RefreshHistory(PBOnearmBanditHistoryData data)
    {
        if (data == null)
        {
            return;
        }
        m_History.Insert(0, data);
        TrimHistory(m_SlotMachineEvent);
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GESlotMachineRefreshHistory);
    }

    private void TrimHistory(SlotMachineEvent eve)
    {
        if (eve == null || eve.MaxHistoryCount == 0)
        {
            return;
        }
        while (m_History.Count > eve.MaxHistoryCount)
        {
            m_History.RemoveAt(m_History.Count - 1);
        }
    }
}
