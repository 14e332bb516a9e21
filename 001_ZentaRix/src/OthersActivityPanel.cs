using System.Collections.Generic;
using UnityEngine;
using Common;
using T3Sheets;

/// <summary>
/// Page for the other offers of the pay award window (其他优惠): the reward rows of a charge or
/// consume activity, or the single entry row of the client's time-limited shop.
/// </summary>
public class OthersActivityPanel : TempPanelBase
{
    private ExUIListViewTest mActivityList = null;

    private void Awake()
    {
        mActivityList = ObjectCommon.GetChildExUIListViewTest(this.gameObject, "lv1/sv/ExUIGrid/ExUIDragPanelContents/mission");
    }

    public override void OnRemove()
    {
        if (mActivityList != null)
        {
            mActivityList.Clear();
            mActivityList = null;
        }
    }

    /// <summary>One row per tier of the activity, each told the activity type and charge sum.</summary>
    public void ShowActivityItem(IEventBase iEventBase)
    {
        if (mActivityList == null)
        {
            return;
        }
        mActivityList.Clear();
        IChargeActEx chargeAct = iEventBase as IChargeActEx;
        if (chargeAct == null || chargeAct.mContent == null)
        {
            return;
        }
        for (int i = 0; i < chargeAct.mContent.Count; i++)
        {
            PayAwardItem actItem = mActivityList.AddElmToList<PayAwardItem>();
            if (actItem != null)
            {
                actItem.SetIEventBase(chargeAct.mContent[i], chargeAct.GetActivityType(), chargeAct.mChargeSum);
            }
        }
    }

    /// <summary>A single row whose button opens the time-limited shop; it has no reward items.</summary>
    public void ShowClientTimeLimitedShop()
    {
        if (mActivityList == null)
        {
            return;
        }
        mActivityList.Clear();
        PayAwardItem actItem = mActivityList.AddElmToList<PayAwardItem>();
        if (actItem != null)
        {
            actItem.SetItemSheet(new List<ItemSheet>(), TActivityTypeEx.enClientTimeLimitedShop);
        }
    }
}
