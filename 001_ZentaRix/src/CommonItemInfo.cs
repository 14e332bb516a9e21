using System;
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using T3Sheets;
using FenteDex;
using Common;

/// <summary>
/// Row of a list view that shows one of the player's own consignment slots. A row is either an
/// empty slot (add sprite and tip visible) or a listed consignment (mIsGrounding true), and both
/// click handlers branch on that difference.
/// </summary>
public class MyConsignItem : UIListItem
{
    private GameObject m_Item;
    /// <summary>
    /// Item display on the "it" child; Awake reuses an existing UIGameItemEx2 or adds one so the
    /// click callback can always be attached.
    /// </summary>
    private UIGameItemEx2 m_UIItem;

    private UILabel m_Price;
    private UILabel m_Tips;
    private ExUIRichLabel mRLabelExpiration;

    public UISprite m_Add;
    private UISprite m_State;
    public UISprite m_Icon;
    /// <summary>
    /// Status copied from the bound consignment; 0, 1 and 2 choose both the state sprite and what
    /// the buy button does.
    /// </summary>
    private int mStatus = 0;
    /// <summary>
    /// Consignment id sent with every trade request from this row; ClearData does not reset it.
    /// </summary>
    private ulong mConsginId = 0;

    /// <summary>
    /// Consignment bound to this row; null means an empty slot and makes Update skip the expiry
    /// label.
    /// </summary>
    private MyConsign myCosign = null;

    /// <summary>
    /// Set only after OnInitItem binds a non-null consignment and reset by ClearData; both click
    /// handlers use it to choose between opening the sell panel and acting on the consignment.
    /// </summary>
    private bool mIsGrounding = false;



