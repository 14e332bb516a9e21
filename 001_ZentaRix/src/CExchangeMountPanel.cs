/*
 * Lets the player pick a quantity for one exchange-shop item and send the exchange request. OnShow
 * takes a CExchangeContent, and PlushInfo shows its first goods entry, resets the count to 1 and
 * asks CClientEventFactory for the allowed maximum. The text input and the plus and minus buttons
 * adjust m_CurNum against that maximum. The confirm button sends m_CurNum with the content's good
 * id and the factory's shop id, then closes the window.
 */
using Common;
using FenteDex;
using T3Sheets;
using UnityEngine;

/// <summary>
/// 普通兑换界面.
/// </summary>
public class CExchangeMountPanel : GameUIPanelBase
{
    /// <summary>
    /// 物品.
    /// </summary>
    private GameObject m_Item;

    /// <summary>
    /// 物品控件.
    /// </summary>
    private UIGameItemEx2 m_UIItem;

    /// <summary>
    /// 输入框.
    /// </summary>
    private UIInput m_NumInput;

    /// <summary>
    /// 兑换内容.
    /// </summary>
    private CExchangeContent mContent;

    /// <summary>
    /// 输入的数量.
    /// </summary>
    private int m_CurNum = 1;

    /// <summary>
    /// 数量限制.
    /// </summary>
    private int m_MaxNum = 99;

    /// <summary>
    /// 最大数量.
    /// </summary>
    private int m_CanExChangeMaxNum = 1;
    
    private void Awake()
    {
        UIButton button = null;
        GameObject win = ObjectCommon.GetChild(gameObject, "Anchor/Window",false);
        if(win != null)
        {
            m_Item = ObjectCommon.GetChild(win , "lv2/it1", false);
            if(m_Item != null)
            {
                m_UIItem = m_Item.GetComponent<UIGameItemEx2>();
                if(m_UIItem == null)
                    m_UIItem = m_Item.AddComponent<UIGameItemEx2>();
            }

            m_NumInput = ObjectCommon.GetChildUIInput(win,"lv2/Input/ss1");
            if (m_NumInput != null)
            {
                m_NumInput.keyboardType = UIInput.KeyboardType.Number;
                EventDelegate.Set(m_NumInput.onChange, OnChangeNumInput);
            }

            button = ObjectCommon.GetChildUIButton(win, "lv1/b1");
            if(button != null)
            {
                EventDelegate.Set(button.onClick, this.OnButtonOkClicked);
            }

            button = ObjectCommon.GetChildUIButton(win, "lv1/b2");
            if(button != null)
            {
                EventDelegate.Set(button.onClick, this.OnButtonQuitClicked);
            }

            button = ObjectCommon.GetChildUIButton(win, "lv2/b+");
            if(button != null)
            {
                EventDelegate.Set(button.onClick, this.OnButtonAddClicked);
            }

            button = ObjectCommon.GetChildUIButton(win, "lv2/b-");
            if(button != null)
            {
                EventDelegate.Set(button.onClick, this.OnButtonReduceClicked);
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        if(showParam != null)
        {
            mContent = showParam as CExchangeContent;
        }
        else
        {
            GameUIManager.instance.CloseWindowToRollback("exchange_mount_panel");
        }

        // When no content is held the window is closed through rollback, and PlushInfo then
        // returns without touching the widgets.
        if(mContent == null)
            GameUIManager.instance.CloseWindowToRollback("exchange_mount_panel");

        PlushInfo();

    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        m_Item = null;
        if(m_UIItem != null)
            m_UIItem.Clear();
        m_NumInput = null;
    }

    public void PlushInfo()
    {
        if (mContent == null)
        {
            return;
        }
        // Only the first goods entry is displayed, and the method stops here if it or the item
        // widget is missing.
        if (mContent.m_ExchangeGoodsList == null || mContent.m_ExchangeGoodsList.Count <= 0 || mContent.m_ExchangeGoodsList[0] == null || m_UIItem == null)
        {
            return;
        }
        ItemSheet sheetInfo = FenteDex.Singleton<SheetManager>.GetInstance().GetItemSheet(mContent.m_ExchangeGoodsList[0].m_SheetName);
        if (sheetInfo != null && m_UIItem != null)
        {
            m_UIItem.SetSheet(sheetInfo, mContent.m_ExchangeGoodsList[0].count, true);
        }

        if(m_NumInput != null)
        {
            m_NumInput.value = "1";
        }
        m_CurNum = 1;

        // The factory writes the allowed count into m_CanExChangeMaxNum by reference.
        bool isCan = FenteDex.Singleton<CClientEventFactory>.GetInstance().IsCanExchang(mContent, ref m_CanExChangeMaxNum);
        if (!isCan)
        {
            return;
        }
        
        // The cap of 99 applies only when the factory reports that the exchange is possible.
        if (m_CanExChangeMaxNum > m_MaxNum)
        {
            m_CanExChangeMaxNum = m_MaxNum;
        }
    }

    /// <summary>
    /// 改兑换框的值.
    /// </summary>
    private void OnChangeNumInput()
    {
        if (m_NumInput == null)
        {
            return;
        }
        int num = 0;
        bool isParse = int.TryParse(UIInput.current.value, out num);
        // Non-numeric input and zero empty the field and leave m_CurNum unchanged.
        if (!isParse || num == 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        // Values below the maximum are taken as typed, and anything else is clamped. With a
        // maximum of 5, typing 8 sets both the field and the count to 5.
        if (num < m_CanExChangeMaxNum)
        {
            m_NumInput.value = UIInput.current.value;
            m_CurNum = num;
        }
        else
        {
            m_NumInput.value = m_CanExChangeMaxNum.ToString();
            m_CurNum = m_CanExChangeMaxNum;
        }
    }

    /// <summary>
    /// 确认.
    /// </summary>
    private void OnButtonOkClicked()
    {
        // Without content or a shop in the factory, nothing is sent and the window stays open.
        if (mContent == null || FenteDex.Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop == null)
        {
            return;
        }
        //兑换物品ID m_GoodId 兑换类型 数量　兑换神秘商店Sheet表ID
        T3MsgHandle.MsgActivity.SendExchangeShopRequest(mContent.m_GoodId, FenteDex.Singleton<CClientEventFactory>.GetInstance().m_ExchangeShop.mShopID, m_CurNum);
        GameUIManager.instance.CloseWindowToRollback("exchange_mount_panel");
    }

    /// <summary>
    /// 取消
    /// </summary>
    private void OnButtonQuitClicked()
    {
        GameUIManager.instance.CloseWindowToRollback("exchange_mount_panel");
    }

    private void OnButtonAddClicked()
    {
        // At the maximum the count stays the same and a message is shown instead. The field is
        // rewritten either way.
        if (m_CurNum < m_CanExChangeMaxNum)
        {
            m_CurNum++;
        }
        else
        {
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("NOT_UP_MAXNUM");
        }

        if(m_NumInput != null)
        {
            m_NumInput.value = m_CurNum.ToString();
        }
    }

    private void OnButtonReduceClicked()
    {
        // This button never takes the count below 1.
        if (m_CurNum > 1)
        {
            m_CurNum--;
        }
        if(m_NumInput != null)
        {
            m_NumInput.value = m_CurNum.ToString();
        }
    }
}
