using System;
using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// Queues the screen notices for MsgPanel: system notices (SCRSYS), player notices (PLYMSG) and
/// picked-up items. ShowMsgPanel and its kin queue a notice and raise the panel's event (or open
/// the panel, "bulletin_board_panel", when it is closed); the panel then takes the queued notices
/// into its lists (AddMsgToList and its kin). A notice is a
/// text (TMsgType.MsgString) or a string id written as a number (TMsgType.MsgID).
/// </summary>
public class MsgPanelManager : Singleton<MsgPanelManager>
{
    /// <summary>
    /// Counter that gives every shown notice (and every restarted one) its own display index. It
    /// starts at 1: a row showing nothing holds index 0.
    /// </summary>
    public static int MsgIndex = 1;

    private struct PendingMsg
    {
        public TMsgType mType;
        public string mText;
    }

    private readonly List<PendingMsg> mMsgs = new List<PendingMsg>();
    private readonly List<PendingMsg> mPLYMsgs = new List<PendingMsg>();
    private readonly List<PendingMsg> mPickupItems = new List<PendingMsg>();

    public void ShowMsgPanel(TMsgType type, string msg)
    {
        Queue(mMsgs, type, msg, GameEventID.GEUIShowMsgText);
    }

    public void ShowPLYMsgPanel(TMsgType type, string msg)
    {
        Queue(mPLYMsgs, type, msg, GameEventID.GEUIShowPLYMsgText);
    }

    public void ShowPickupItemMsgPanel(TMsgType type, string msg)
    {
        Queue(mPickupItems, type, msg, GameEventID.GEUIShowPickupItemMsgText);
    }

    private void Queue(List<PendingMsg> queue, TMsgType type, string msg, GameEventID eventId)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }
        PendingMsg pending = new PendingMsg();
        pending.mType = type;
        pending.mText = msg;
        queue.Add(pending);
        // A closed panel is opened instead (its OnShow takes what is queued), as CustomMsgManager
        // does; it closes itself when its lists run empty.
        if (!GameUIManager.instance.IsPanelVisible("bulletin_board_panel"))
        {
            GameUIManager.instance.ShowWindow("bulletin_board_panel", true, null, null);
            return;
        }
        Singleton<ClientEventManager>.GetInstance().AddEvent(eventId);
    }

    /// <summary>
    /// Moves the queued system notices into list, oldest first. False when none was queued.
    /// </summary>
    public bool AddMsgToList(ref MsgPanel.MsgInfoList list)
    {
        return list != null && MoveTo(mMsgs, list.AddMsgInfo, list.AddMsgInfo);
    }

    /// <summary>
    /// Moves the queued player notices into list, oldest first. False when none was queued.
    /// </summary>
    public bool AddPLYMsgToList(ref MsgPanel.MsgInfoList list)
    {
        return list != null && MoveTo(mPLYMsgs, list.AddPLYMsgInfo, list.AddPLYMsgInfo);
    }

    /// <summary>
    /// Moves the queued picked-up item notices into list, oldest first. False when none was
    /// queued.
    /// </summary>
    public bool AddPickupItemToList(ref MsgPanel.MsgInfoList list)
    {
        return list != null && MoveTo(mPickupItems, list.AddPickupItemMsgInfo, list.AddPickupItemMsgInfo);
    }

    // Hands each queued notice to the list, by message id when it is one, else as text.
    private static bool MoveTo(List<PendingMsg> queue, Action<uint> addId, Action<string> addText)
    {
        if (queue.Count == 0)
        {
            return false;
        }
        foreach (PendingMsg pending in queue)
        {
            uint id;
            if (pending.mType == TMsgType.MsgID && uint.TryParse(pending.mText, out id))
            {
                addId(id);
            }
            else
            {
                addText(pending.mText);
            }
        }
        queue.Clear();
        return true;
    }
}
