/*
 * Lets the player pick one reward out of a selectable gift item in the bag, then sends the use
 * request with that choice. The caller shows the panel with a CGiftSelectItem holding the bag slot
 * and count. FlushList reads that item's sheet into the static selectGiftList, and each
 * GiftSelectableItem row draws its entry from that array by its index. Selecting a row writes the
 * static m_nSelectedIndex. OnOKClicked turns that index into an item code for a confirmation
 * dialog, and OnConfirmOK sends the request. OnClose resets both statics, since they belong to the
 * class and not to a panel instance.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;

public class CGiftSelectPanel : GameUIPanelBase
{
    UIButton m_btnClose;
    UIButton m_btnOk;
    UIListView m_itemList;
    /// <summary>
    /// Shared with the GiftSelectableItem rows. Each entry is an item code, optionally followed by
    /// ":" and a count.
    /// </summary>
    public static string[] selectGiftList = null;

    CGiftSelectItem m_GiftSelectInfo = null;

    /// <summary>
    /// Written by GiftSelectableItem.SetSelect when a row becomes selected, and read by
    /// GetSelectParam.
    /// </summary>
    public static int m_nSelectedIndex = 0;

    /// <summary>
    /// Passed as the show parameter. It holds the bag slot of the gift item and the count sent with
    /// the use request.
    /// </summary>
    public class CGiftSelectItem
    {
        public int m_nSlot = 0;
        public int m_nCount = 0;
    }

    void Awake()
    {

        GameObject objctWind = ObjectCommon.GetChild(this.gameObject, "Anchor/Window", false);
        if (objctWind == null)
        {
            return;
        }

        m_btnOk = ObjectCommon.GetChildUIButton(objctWind, "b_lingqu");
        if (m_btnOk != null)
        {
            EventDelegate.Set(m_btnOk.onClick, OnOKClicked);
        }

        m_btnClose = ObjectCommon.GetChildUIButton(objctWind, "b2");
        if (m_btnClose != null)
        {
            EventDelegate.Set(m_btnClose.onClick, OnCloseClicked);
        }

        m_itemList = ObjectCommon.GetChildUIListView(objctWind, "ListView");


    }

    /// <summary>
    /// Returns the code part of the selected entry, so "A:3" gives "A". An unset list, an index out
    /// of range or a null entry gives an empty string.
    /// </summary>
    string GetSelectParam()
    {
        if (selectGiftList == null)
        {
            return string.Empty;
        }
        if (m_nSelectedIndex < 0 || m_nSelectedIndex >= selectGiftList.Length)
        {
            return string.Empty;
        }
        if (selectGiftList[m_nSelectedIndex] == null)
        {
            return string.Empty;
        }
        string[] itemInfo = selectGiftList[m_nSelectedIndex].Split(':');
        if (itemInfo != null && itemInfo.Length > 0)
        {
            return itemInfo[0];
        }
        return string.Empty;
    }

    /// <summary>
    /// 确定选择礼包
    /// </summary>
    void OnOKClicked()
    {
        if (m_GiftSelectInfo == null)
        {
            Close();
            return;
        }
        string selectParam = GetSelectParam();
        // An entry whose code has no item sheet closes the panel instead of asking for
        // confirmation.
        ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(selectParam);
        if (item == null)
        {
            Close();
            return;
        }

        Singleton<AffrimManager>.GetInstance().WarningWords = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmSelectGift"), item.m_Name);
        // The request is sent only through this callback, once the confirmation panel is affirmed.
        // The item's name fills the confirmation text.
        Singleton<AffrimManager>.GetInstance().OnAffirmed = new Common.VoidDelegate(OnConfirmOK);
        GameUIManager.instance.ShowWindow("affirm_panel");
    }

    /// <summary>
    /// 确认发包
    /// </summary>
    void OnConfirmOK()
    {
        if (m_GiftSelectInfo == null)
        {
            Close();
            return;
        }

        string selectParam = GetSelectParam();
        // The slot and count come from the show data. The chosen code is read again from the
        // current selection at confirm time.
        T3MsgHandle.MsgItem.SendUseItemEx(m_GiftSelectInfo.m_nSlot,
            m_GiftSelectInfo.m_nCount, selectParam);

        Close();
    }

    void Close()
    {
        GameUIManager.instance.CloseWindow("gift_select_panel");
    }

    void OnCloseClicked()
    {
        Close();
    }

    public override void OnShow(System.Object showParam = null)
    {
        // A null parameter, or one of any other type, resets the panel state instead of building
        // the list.
        m_GiftSelectInfo = showParam as CGiftSelectItem;
        if (m_GiftSelectInfo == null)
        {
            OnClose();
            return;
        }

        FlushList();
    }

    public override void OnRemove()
    {
    }

    public override void OnClose()
    {
        m_GiftSelectInfo = null;
        // These are statics, so they are reset here rather than going away with the panel
        // instance.
        selectGiftList = null;
        m_nSelectedIndex = 0;
        if (m_itemList != null)
        {
            m_itemList.Clear();
        }
    }


    /// <summary>
    /// 刷新道具列表
    /// </summary>
    void FlushList()
    {
        if (m_itemList == null)
        {
            return;
        }
        if (m_GiftSelectInfo == null)
        {
            return;
        }
        // The slot is looked up in the bag inventory. An empty slot or a missing sheet leaves the
        // list empty.
        GameItemSlot curItem = Singleton<PlayerInvManager>.GetInstance().GetItem(
            INVENTORY.TInventory.enBag, m_GiftSelectInfo.m_nSlot);
        if (curItem == null)
        {
            return;
        }
        ItemSheet item = curItem.GetSheet();
        if (item == null)
        {
            return;
        }
        selectGiftList = item.GetSelectableGift();
        if (selectGiftList == null)
        {
            return;
        }
        int nTotal = selectGiftList.Length;
        // The rows are created only after selectGiftList is set, because each row's OnInitItem
        // reads that array.
        m_itemList.AddItem<GiftSelectableItem>(nTotal, false);

        // Selecting the first row makes index 0 the default choice, through SetSelect.
        m_itemList.SetSelectByIndex(0);
    }
}


/// <summary>
/// 礼包里面选择道具的条目
/// </summary>
class GiftSelectableItem : UIListItem
{
    private GameObject m_obj;
    private UIGameItemEx2 m_uiItem;
    private UISprite m_select;

    void Awake()
    {
        // The item widget is added at runtime if the prefab lacks one. Clicking it shows the item
        // tooltip and selects this row.
        m_obj = ObjectCommon.GetChild(this.gameObject, "it", false);
        if (m_obj != null)
        {
            m_uiItem = m_obj.GetComponent<UIGameItemEx2>();
            if (m_uiItem == null)
            {
                m_uiItem = m_obj.AddComponent<UIGameItemEx2>();
            }
            m_uiItem.SetOnClicked(OnItemClick);
        }

        m_select = ObjectCommon.GetChildUISprite(this.gameObject, "select");
        if (m_select != null)
        {
            m_select.gameObject.SetActive(false);
        }
    }

    private void OnItemClick(UIGameItemEx2 uiItem)
    {
        if (uiItem == null)
        {
            return;
        }
        ItemSheet item = uiItem.GetSheet();
        if (item == null)
        {
            return;
        }

        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);

        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }

    }

    public override void OnInitItem()
    {
        if (m_uiItem == null)
        {
            return;
        }


        string[] giftList = CGiftSelectPanel.selectGiftList;
        if (giftList == null)
        {
            return;
        }

        if (mIndex > -1 && mIndex < giftList.Length)
        {
            string itemCode = string.Empty;
            int count = 1;

            // Parses "code:count". For example, "A:3" shows item A with count 3, while "A" or
            // "A:x" shows count 1.
            string[] itemInfo = giftList[mIndex].Split(':');
            if (itemInfo != null && itemInfo.Length > 0)
            {
                itemCode = itemInfo[0];
            }
            if (itemInfo != null && itemInfo.Length > 1)
            {
                if (!int.TryParse(itemInfo[1], out count))
                {
                    count = 1;
                }
            }

            ItemSheet item = Singleton<SheetManager>.GetInstance().GetItemSheet(itemCode);
            if (item == null)
            {
                // An unknown code blanks the widget and returns before the selection highlight is
                // updated.
                m_uiItem.Clear();
                return;
            }
            m_uiItem.SetSheet(item, count, true);
        }


        // The highlight is recomputed on every init so that it matches the list's selected index.
        if (mIndex == mSelectIndex)
        {
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    public override void SetSelect(bool state)
    {
        if (m_select != null)
        {
            m_select.gameObject.SetActive(state);
        }

        // Only selecting a row writes the shared index. Deselecting leaves it unchanged, so it
        // still holds the last selected row.
        if (state == true)
        {
            CGiftSelectPanel.m_nSelectedIndex = mIndex;
        }
    }

    public override void Clear()
    {
        if (m_uiItem != null)
        {
            m_uiItem.Clear();
        }
    }
}
