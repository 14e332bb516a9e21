using System;
using System.Collections.Generic;
using Common;
using FenteDex;
using T3MsgHandle;
using T3Network;
using T3Sheets;
using ZentaRix;

/// <summary>
/// The presents (rewards waiting in the reward center: rank rewards, charge-activity tiers...) the
/// server pushes with PRESENT:PUSH_PRESENT_LIST (the whole list) and PRESENT:PUSH_PRESENT_LISTEX
/// (changes to it). Layout of one present in both: UInt32 active id, UInt32 present type (for rank
/// rewards the ERankType), UInt32 sub id (the activity tier), Int32 scope (ERankScope), Int32 status
/// (1 claimable, 2 claimed), UInt32 item count, then per item UInt32 item sheet id and UInt32
/// count. The list message is a UInt32 present count and the presents; the change message is the
/// same, and a present with status 0 is dropped.
/// </summary>
public class PresentManager : Singleton<PresentManager>
{
    public const int StatusClaimable = 1;
    public const int StatusClaimed = 2;

    public class SActivePresentItem
    {
        public uint ItemSheetId;
        public ItemSheet itemSheet;
        public uint ItemCount;
    }

    public class SActivePresent
    {
        public uint ActiveId;
        public uint PresentType;
        public uint SubId;
        public int Scope;
        public int Status;
        public SActivePresentItem[] ActiveItems;

        public uint GetPresentType()
        {
            return PresentType;
        }
    }

    private readonly List<SActivePresent> mPresents = new List<SActivePresent>();
    private bool mListRequested;

    /// <summary>The reward center opens: the list is asked for once; pushes keep it current afterwards.</summary>
    public void WantGetPresentListFromServer()
    {
        if (mListRequested)
        {
            return;
        }
        mListRequested = true;
        MsgPresent.SendGetPresentList();
    }

    public void ImpulsePersentList(ref BitMemStream impulse)
    {
        List<SActivePresent> list = ReadPresents(impulse);
        if (list == null)
        {
            return;
        }
        mPresents.Clear();
        mPresents.AddRange(list);
        mListRequested = true;
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPresentNewRedPointNotice);
    }

    public void ImpulsePersentListEx(ref BitMemStream impulse)
    {
        List<SActivePresent> list = ReadPresents(impulse);
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            int index = mPresents.FindIndex(p => p.ActiveId == list[i].ActiveId);
            if (list[i].Status == 0)
            {
                if (index != -1)
                {
                    mPresents.RemoveAt(index);
                }
            }
            else if (index != -1)
            {
                mPresents[index] = list[i];
            }
            else
            {
                mPresents.Add(list[i]);
            }
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEPresentNewRedPointNotice);
    }

    /// <summary>Reads a present list; null when the stream is missing or ends early.</summary>
    public static List<SActivePresent> ReadPresents(BitMemStream stream)
    {
        if (stream == null)
        {
            return null;
        }
        try
        {
            uint count = 0;
            stream.Serial(ref count);
            List<SActivePresent> list = new List<SActivePresent>();
            for (uint i = 0; i < count; i++)
            {
                SActivePresent p = new SActivePresent();
                stream.Serial(ref p.ActiveId);
                stream.Serial(ref p.PresentType);
                stream.Serial(ref p.SubId);
                stream.Serial(ref p.Scope);
                stream.Serial(ref p.Status);
                uint itemCount = 0;
                stream.Serial(ref itemCount);
                p.ActiveItems = new SActivePresentItem[itemCount];
                for (uint j = 0; j < itemCount; j++)
                {
                    SActivePresentItem item = new SActivePresentItem();
                    stream.Serial(ref item.ItemSheetId);
                    stream.Serial(ref item.ItemCount);
                    item.itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(item.ItemSheetId);
                    p.ActiveItems[j] = item;
                }
                list.Add(p);
            }
            return list;
        }
        catch (Exception ex)
        {
            DebugLog.LogWarning("present list: " + ex.Message);
            return null;
        }
    }

    /// <summary>All presents held, or only the claimable ones.</summary>
    public List<SActivePresent> GetActivePresents(bool onlyClaimable)
    {
        if (!onlyClaimable)
        {
            return new List<SActivePresent>(mPresents);
        }
        return mPresents.FindAll(p => p.Status == StatusClaimable);
    }

    /// <summary>Rank rewards carry their rank type as present type; 0 is no rank (no reward).</summary>
    public int GetPresentTypeByERankType(ERankType rankType)
    {
        return (int)rankType;
    }

    public List<SActivePresent> GetRankPresentsByType(int presentType, int scope)
    {
        return mPresents.FindAll(p => p.PresentType == (uint)presentType && p.Scope == scope);
    }

    /// <summary>A claimable present is waiting for this activity tier.</summary>
    public bool HavePresent(uint subId)
    {
        return mPresents.Exists(p => p.SubId == subId && p.Status == StatusClaimable);
    }

    /// <summary>The number of claimable presents (the rank icon's dot).</summary>
    public uint GetPresentDotNum()
    {
        uint n = 0;
        for (int i = 0; i < mPresents.Count; i++)
        {
            if (mPresents[i].Status == StatusClaimable)
            {
                n++;
            }
        }
        return n;
    }
}
