/*
 * Runs the team creation dialog. Each show clears the name field, and the create button sends a
 * creation request with the entered name and then closes the dialog. A currency button shows a
 * money tip for a fixed type index.
 */
using UnityEngine;
using ZentaRix;
using Common;
using DataTable;
using FenteDex;
using T3MsgHandle;

public class CUITeamCreatePanel : GameUIPanelBase
{
    private UILabel mGold = null;
    private UIInput mInput = null;

    void Awake()
    {
        GameObject gmObj = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == gmObj)
        {
            return;
        }

        ExUIButton CloseBtn = ObjectCommon.GetChildExUIButton(gmObj, "b1");
        if (null != CloseBtn)
        {
            CloseBtn.OnButtonClick = OnClickClose;
        }

        mGold = ObjectCommon.GetChildUILabel(gmObj, "lanzuan/l1");
        UIButton moneyTipBtn = ObjectCommon.GetChildUIButton(gmObj, "lanzuan");
        // Set binds the fixed argument 8, which OnClickMoneyTipBtn receives as its index and casts
        // to TConsumeType.
        if (moneyTipBtn != null)
            EventDelegate.Set(moneyTipBtn.onClick, OnClickMoneyTipBtn, 8);
        mInput = ObjectCommon.GetChildUIInput(gmObj, "Input0");
        UIButton CreateBtn = ObjectCommon.GetChildUIButton(gmObj, "Btn1");
        if (null != CreateBtn)
        {
            EventDelegate.Set(CreateBtn.onClick, OnClickCreate);
        }
    }

    public override void OnShow(object showParam = null)
    {
        if (null != mInput)
        {
            // The field is emptied on every show, so a name typed earlier never carries over.
            mInput.value = string.Empty;
        }
    }

    public override void OnRemove()
    {
        mGold = null;
        mInput = null;
    }

    public override void OnClose()
    {

    }

    void OnClickCreate()
    {
        if (null!= mInput)
        {
            // An empty name shows "CORPS_NO_NAME" and keeps the dialog open. A name made only of
            // spaces passes this check.
            if(string.IsNullOrEmpty(mInput.value))
            {
                Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CORPS_NO_NAME");
                return;
            }

            MsgTeam.SendCreateCorpsRequest(mInput.value);
            // The dialog closes as soon as the request is sent, without waiting for a reply.
            OnClickClose();
        }
    }

    void OnClickMoneyTipBtn(int index)
    {
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    void OnClickClose()
    {
        GameUIManager.instance.CloseWindowToRollback("teambattle_create_panel");
    }
}