    /// <summary>
    /// Looks up children by name; a missing child leaves its field null, and every later use checks
    /// for null. It ends with ClearData so a fresh row starts as an empty slot.
    /// </summary>
    private void Awake()
    {
        m_Item = ObjectCommon.GetChild(gameObject, "it");
        if (m_Item != null)
        {
            m_UIItem = m_Item.GetComponent<UIGameItemEx2>();
            if (m_UIItem == null)
            {
                m_UIItem = m_Item.AddComponent<UIGameItemEx2>();
            }

            if (m_UIItem != null)
            {
                m_UIItem.SetOnClicked(OnButtonItemClicked);
            }
        }

        m_Price = ObjectCommon.GetChildUILabel(gameObject, "price");

        UIButton btn = ObjectCommon.GetChildUIButton(gameObject, "b_buy_M");
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnButtonBuyClicked);
        }

        mRLabelExpiration = ObjectCommon.GetChildRichLabel(gameObject, "rl1");

        m_Add = ObjectCommon.GetChildUISprite(gameObject, "add");
        m_Icon = ObjectCommon.GetChildUISprite(gameObject, "icon");
        m_Tips = ObjectCommon.GetChildUILabel(gameObject, "tip");

        m_State = ObjectCommon.GetChildUISprite(gameObject, "state");
        if (m_State != null)
        {
            m_State.gameObject.SetActive(false);
        }

        ClearData();
    }

    private void OnDestroy()
    {
        m_Item = null;

        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }
        m_UIItem = null;

        m_Price = null;
        m_Tips = null;
        mRLabelExpiration = null;

        m_Add = null;
        m_Icon = null;
        m_State = null;
        mStatus = 0;
        mConsginId = 0;
        myCosign = null;
    }

    /// <summary>
    /// Restores the empty-slot look and unbinds the consignment. mStatus and mConsginId keep old
    /// values, but with mIsGrounding false both click handlers open the sell panel and never read
    /// them.
    /// </summary>
    private void ClearData()
    {
        myCosign = null;
        mIsGrounding = false;

        if (mRLabelExpiration != null)
        {
            mRLabelExpiration.text = string.Empty;
        }

        if (m_Add != null)
        {
            m_Add.gameObject.SetActive(true);
        }

        if (m_Tips != null)
        {
            m_Tips.gameObject.SetActive(true);
        }

        if (m_Icon != null)
        {
            m_Icon.gameObject.SetActive(false);
        }

        if (m_Price != null)
        {
            m_Price.text = string.Empty;
        }

        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }

        if (m_State != null)
        {
            m_State.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Binds row mIndex to ConsignManager.mMyConsignList. An empty or null list clears the row. A
    /// null entry at a valid index also clears it.
    /// </summary>
    public override void OnInitItem()
    {
        List<MyConsign> ConsignList = Singleton<ConsignManager>.GetInstance().mMyConsignList;
        if (ConsignList == null ||
            ConsignList.Count <= 0)
        {
            ClearData();
            return;
        }
        // Example: with 3 consignments and m_MyConsginNum of 5, rows 0 to 2 are filled, rows 3 and
        // 4 are cleared to empty slots, and rows 5 and up are left as they were.
        if (mIndex > -1 && mIndex < ConsignList.Count)
        {
            myCosign = ConsignList[mIndex];
            if (myCosign == null)
            {
                ClearData();
                return;
            }
            if (m_Tips != null)
            {
                m_Tips.gameObject.SetActive(false);
            }

            if (m_Add != null)
            {
                m_Add.gameObject.SetActive(false);
            }

            if (m_Icon != null)
            {
                m_Icon.gameObject.SetActive(true);
            }

            // Set before the sheet lookup. A row whose sheet is missing therefore still acts as a
            // listed consignment, but it shows no item or price.
            mIsGrounding = true;
            mConsginId = myCosign._ConsignId;
            mStatus = myCosign._Status;
            if (m_State != null)
            {
                // Any status other than 0, 1 or 2 leaves the state sprite as it was.
                switch (mStatus)
                {
                    case 0:
                        {
                            m_State.gameObject.SetActive(false);
                        }
                        break;
                    case 1:
                        {
                            m_State.gameObject.SetActive(true);
                            m_State.spriteName = "maichu";
                        }
                        break;
                    case 2:
                        {
                            m_State.gameObject.SetActive(true);
                            m_State.spriteName = "guoqi";
                        }
                        break;
                }
            }


            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(myCosign._SheetId);
            if (itemSheet == null)
            {
                return;
            }
            if (m_UIItem != null)
            {
                // Quantity is narrowed to int for the item display.
                m_UIItem.SetSheet(itemSheet, (int)myCosign._Quantity);
            }

            if (m_Price != null)
            {
                m_Price.text = myCosign._Price.ToString();
            }
        }
        else if (mIndex >= ConsignList.Count && mIndex < Singleton<ConsignManager>.GetInstance().m_MyConsginNum)
        {
            ClearData();
        }
    }

    /// <summary>
    /// Runs every frame while a consignment is bound, so the remaining-time text stays current
    /// without a separate timer. Expired() chooses between the fixed expired string and
    /// GetRemainingTimeStr.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (myCosign == null)
        {
            return;
        }

        if (mRLabelExpiration != null)
        {
            if (myCosign.Expired())
            {
                mRLabelExpiration.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Consign_Expired");
            }
            else
            {
                mRLabelExpiration.text = myCosign.GetRemainingTimeStr();
            }
        }
    }

    /// <summary>
    /// On an empty slot this opens the sell panel. On a listed slot the action depends on the
    /// consignment's expiration and mStatus.
    /// </summary>
    private void OnButtonBuyClicked()
    {
        if (mIsGrounding == false)
        {
            GameUIManager.instance.ShowWindow("mallsell_panel");
        }
        else
        {
            if (myCosign == null)
            {
                return;
            }

            // A non-positive _Expiration sends the take-down request at once, with no confirmation
            // and whatever mStatus is.
            if (myCosign._Expiration <= 0)
            {
                T3MsgHandle.MsgTrade.SendConsignDownRequest(mConsginId);
                return;
            }

            // Statuses 0 and 2 both ask for confirmation. The callback and warning text are stored
            // on AffrimManager before affirm_panel opens. Other status values do nothing.
            switch (mStatus)
            {
                case 0:
                    {
                        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnRealConsignDown;
                        Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("warning_consign_down");
                        GameUIManager.instance.ShowWindow("affirm_panel");
                    }
                    break;
                case 1:
                    {
                        // Status 1 requests the reward and hides the state sprite right away,
                        // without waiting for a reply.
                        T3MsgHandle.MsgTrade.SendConsignGetRewardRequest(mConsginId);
                        if (m_State != null)
                        {
                            m_State.gameObject.SetActive(false);
                        }
                    }
                    break;
                case 2:
                    {
                        Singleton<AffrimManager>.GetInstance().OnAffirmed = OnRealConsignDown;
                        Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("warning_consign_down");
                        GameUIManager.instance.ShowWindow("affirm_panel");
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Confirmation callback for statuses 0 and 2. It sends the take-down request for the stored
    /// consignment id and hides the state sprite.
    /// </summary>
    private void OnRealConsignDown()
    {
        T3MsgHandle.MsgTrade.SendConsignDownRequest(mConsginId);
        if (m_State != null)
        {
            m_State.gameObject.SetActive(false);
        }
    }

    private void OnRealGetReward()
    {

    }

    /// <summary>
    /// Clicking the item icon opens the sell panel on an empty slot, like the button does. On a
    /// listed slot it asks the server for a tooltip by consignment id.
    /// </summary>
    private void OnButtonItemClicked(UIGameItemEx2 currentSelect)
    {
        if (mIsGrounding == false)
        {
            GameUIManager.instance.ShowWindow("mallsell_panel");
        }
        else
        {
            T3MsgHandle.MsgTrade.SendConsignToolTipRequest(mConsginId);
        }
    }
}

/// <summary>
/// Tab row for one trade category, taken from ConsignManager.GetPBTradeCfgList; clicking it
/// announces the category through a client event.
/// </summary>
public class SortTypeItem : UIListItem
{
    private UIButton m_Tab;
    private UILabel m_Label;
    /// <summary>
    /// Category config bound to this tab and passed as the event parameter on click.
    /// </summary>
    private PBTradeCfg m_PBTradeCfg;

    private void Awake()
    {
        m_Tab = gameObject.GetComponent<UIButton>();
        if (m_Tab != null)
        {
            EventDelegate.Set(m_Tab.onClick, OnClickTab);
        }
        m_Label = ObjectCommon.GetChildUILabel(gameObject, "Label");
    }

    /// <summary>
    /// Binding the selected row both draws the selected look and calls OnClickTab. Rebuilding the
    /// list therefore raises GETradeSortChanged again for the current tab.
    /// </summary>
    public override void OnInitItem()
    {
        List<PBTradeCfg> pblist = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgList();
        if (pblist == null ||
            pblist.Count <= 0)
        {
            ClearData();
            return;
        }

        if (mIndex > -1 && mIndex < pblist.Count)
        {
            m_PBTradeCfg = pblist[index];
            if (m_PBTradeCfg == null)
            {
                ClearData();
                return;
            }
            if (m_Label != null)
            {
                m_Label.text = m_PBTradeCfg.name;
            }
            if (mIndex == mSelectIndex)
            {
                SetSelect(true);
                OnClickTab();
            }
            else
            {
                SetSelect(false);
            }
        }
    }

    /// <summary>
    /// All four button states get the same sprite, so the selected or unselected look holds through
    /// hover and press.
    /// </summary>
    public override void SetSelect(bool state)
    {
        if (state == true)
        {
            if (m_Tab != null)
            {
                m_Tab.normalSprite = "yeqian 1";
                m_Tab.hoverSprite = "yeqian 1";
                m_Tab.pressedSprite = "yeqian 1";
                m_Tab.disabledSprite = "yeqian 1";
            }
        }
        else
        {
            if (m_Tab != null)
            {
                m_Tab.normalSprite = "yeqian-1";
                m_Tab.hoverSprite = "yeqian-1";
                m_Tab.pressedSprite = "yeqian-1";
                m_Tab.disabledSprite = "yeqian-1";
            }
        }
    }

    private void OnDestroy()
    {
        m_Tab = null;
        m_Label = null;
    }
    private void ClearData()
    {
        if (m_Label != null)
        {
            m_Label.text = string.Empty;
        }
    }

    /// <summary>
    /// AddEvent may return null; in that case the event gets no config attached.
    /// </summary>
    private void OnClickTab()
    {
        //设置本身选中状态
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }

        //发送事件
        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETradeSortChanged);
        if (e != null)
        {
            e.AddParameter(m_PBTradeCfg);
        }
    }
}

/// <summary>
/// Entry in the filter list of the current trade category. Its data comes from the server hot-sale
/// list when sifttype is 0, and from the category config's own item list otherwise.
/// </summary>
public class SiftItem : UIListItem
{
    GameObject m_Item;
    UIGameItemEx2 m_UIItem;
    private UILabel m_ItemName;
    private UIButton m_ClickBtn;
    /// <summary>
    /// m_PBItemCfg is filled by the client-side branch and m_PBMsgHotItem by the server-side
    /// branch; a click sends whichever one matches the current sifttype.
    /// </summary>
    private PBItemCfg m_PBItemCfg;
    private PBMsgHotItem m_PBMsgHotItem;

    private void Awake()
    {
        m_Item = ObjectCommon.GetChild(gameObject, "it");
        if (m_Item != null)
        {
            m_UIItem = m_Item.GetComponent<UIGameItemEx2>();
            if (m_UIItem == null)
            {
                m_UIItem = m_Item.AddComponent<UIGameItemEx2>();
            }
            m_UIItem.SetOnClicked(OnClickItem);
        }
        m_ClickBtn = ObjectCommon.GetChildUIButton(gameObject, "b_buy_M");
        if (m_ClickBtn != null)
        {
            EventDelegate.Set(m_ClickBtn.onClick, OnClickItemnBtn);
        }
        m_ItemName = ObjectCommon.GetChildUILabel(gameObject, "l_name");
    }

    /// <summary>
    /// Reads the static CMallPanel.m_CurrPBTradeCfg, so that value must be set before the list
    /// refreshes; a null value clears the row.
    /// </summary>
    public override void OnInitItem()
    {
        PBTradeCfg pBTradeCfg = CMallPanel.m_CurrPBTradeCfg;
        if (pBTradeCfg == null)
        {
            ClearData();
            return;
        }
        if (pBTradeCfg.sifttype == 0)          //服务器端类型
        {
            List<PBMsgHotItem> pblist = Singleton<ConsignManager>.GetInstance().m_ConsignHotSaleList;
            if (pblist == null ||
                pblist.Count <= 0)
            {
                ClearData();
                return;
            }

            if (mIndex > -1 && mIndex < pblist.Count)
            {
                m_PBMsgHotItem = pblist[index];
                if (m_PBMsgHotItem == null)
                {
                    ClearData();
                    return;
                }

                // The same id is tried as an ItemSheet and then as a PetSheet. The as cast gives
                // null for the other type, so only the matching block fills the row. A sheet of
                // neither type leaves the icon and name unchanged.
                ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID((uint)m_PBMsgHotItem.sheet_id) as ItemSheet;
                if (itemsheet != null)
                {
                    if (m_UIItem != null)
                    {
                        m_UIItem.SetSheet(itemsheet, false);
                    }
                    if (m_ItemName != null)
                    {
                        m_ItemName.text = itemsheet.m_Name;
                    }
                    SetColor(itemsheet.ItemClass);
                }

                PetSheet petsheet = Singleton<SheetManager>.GetInstance().GetSheetByID((uint)m_PBMsgHotItem.sheet_id) as PetSheet;
                if (petsheet!= null)
                {
                    if (m_UIItem != null)
                    {
                        m_UIItem.SetPet(petsheet, false);
                    }
                    if (m_ItemName != null)
                    {
                        m_ItemName.text = petsheet.mShowName;
                    }
                    // The pet class is cast to TItemClass so the item font colors can be reused.
                    SetColor((TItemClass)petsheet.PetClass);
                }
            }
        }
        else                                                        //客户端类型
        {
            if (pBTradeCfg == null ||
                pBTradeCfg.item == null ||
                pBTradeCfg.item.Count <= 0)
            {
                ClearData();
                return;
            }

            if (mIndex > -1 && mIndex < pBTradeCfg.item.Count)
            {
                m_PBItemCfg = pBTradeCfg.item[index];
                if (m_PBItemCfg == null)
                {
                    ClearData();
                    return;
                }

                // In this branch the name comes from the config, not the sheet, so it shows even
                // when showsheetname matches no sheet.
                if (m_ItemName != null)
                {
                    m_ItemName.text = m_PBItemCfg.name;
                }
                ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByName(m_PBItemCfg.showsheetname) as ItemSheet;
                if (itemsheet != null)
                {
                    if (m_UIItem != null)
                    {
                        m_UIItem.SetSheet(itemsheet, false);
                    }
                    SetColor(itemsheet.ItemClass);
                }
                PetSheet petsheet = Singleton<SheetManager>.GetInstance().GetSheetByName(m_PBItemCfg.showsheetname) as PetSheet;
                if (petsheet != null)
                {
                    if (m_UIItem != null)
                    {
                        m_UIItem.SetPet(petsheet, false);
                    }
                    SetColor((TItemClass)petsheet.PetClass);
                }
            }
        }
    }

    /// <summary>
    /// Sets the name label's font color from ClientCommon for the given item class.
    /// </summary>
    private void SetColor(TItemClass mclass)
    {
        if (m_ItemName != null)
        {
            m_ItemName.color = ClientCommon.GetFontColor(mclass);
        }
    }

    public override void SetSelect(bool state)
    {

    }

    private void OnDestroy()
    {
        m_Item = null;
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }
        m_UIItem = null;
        m_ItemName = null;
        m_ClickBtn = null;
    }

    private void ClearData()
    {
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }
        if (m_ItemName != null)
        {
            m_ItemName.text = string.Empty;
        }
    }

    /// <summary>
    /// Clicking the icon does the same as the button.
    /// </summary>
    private void OnClickItem(UIGameItemEx2 currentSelect)
    {
        OnClickItemnBtn();
    }

    /// <summary>
    /// sifttype is checked again at click time. The GETradeSiftChanged parameter is a PBMsgHotItem
    /// for the server type and a PBItemCfg otherwise, so handlers of that event receive either
    /// type.
    /// </summary>
    private void OnClickItemnBtn()
    {
        PBTradeCfg pBTradeCfg = CMallPanel.m_CurrPBTradeCfg;
        if (pBTradeCfg == null)
        {
            return;
        }

        if (pBTradeCfg.sifttype == 0)           //服务器端类型
        {
            if (m_PBMsgHotItem == null)
            {
                return;
            }
            ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETradeSiftChanged);
            if (e != null)
            {
                e.AddParameter(m_PBMsgHotItem);
            }
        }
        else                                    //客户端类型
        {
            if (m_PBItemCfg == null)
            {
                return;
            }

            ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETradeSiftChanged);
            if (e != null)
            {
                e.AddParameter(m_PBItemCfg);
            }
        }
    }
}

