using UnityEngine;
using Common;
using FenteDex;
using T3StringManager;

/// <summary>
/// Page of the limited daily recharge activity (充值特惠, CChargeEachLimitEx): one reward row per
/// tier in the order DailyChargeManager sorted them, the activity description and a countdown to
/// its end. Laid out like the cumulative recharge page (ChargeSumPanel).
/// </summary>
public class ChargeLimitPanel : TempPanelBase
{
    private ExUIListViewTest mActivityList = null;
    private ExUIRichLabel mActivityTime = null;
    private ExUIRichLabel mDescText = null;
    private CChargeEachLimitEx mEventBase = null;

    private void Awake()
    {
        GameObject subGo = this.gameObject;
        UIButton goCharge = ObjectCommon.GetChildUIButton(subGo, "lv1/b1");
        if (goCharge != null)
        {
            EventDelegate.Set(goCharge.onClick, OnChargeClick);
        }
        mActivityList = ObjectCommon.GetChildExUIListViewTest(subGo, "lv1/sv/ExUIGrid/ExUIDragPanelContents/mission");
        mActivityTime = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl1");
        mDescText = ObjectCommon.GetChildRichLabel(subGo, "lv0/rl2");
    }

    /// <summary>Refreshes the countdown every frame.</summary>
    private void Update()
    {
        if (mActivityTime == null || mEventBase == null)
        {
            return;
        }
        uint curTime = ClientCommon.GetServerCurTime();
        // Compared before subtracting so an ended activity gives 0 instead of a wrapped uint.
        uint restTime = (uint)mEventBase.mEndTime > curTime ? (uint)mEventBase.mEndTime - curTime : 0;
        if (restTime == 0)
        {
            mActivityTime.text = StringManagerParser.instance().GetStaticStringVal("ActivityTimeOver");
            return;
        }
        mActivityTime.text = ClientRTextSupport.GetCountDownRTextEx3(restTime);
    }

    public override void OnRemove()
    {
        if (mActivityList != null)
        {
            mActivityList.Clear();
            mActivityList = null;
        }
        mActivityTime = null;
        mDescText = null;
        mEventBase = null;
    }

    /// <summary>Rebuilds the rows for the given activity; anything but a limited recharge clears the page.</summary>
    public void ShowActivityItem(IEventBase iEventBase)
    {
        mEventBase = iEventBase as CChargeEachLimitEx;
        if (mDescText != null)
        {
            mDescText.text = mEventBase != null && mEventBase.mDesc != null ? mEventBase.mDesc : string.Empty;
        }
        if (mActivityList == null)
        {
            return;
        }
        mActivityList.Clear();
        if (mEventBase == null || mEventBase.mContent == null)
        {
            return;
        }
        for (int i = 0; i < mEventBase.mContent.Count; i++)
        {
            PayAwardItem actItem = mActivityList.AddElmToList<PayAwardItem>();
            if (actItem != null)
            {
                actItem.SetIEventBaseEx(mEventBase.mContent[i], mEventBase.GetActivityType(), mEventBase.mChargeSum);
            }
        }
    }

    private void OnChargeClick()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
        GameUIManager.instance.CloseWindowToRollback("top_up_panel");
    }
}
