/*
 * Drives the treasure bowl page of the pay award window. Awake finds the labels and buttons and
 * wires the two clicks. OnShow starts listening for GEActivityRedPointNotice, draws once from
 * whatever TreasureBowlManager already holds, then asks the server for fresh info. Refresh redraws
 * the description and the enabled state of both buttons from the manager, while Update rewrites
 * the countdown every frame. The click handlers ask the manager again before sending, so a click
 * sends nothing when the state has changed since the last redraw.
 */
using UnityEngine;
using Common;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

/// <summary>
/// Treasure bowl page (聚宝盆) of the pay award window: the activity description and countdown,
/// a buy button for the first token on sale and a claim button for the first reward ready, both
/// greyed while there is nothing to do. It redraws whenever TreasureBowlManager gets new state.
/// </summary>
public class TreasureBowlPanel : TempPanelBase
{
    private ExUIRichLabel mActivityTime = null;
    private ExUIRichLabel mDescText = null;
    private UIButton mBuyBtn = null;
    private UIButton mClaimBtn = null;
    /// <summary>
    /// True while Refresh is registered with ClientEventManager. It keeps registration and removal
    /// paired, so a second OnShow does not add Refresh twice and an OnClose with no OnShow before
    /// it removes nothing.
    /// </summary>
    private bool mEveListen = false;

    private void Awake()
    {
        GameObject subGo = this.gameObject;
        // A child that is missing leaves its field null, and every later use of these fields
        // checks for null first.
        mActivityTime = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl1");
        mDescText = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl2");
        mBuyBtn = ObjectCommon.GetChildUIButton(subGo, "lv1/b0");
        if (mBuyBtn != null)
        {
            // EventDelegate.Set replaces whatever handlers the list held, so only OnBuyClick runs
            // on click.
            EventDelegate.Set(mBuyBtn.onClick, OnBuyClick);
        }
        mClaimBtn = ObjectCommon.GetChildUIButton(subGo, "lv1/b1");
        if (mClaimBtn != null)
        {
            EventDelegate.Set(mClaimBtn.onClick, OnClaimClick);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Listening starts before the request goes out, so a notice raised while the request is
        // pending still reaches Refresh.
        SetEventListen(true);
        // Refresh does not read its event argument, so null is enough to draw the cached state at
        // once.
        Refresh(null);
        Singleton<TreasureBowlManager>.GetInstance().SendTreasureBowlInfoRequest();
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        // Asking for the state that already holds is a no-op, which makes repeated OnShow or
        // OnClose calls harmless.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEActivityRedPointNotice, Refresh);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEActivityRedPointNotice, Refresh);
        }
        mEveListen = bListen;
    }

    private void Update()
    {
        // Polled every frame. The `as` cast gives null when the manager holds no event or an event
        // of another kind, and the countdown is then left as it is.
        CTreasureBowl act = Singleton<TreasureBowlManager>.GetInstance().GetTreasureBowlEvent() as CTreasureBowl;
        if (mActivityTime == null || act == null)
        {
            return;
        }
        uint curTime = ClientCommon.GetServerCurTime();
        // The end time is compared before subtracting because the values are unsigned: with end
        // 1000 and now 1200, a plain subtraction would wrap to a huge number, so the rest is 0
        // instead. With end 1300 and now 1200 the rest is 100 seconds.
        uint restTime = (uint)act.mEndTime > curTime ? (uint)act.mEndTime - curTime : 0;
        // A rest of 0 shows the "ActivityTimeOver" string in place of a countdown.
        mActivityTime.text = restTime == 0
            ? StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver")
            : ClientRTextSupport.GetCountDownRTextEx3(restTime);
    }

    private void Refresh(ClientEvent eve)
    {
        TreasureBowlManager mgr = Singleton<TreasureBowlManager>.GetInstance();
        CTreasureBowl act = mgr.GetTreasureBowlEvent() as CTreasureBowl;
        if (mDescText != null)
        {
            // A missing event or a null description clears the label rather than keeping old text.
            mDescText.text = act != null && act.mDesc != null ? act.mDesc : string.Empty;
        }
        // The out values are needed only by the manager's signatures. The two calls share token,
        // and the second call overwrites it.
        int token;
        uint day;
        if (mBuyBtn != null)
        {
            // The && short-circuits, so GetPurchasableToken is not called when there is no
            // treasure bowl event.
            mBuyBtn.isEnabled = act != null && mgr.GetPurchasableToken(out token);
        }
        if (mClaimBtn != null)
        {
            mClaimBtn.isEnabled = act != null && mgr.GetClaimableReward(out token, out day);
        }
    }

    private void OnBuyClick()
    {
        TreasureBowlManager mgr = Singleton<TreasureBowlManager>.GetInstance();
        IEventBase act = mgr.GetTreasureBowlEvent();
        int token;
        // Checked again at click time, because the button may still be enabled from a Refresh that
        // ran before the manager's state changed. The request carries the event id and the token
        // the manager names.
        if (act != null && mgr.GetPurchasableToken(out token))
        {
            MsgActivity.SendTreausreBowlPurchase(act.GetID(), token);
        }
    }

    private void OnClaimClick()
    {
        TreasureBowlManager mgr = Singleton<TreasureBowlManager>.GetInstance();
        IEventBase act = mgr.GetTreasureBowlEvent();
        int token;
        uint day;
        // The token and day sent are the ones GetClaimableReward returns now, not any values kept
        // from the last redraw.
        if (act != null && mgr.GetClaimableReward(out token, out day))
        {
            MsgActivity.SendTreausreBowlGift(act.GetID(), token, day);
        }
    }
}