/// <summary>
/// Row showing one sheet id, from either the search results or the search history, by its item or
/// pet name.
/// </summary>
public class SerachTradeItem : UIListItem
{
    private UIButton m_ItemBtn;
    private UILabel m_Label;
    /// <summary>
    /// Sheet id of this row, sent as the parameter of GETradeSearchItemChanged.
    /// </summary>
    private uint m_SearchId;

    private void Awake()
    {
        m_ItemBtn = ObjectCommon.GetChildUIButton(gameObject, "b_search");
        if (m_ItemBtn != null)
        {
            EventDelegate.Set(m_ItemBtn.onClick, OnClickItemBtn);
        }
        m_Label = ObjectCommon.GetChildUILabel(gameObject, "l_name");
    }

    /// <summary>
    /// IsShowSearchHistory picks which id list this row indexes. Every row of the list reads the
    /// same flag, so all rows show the same source.
    /// </summary>
    public override void OnInitItem()
    {
        List<uint> idlist = null;
        if (Singleton<ConsignManager>.GetInstance().IsShowSearchHistory == true)
        {
            idlist = Singleton<ConsignManager>.GetInstance().m_SearchHistoryIdList;
        }
        else
        {
            idlist = Singleton<ConsignManager>.GetInstance().m_SearchItemIdList;
        }

        if (idlist == null ||
            idlist.Count <= 0)
        {
            ClearData();
            return;
        }

        if (mIndex > -1 && mIndex < idlist.Count)
        {
            m_SearchId = idlist[index];
            ItemSheet itemsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(m_SearchId) as ItemSheet;
            if (itemsheet != null && m_Label != null)
            {
                m_Label.text = itemsheet.m_Name;
            }

            // The pet lookup runs after the item lookup, so when the id resolves to a pet sheet,
            // the pet's display name is what the label shows.
            PetSheet petsheet = Singleton<SheetManager>.GetInstance().GetSheetByID(m_SearchId) as PetSheet;
            if (petsheet != null && m_Label != null)
            {
                m_Label.text = petsheet.mShowName;
            }
        }
    }

    public override void SetSelect(bool state)
    {

    }

    private void OnDestroy()
    {
        m_ItemBtn = null;
        m_Label = null;
    }
    private void ClearData()
    {
        if (m_Label != null)
        {
            m_Label.text = string.Empty;
        }
    }

    /// <summary>
    /// Marks this row selected in the list view, then raises GETradeSearchItemChanged with the
    /// row's sheet id.
    /// </summary>
    private void OnClickItemBtn()
    {
        //设置本身选中状态
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }

        ClientEvent e = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETradeSearchItemChanged);
        if (e != null)
        {
            e.AddParameter(m_SearchId);
        }
    }
}
