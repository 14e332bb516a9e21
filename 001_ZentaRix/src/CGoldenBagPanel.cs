using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;

/// <summary>
/// 金钱袋界面 (goldbag_panel), opened from a golden bag's tip with the bag slot as its parameter: it
/// asks how often the player has opened golden bags and shows it (GoldenBagManager), its open
/// button opens the bag in that slot, and each answer of the server redraws it.
/// </summary>
public class CGoldenBagPanel : GameUIPanelBase
{
    UILabel mTimesLabel;
    int mBagSlot = -1;
    bool mEveListen = false;

    void Awake()
    {
        mTimesLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/Window/l_times");
        UIButton openBtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Window/b_open");
        if (openBtn != null)
        {
            EventDelegate.Set(openBtn.onClick, OnClickOpenBtn);
        }
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (closeBtn != null)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
    }

    public override void OnShow(object showParam = null)
    {
        List<string> args = showParam as List<string>;
        if (args != null && args.Count > 0)
        {
            int.TryParse(args[0], out mBagSlot);
        }
        SetEventListen(true);
        FlushTimes(null);
        T3MsgHandle.MsgGoldenBag.AskOpenGoldenBagTimes();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;
        if (bListen)
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushGoldenBag, FlushTimes);
        else
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushGoldenBag, FlushTimes);
        mEveListen = bListen;
    }

    void FlushTimes(ClientEvent eve)
    {
        if (mTimesLabel != null)
        {
            mTimesLabel.text = Singleton<GoldenBagManager>.GetInstance().mUseTimes.ToString();
        }
    }

    void OnClickOpenBtn()
    {
        T3MsgHandle.MsgGoldenBag.GoldenBagUseRequest(mBagSlot);
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("goldbag_panel");
    }
}
