using UnityEngine;
using FenteDex;

/// <summary>
/// First recharge page (充值有礼) of the pay award window: its button leads to the charge page,
/// as on the other recharge pages.
/// </summary>
public class ChargeFirstPanel : TempPanelBase
{
    private void Awake()
    {
        UIButton goCharge = ObjectCommon.GetChildUIButton(this.gameObject, "lv1/b1");
        if (goCharge != null)
        {
            EventDelegate.Set(goCharge.onClick, OnChargeClick);
        }
    }

    private void OnChargeClick()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
        GameUIManager.instance.CloseWindowToRollback("top_up_panel");
    }
}
