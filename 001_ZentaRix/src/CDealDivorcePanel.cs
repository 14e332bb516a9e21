/// <summary>
/// 离婚---对方发起的离婚申请面板
/// </summary>
using UnityEngine;
using FenteDex;
using T3Sheets;

/// <summary>
/// Dialog where the player answers a divorce request from their partner; it shows the fee and sends
/// an acknowledgement when accepted.
/// </summary>
public class CDealDivorcePanel : GameUIPanelBase
{
    /// <summary>
    /// Rich label for the divorce fee. It is looked up under "Anchor/l6" from the panel root rather
    /// than from the window, and stays null if that path is missing, in which case Init writes
    /// nothing.
    /// </summary>
    ExUIRichLabel mCost;

    public CDealDivorcePanel()
    {

    }

    void Awake()
    {
        // If "Anchor/Window" is absent, the method returns before any handler is wired or mCost is
        // looked up, so the panel shows but none of its buttons respond.
        GameObject winObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window");
        if (null == winObj)
        {
            return;
        }

        UIButton backBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Btn0");
        if (null != backBtn)
        {
            EventDelegate.Set(backBtn.onClick, OnClickClose);
        }

        mCost = ObjectCommon.GetChildRichLabel(this.gameObject, "Anchor/l6");

        UIButton cancelBtn = ObjectCommon.GetChildUIButton(winObj, "btn2");
        if (null != cancelBtn)
        {
            EventDelegate.Set(cancelBtn.onClick, OnClickCancle);
        }

        UIButton sureBtn = ObjectCommon.GetChildUIButton(winObj, "btn1");
        if (null != sureBtn)
        {
            EventDelegate.Set(sureBtn.onClick, OnClickSure);
        }
    }

    /// <summary>
    /// The fee is rebuilt each time the panel is shown, because MarryManager's list may have
    /// changed while it was hidden.
    /// </summary>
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
    }

    void Init()
    {
        if (MarryManager.GetInstance().mDealDivorceList == null)
        {
            return;
        }

        // Every non-null entry whose sheet is UnboundMoney writes to the same label, so with
        // several such entries the last one wins.
        for (int i = 0; i < MarryManager.GetInstance().mDealDivorceList.Count; i++)
        {
            if (MarryManager.GetInstance().mDealDivorceList[i] == null)
            {
                continue;
            }

            ItemSheet item = SheetManager.GetInstance().GetItemSheet(MarryManager.GetInstance().mDealDivorceList[i].mSheetName);

            if (item != null && item.m_ItemType == Common.TItemType.UnboundMoney && null != mCost)
            {
                mCost.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + MarryManager.GetInstance().mDealDivorceList[i].mCount.ToString();

                long value = MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);

                // With mCount 500 and a BOUND_MONEY value of 300 the text turns red; with a value
                // of 500 or more it uses the main text colour.
                if (MarryManager.GetInstance().mDealDivorceList[i].mCount <= value)
                {
                    mCost.color = PkgSetting.MainText;
                }
                else
                {
                    mCost.color = Color.red;
                }
            }
        }
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("deal_divorce_panel");
    }

    void OnClickCancle()
    {
        GameUIManager.instance.CloseWindowToRollback("deal_divorce_panel");
    }

    void OnClickSure()
    {
        // The acknowledgement is sent and the panel closes straight away, without waiting for any
        // reply.
        T3MsgHandle.MsgMarry.SendDivorceDealLeaderAckRequest();

        GameUIManager.instance.CloseWindowToRollback("deal_divorce_panel");
    }
}
