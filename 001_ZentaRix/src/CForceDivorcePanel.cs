/*
 * Shows the cost of a forced divorce and, after a second confirmation, sends the request. Awake
 * caches the fee label and the cost item slot under "Anchor/Window" and wires the buttons. OnShow
 * calls Init, which reads MarryManager's mForceDivorceList and sorts each entry by sheet type:
 * money goes to the label, and any other item goes to the slot along with the player's bag count.
 * The confirm button only opens a timed confirmation dialog; that dialog's callback is what sends
 * the request and closes the panel.
 */
using UnityEngine;
using T3Sheets;
using FenteDex;

public class CForceDivorcePanel : GameUIPanelBase
{
    ExUIRichLabel mCost;
    UIGameItemEx2 mCostItem;

    public CForceDivorcePanel()
    {

    }

    void Awake()
    {
        GameObject window = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (null == window)
        {
            return;
        }

        UIButton backBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Btn0");
        if (null != backBtn)
        {
            EventDelegate.Set(backBtn.onClick, OnClickClose);
        }

        mCost = ObjectCommon.GetChildRichLabel(window, "l6");
        // mCostItem stays null when "it0" is missing, and Init then skips non-money costs.
        GameObject itemCost = ObjectCommon.GetChild(window, "it0");

        if (null != itemCost)
        {
            mCostItem = itemCost.AddComponent<UIGameItemEx2>();
        }

        UIButton cancelBtn = ObjectCommon.GetChildUIButton(window, "btn2");
        if (null != cancelBtn)
        {
            EventDelegate.Set(cancelBtn.onClick, OnClickCancle);
        }

        UIButton sureBtn = ObjectCommon.GetChildUIButton(window, "btn1");
        if (null != sureBtn)
        {
            EventDelegate.Set(sureBtn.onClick, OnClickSure);
        }
    }

    public override void OnShow(object showParam = null)
    {
        Init();
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        mCost = null;
        mCostItem = null;
    }

    void Init()
    {
        if (MarryManager.GetInstance().mForceDivorceList == null)
        {
            return;
        }

        for (int i = 0; i < MarryManager.GetInstance().mForceDivorceList.Count; i++)
        {
            if (MarryManager.GetInstance().mForceDivorceList[i] == null)
            {
                continue;
            }

            ItemSheet item = SheetManager.GetInstance().GetItemSheet(MarryManager.GetInstance().mForceDivorceList[i].mSheetName);

            if (item != null && item.m_ItemType == Common.TItemType.UnboundMoney && null != mCost)
            {
                mCost.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + MarryManager.GetInstance().mForceDivorceList[i].mCount.ToString();

                long value = MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);

                // Same colour rule as the other divorce panel: a fee of 1000 with a BOUND_MONEY
                // value of 1200 shows the main colour, and with 900 it shows red.
                if (MarryManager.GetInstance().mForceDivorceList[i].mCount <= value)
                {
                    mCost.color = PkgSetting.MainText;
                }
                else
                {
                    mCost.color = Color.red;
                }
            }

            if (item != null && item.m_ItemType != Common.TItemType.UnboundMoney && null != mCostItem)
            {
                // Only items in the bag (TItemAssemble.enBag) are counted; that count is handed to
                // the slot together with the sheet.
                int count = PlayerInvManager.GetInstance().GetItemCount(item, TItemAssemble.enBag, false);

                mCostItem.SetSheet(item, count, 1, true);
            }
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("force_divorce_panel");
    }

    void OnClickCancle()
    {
        GameUIManager.instance.CloseWindowToRollback("force_divorce_panel");
    }

    void OnClickSure()
    {
        // The partner's name from GetOtherPaterName is inserted into the "forcedivorceApply"
        // string template.
        string desc = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("forcedivorceApply"), MarryManager.GetInstance().GetOtherPaterName());

        AffrimManager.GetInstance().ShowAffrimWindowTime(desc, OnSureDivorce);
    }

    void OnSureDivorce()
    {
        // Runs only when the dialog is confirmed; if the dialog is dismissed, this panel stays
        // open.
        T3MsgHandle.MsgMarry.SendForceDivorceRequest();

        GameUIManager.instance.CloseWindowToRollback("force_divorce_panel");
    }
}
