/*
 * Lets the player pick an unbound bag item and put it up for consignment at a typed price and
 * quantity, paying a fixed fee. OnShow resets the widgets and rebuilds the row list from the
 * unbound bag items, kept in the static m_ItemList that each MallSellItem row reads by its index.
 * A row click selects that row and raises GEMallSellChanged carrying the item location. The
 * panel's OnItemClick stores that location and redraws the icon, detail text, quantity and fee.
 * The sell button checks fee, price range and consign capacity before sending the request. After
 * GEAddMyConsign or an item removal, the selection is dropped and the list is rebuilt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using ZentaRix;
using G3TempMessage;
using Common;
using T3Sheets;
using T3StringManager;
using FenteDex;
using T3MsgHandle;
using INVENTORY;

/// <summary>
/// Panel state is the selected location (invLoc, mSlot) plus the quantity pair (mQuantity,
/// mMaxQuantity); the price text is kept only in m_SellPrice and parsed when Sell is clicked.
/// </summary>
class CMallSellPanel : GameUIPanelBase
{
    private const Int32 IllegelSlot = -1;//非法格子
    /// <summary>
    /// Shared with MallSellItem.OnInitItem, which maps row index i to m_ItemList[i]; it is replaced
    /// on every PlushMallSellList and is not cleared on close.
    /// </summary>
    public static List<TInvLocation> m_ItemList = null;

    /// <summary>
    /// Lowest price OnButtonSellClicked accepts (a typed 1 gives CONSIGN_PRICE_TOOMIN); Clear also
    /// writes it into m_Price.
    /// </summary>
    private const Int32 MinPrice = 2;
    private const Int32 MaxPrice = 999999999;	// 最大定价,同money界面最大值相吻合为999999999
	private const Int32 Fee = 3000; // 固定寄售费用

    public UIListView m_UIListView;
    public UIScrollView m_ScrollView;
    public GameObject m_CurrItem;
    /// <summary>
    /// Icon component on m_CurrItem, fetched or added in OnReflectionInit.
    /// </summary>
    private UIGameItemEx2 m_CurrUIItem;
    public ExUIRichLabel m_CurrDetial;
    /// <summary>
    /// Raw price text; OnInputPricerChanged only filters it, and the range check happens on Sell.
    /// </summary>
    public UIInput m_SellPrice;
    public UIInput m_NumInput;
    /// <summary>
    /// Shows the consignment fee, coloured by whether unbound money covers it (see SetPrice).
    /// </summary>
    public UILabel m_Price;

    /// <summary>
    /// Currently selected bag location; null means nothing chosen, which makes the list rebuild
    /// select row 0 and PlushSellItemInfo clear the panel.
    /// </summary>
    private TInvLocation invLoc;
    /// <summary>
    /// Slot sent with the consign request; copied from invLoc.Slot whenever a selection arrives.
    /// </summary>
    private Int32 mSlot;
    /// <summary>
    /// Quantity to consign; the buttons and OnInputNumChanged keep it at or below mMaxQuantity, and
    /// the minus button stops at 1.
    /// </summary>
    private Int32 mQuantity = 1;
    private Int32 mMaxQuantity = 1;//材料最大数量

    /// <summary>
    /// Records whether the three event handlers are registered so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen;

    /// <summary>
    /// Runs base.OnStart, hides the icon until something is selected, makes sure an icon component
    /// exists, and wires both inputs; EventDelegate.Set replaces the onChange list, so a repeated
    /// init does not stack handlers.
    /// </summary>
    public override void OnReflectionInit()
	{
        base.OnStart();
		if (m_CurrItem != null) 
		{
			m_CurrItem.gameObject.SetActive(false);
			m_CurrUIItem = m_CurrItem.GetComponent<UIGameItemEx2>();
			if (m_CurrUIItem == null) 
			{
				m_CurrUIItem = m_CurrItem.AddComponent<UIGameItemEx2>();
			}
		}
		if (m_CurrDetial != null) {
			m_CurrDetial.text = string.Empty;
		}
		if (m_SellPrice != null) {
			EventDelegate.Set(m_SellPrice.onChange, new EventDelegate.Callback(OnInputPricerChanged));
		}
		if (m_NumInput != null) {
			EventDelegate.Set(m_NumInput.onChange, new EventDelegate.Callback(OnInputNumChanged));
		}
    }

    /// <summary>
    /// Clear first so stale text is gone, then rebuild the list (which selects a row), then start
    /// listening.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        Clear();
        PlushMallSellList();
        SetEventListen(true);
    }

    /// <summary>
    /// invLoc is left as it is, so reopening the panel reselects the same bag location if it is
    /// still in the list.
    /// </summary>
    public override void OnClose()
    {
		Clear();
        SetEventListen(false);
    }

    /// <summary>
    /// Drops widget references when the panel is removed; the icon component is cleared before its
    /// reference goes.
    /// </summary>
    public override void OnRemove()
    {
        m_UIListView = null;
        m_ScrollView = null;
        m_CurrItem = null;
        m_CurrUIItem.Clear();
        m_CurrUIItem = null;
        m_CurrDetial = null;
        m_SellPrice = null;
        m_Price = null;
        m_NumInput = null;
    }

    public override void GetRollbackdata(ref object data)
    {
    }
	
	/// <summary>
	/// Maps GEMallSellChanged to OnItemClick, GEAddMyConsign to OnAddMyConsign and enGEItemRemove
	/// to OnEVEItemRemove; calling it twice with the same flag does nothing.
	/// </summary>
	private void SetEventListen(bool bListen)
	{
		if(bListen == mEveListen)
		{
			return;
		}
		if(bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMallSellChanged, OnItemClick);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAddMyConsign, OnAddMyConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, OnEVEItemRemove);
			mEveListen = true;
		}
		else
		{
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMallSellChanged, OnItemClick);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAddMyConsign, OnAddMyConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, OnEVEItemRemove);
			mEveListen = false;
		}
	}

    #region Event Methods

    // 包列表刷新.查找出未绑定的物品列表
    private void PlushMallSellList()
    {
        // Without a list view there is nothing to choose from, so the icon is hidden and the
        // method stops.
        if (m_UIListView == null)
        {
            if (m_CurrItem != null)
            {
                m_CurrItem.gameObject.SetActive(false);
            }
            return;
        }
        // Only unbound items in the bag are gathered, in the order GetSortedList returns them.
        PlayerInvManager.CItemFilterParam filter = Singleton<PlayerInvManager>.GetInstance().GetFormulaFilterParam(TItemSelectType.UnBindedItems);
        m_ItemList = Singleton<PlayerInvManager>.GetInstance().GetSortedList(filter, TItemAssemble.enBag, null);
        if (m_ItemList == null)
        {
            if (m_CurrItem != null)
            {
                m_CurrItem.gameObject.SetActive(false);
            }
            return;
        }

        // Rows are created empty; each one fills itself from m_ItemList in
        // MallSellItem.OnInitItem.
        m_UIListView.Clear();
        Int32 count = m_ItemList.Count;
        m_UIListView.AddItem<MallSellItem>(count, false);
        // With no prior selection the first row is selected; otherwise the row whose InvType and
        // Slot match invLoc is scrolled to and selected.
        if (invLoc == null)
        {
            m_UIListView.SetSelectByIndex(0);
        }
        else
        {
            // If the old location is no longer in the list the loop ends without a match and no
            // row is selected.
            for (Int32 i = 0; i < m_ItemList.Count; i++)
            {
                if (m_ItemList[i] == null)
                {
                    continue;
                }
                if (m_ItemList[i].InvType == invLoc.InvType
                && m_ItemList[i].Slot == invLoc.Slot)
                {
                    m_UIListView.MoveTo(i, true);
                    m_UIListView.SetSelectByIndex(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Redraws everything for invLoc: icon, quantity reset to 1, fee label, then the equipment or
    /// plain-item detail.
    /// </summary>
    private void PlushSellItemInfo()
    {
        if (invLoc == null)
        {
            Clear();
            return;
        }

        if (m_ScrollView != null)
        {
            m_ScrollView.ResetPosition();
        }
        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.gameObject.SetActive(true);
            m_CurrUIItem.SetInfo(invLoc, ERole.NB_ROLES, ESex.NoSex);
        }

        // Quantity and slot are reset before the item is looked up, so they change even if the
        // lookup below fails.
        mQuantity = 1;
        mSlot = invLoc.Slot;
        SetNumValue();
        SetPrice();
        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);

        if (item == null)
        {
            return;
        }
        // mMaxQuantity is only updated when the item exists; otherwise the value from the previous
        // selection stays.
        mMaxQuantity = item.GetQuantity();
        ItemSheet itemSheet = item.GetSheet();

        if (itemSheet == null)
        {
            return;
        }

        // Both equipment ranges of TItemType (the whole-equipment range and the newly added one)
        // count as equipment.
        if (((int)itemSheet.m_ItemType >= (int)Common.TItemType.BeginTotalEquip && (int)itemSheet.m_ItemType <= (int)Common.TItemType.EndTotalEquip)
            || (int)itemSheet.m_ItemType >= (int)Common.TItemType.NewAddBeginTotleEquip && (int)itemSheet.m_ItemType <= (int)Common.TItemType.NewAddEndTotleEquip
            || itemSheet.m_ItemType == Common.TItemType.Honor || itemSheet.m_ItemType == Common.TItemType.Relation)
        {
            SetEquipDetial();
        }
        else
        {
            SetItemDetial();
        }
    }

    /// <summary>
    /// Builds four lines: type name, required level, sheet description, and sell price; labels come
    /// from GetStaticStringVal keys.
    /// </summary>
    private void SetItemDetial()
    {
        if (m_CurrDetial == null || invLoc == null)
        {
            return;
        }

        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (item == null)
        {
            return;
        }

        ItemSheet itemSheet = item.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        StringBuilder detial = new StringBuilder();
        detial.Append(StringManagerParser.instance().GetStaticStringVal("ObjectType"));
        detial.Append(StringManagerParser.instance().GetStaticStringVal(itemSheet.m_ItemType.ToString()));
        detial.Append("\n");
        detial.Append(StringManagerParser.instance().GetStaticStringVal("EquipLevel"));
        detial.Append(itemSheet.userMinLevel.ToString());
        detial.Append("\n");
        detial.Append(itemSheet.itemDescription);
        detial.Append("\n");
		// The price is preceded by an inline icon tag understood by ExUIRichLabel and uses the
		// sheet's m_SellingPrice.
		detial.Append(StringManagerParser.instance().GetStaticStringVal("SellPrice") + ":[I=1,34,34]#ui_icon_1:tongqian[/I]" + itemSheet.m_SellingPrice);
        m_CurrDetial.text = detial.ToString();
    }

    /// <summary>
    /// Builds the equipment text: battle score, role requirement, slot type, level, star row, base
    /// properties, additional-property count and additional properties, in that order.
    /// </summary>
    private void SetEquipDetial()
    {
        if (m_CurrDetial == null || invLoc == null)
        {
            return;
        }

        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (item == null)
        {
            return;
        }

        ItemSheet itemSheet = item.GetSheet();
        if (itemSheet == null)
        {
            return;
        }

        StringBuilder detial = new StringBuilder();
        detial.Append(StringManagerParser.instance().GetStaticStringVal("EquipScore"));
        detial.Append(item.GetBattleScore().ToString());
        detial.Append("\n");
        detial.Append(StringManagerParser.instance().GetStaticStringVal("EquipSuit"));
        // Starts true so an item with no role requirement is shown without the red style.
        bool roleChecked = true;
        string tip = AppendRoleRequireToolTip(itemSheet, ref roleChecked);
        if (roleChecked)
        {
            detial.Append(tip);
        }
        else
        {
            // The role line is wrapped in the SLackRed style when the player's role is not in the
            // requirement list.
            detial.Append("[S=SLackRed]");
            detial.Append(tip);
            detial.Append("[/S]");
        }
        detial.Append("\n");
        detial.Append(StringManagerParser.instance().GetStaticStringVal("EquipSite"));
        detial.Append(StringManagerParser.instance().GetStaticStringVal(itemSheet.m_ItemType.ToString()));
        detial.Append("\n");
        detial.Append(StringManagerParser.instance().GetStaticStringVal("EquipLevel"));
        detial.Append(itemSheet.userMinLevel.ToString());
        detial.Append("\n");

        detial.Append(StringManagerParser.instance().GetStaticStringVal("StaticProp"));
        detial.Append("        ");
        // Always draws five star icons: GetProStar filled icons then the rest empty, e.g. 3 stars
        // gives three of the first icon and two of the second.
        for (int i = 0; i < item.GetProStar(); i++)
        {
            detial.Append("[I=1,24,24]#ui_icon_1:xing1[/I]");
        }
        for (int i = item.GetProStar(); i < 5; i++)
        {
            detial.Append("[I=1,24,24]#ui_icon_1:xing2[/I]");
        }
        detial.Append("\n");
        detial.Append(SetEquipBasePro(item.GetEquipMainProList(), itemSheet.ItemClass));
        detial.Append(StringManagerParser.instance().GetStaticStringVal("AddiProp"));
        detial.Append("        ");
        // Shows used versus maximum additional properties for the item class, e.g. 2 properties
        // with a maximum of 4 gives "(...2/4)".
        detial.Append("(" + StringManagerParser.instance().GetStaticStringVal("MaxItem") + item.GetEquipAddProList().Count + "/" + Singleton<AdditionalPropertySheetManager>.GetInstance().GetCountMaxByItemClass(itemSheet.ItemClass) + ")");
        detial.Append("\n");
        detial.Append(SetEquipAddPro(item.GetEquipAddProList(), itemSheet.ItemClass));
        m_CurrDetial.text = detial.ToString();
    }

    /// <summary>
    /// Formats base properties inside a quality style tag chosen by item class, merging the
    /// physical and magic attack bounds into range lines before listing the rest.
    /// </summary>
    private string SetEquipBasePro(List<PBProperty> list, TItemClass mClass)
    {
        StringBuilder detial = new StringBuilder();
        string propName = string.Empty;
        if (list == null)
        {
            return detial.ToString();
        }
        switch (mClass)
        {
           case Common.TItemClass.White:
                detial.Append("[S=SClassWhite]");
                break;
           case Common.TItemClass.Green:
                detial.Append("[S=SClassGreen]");
                break;
           case Common.TItemClass.Blue:
                detial.Append("[S=SClassBlue]");
                break;
           case Common.TItemClass.Purple:
                detial.Append("[S=SClassPurple]");
                break;
           case Common.TItemClass.Orange:
                detial.Append("[S=SClassOrange]");
                break;
           case Common.TItemClass.Red:
                detial.Append("[S=SClassRed]");
                break;
           default:
                break;
        }

        // Nulls are dropped into a working copy so the caller's list is never modified.
        List<PBProperty> tempItems = new List<PBProperty>();

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            tempItems.Add(list[i]);
        }

		PBProperty phyFloorproperty = null;
		PBProperty phyCeilproperty = null;
        PBProperty magFloorproperty = null;
		PBProperty magCeilproperty = null;

        // Scans backwards so RemoveAt never shifts an entry that has not been visited yet; if a
        // type appears more than once, every copy is removed and the earliest one is kept.
        for (int i = tempItems.Count - 1; i >= 0; i--)
        {
            if (tempItems[i] == null)
            {
                continue;
            }
            if ((CharPropertyType)tempItems[i].funcType == CharPropertyType.CPT_PAttackMax)
            {
				phyFloorproperty = tempItems[i];
                tempItems.RemoveAt(i);
            }
			else if ((CharPropertyType)tempItems[i].funcType == CharPropertyType.CPT_PAPhyAttack)
			{
				phyCeilproperty = tempItems[i];
				tempItems.RemoveAt(i);
			}
            else if ((CharPropertyType)tempItems[i].funcType == CharPropertyType.CPT_MAttackMax)
            {
				magFloorproperty = tempItems[i];
                tempItems.RemoveAt(i);
            }
			else if ((CharPropertyType)tempItems[i].funcType == CharPropertyType.CPT_PAMagAttack)
			{
				magCeilproperty = tempItems[i];
				tempItems.RemoveAt(i);
			}
        }

		// Counts complete bound pairs (0, 1 or 2); a lone half of a pair has already been removed
		// from tempItems, so it is not printed anywhere.
		int attackType = 0;
		if (phyFloorproperty != null && phyCeilproperty != null)
		{
			attackType++;
		}
		if (magFloorproperty != null && magCeilproperty != null)
		{
			attackType++;
		}

        // One pair prints a single range line. Constant modes print raw values, e.g. ceil 120 and
        // floor 150 give "+120 - 150". Percent modes divide by 100, so 250 prints as "2.5%". The
        // mode is read from the floor property only.
        if (attackType == 1)
		{
			if (phyFloorproperty != null && phyCeilproperty != null)
            {
				if (phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
                {
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0) + "+" + string.Format("{0} - {1}", phyCeilproperty.value, phyFloorproperty.value);
                }
				else if (phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
                {
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0) + "+" + string.Format("{0}% - {1}%", phyCeilproperty.value / 100f, phyFloorproperty.value / 100f);
                }
            }
            else if (magFloorproperty != null && magCeilproperty != null)
            {
				if (magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
                {
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0) + "+" + string.Format("{0} - {1}", magCeilproperty.value, magFloorproperty.value);
                }
				else if (magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
                {
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0) + "+" + string.Format("{0}% - {1}%", magCeilproperty.value / 100f, magFloorproperty.value / 100f);
                }
            }
            detial.Append(propName);
            detial.Append("\n");
        }
		else if (attackType == 2)
		{
			if (phyFloorproperty != null && phyCeilproperty != null)
			{
				if (phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
				{
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0) + "+" + string.Format("{0} - {1}", phyCeilproperty.value, phyFloorproperty.value);
				}
				else if (phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || phyFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
				{
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAPhyAttack, 0) + "+" + string.Format("{0}% - {1}%", phyCeilproperty.value / 100f, phyFloorproperty.value / 100f);
				}
				detial.Append(propName);
				detial.Append("\n");
			}
			if (magFloorproperty != null && magCeilproperty != null)
			{
				if (magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
				{
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0) + "+" + string.Format("{0} - {1}", magCeilproperty.value, magFloorproperty.value);
				}
				else if (magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || magFloorproperty.funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
				{
					propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(CharPropertyType.CPT_PAMagAttack, 0) + "+" + string.Format("{0}% - {1}%", magCeilproperty.value / 100f, magFloorproperty.value / 100f);
				}
				detial.Append(propName);
				detial.Append("\n");
			}
		}

        // Remaining properties print one per line; constant modes go through GetPropertyValueStr,
        // percent modes divide by 100, e.g. 1500 becomes "15%".
        CharPropertyType eType;
        int value = 0;
        for (int i = 0; i < tempItems.Count; i++)
        {
            if (tempItems[i] == null)
            {
                continue;
            }
            eType = (CharPropertyType)tempItems[i].funcType;
            value = tempItems[i].value;

			if (tempItems[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || tempItems[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
            {
                propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(eType, value);
            }
			else if (tempItems[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || tempItems[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
            {
                propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + string.Format("{0}%", value / 100f);
            }
            detial.Append(propName);
            detial.Append("\n");
        }
        detial.Append("[/S]");
        return detial.ToString();
    }

    /// <summary>
    /// Formats additional properties in the same quality style, marking each as fixed or unfixed by
    /// its position in the list.
    /// </summary>
    private string SetEquipAddPro(List<PBProperty> list, TItemClass mClass)
    {
        StringBuilder detial = new StringBuilder();
        string propName = string.Empty;
        if (list == null)
        {
            return detial.ToString();
        }
        switch (mClass)
        {
            case Common.TItemClass.White:
                detial.Append("[S=SClassWhite]");
                break;
            case Common.TItemClass.Green:
                detial.Append("[S=SClassGreen]");
                break;
            case Common.TItemClass.Blue:
                detial.Append("[S=SClassBlue]");
                break;
            case Common.TItemClass.Purple:
                detial.Append("[S=SClassPurple]");
                break;
            case Common.TItemClass.Orange:
                detial.Append("[S=SClassOrange]");
                break;
            case Common.TItemClass.Red:
                detial.Append("[S=SClassRed]");
                break;
            default:
                break;
        }

        CharPropertyType eType;
        int value = 0;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            eType = (CharPropertyType)list[i].funcType;
            value = list[i].value;

            // Positions below GetAddPrpLockCount(mClass) get FixedPropSign and later ones get
            // UnfixedPropSign; e.g. with a lock count of 2, indices 0 and 1 are fixed and index 2
            // onward are unfixed. Null entries still count toward the index.
            if (i >= Common.ItemCommonConf.GetAddPrpLockCount(mClass))
            {
				if (list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
                {
                    propName = StringManagerParser.instance().GetStaticStringVal("UnfixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(eType, value);
                }
				else if (list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
                {
                    propName = StringManagerParser.instance().GetStaticStringVal("UnfixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + string.Format("{0}%", value / 100f);
                }
            }
            else
            {
				if (list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CONSTANT || list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_CLIENT_PRE)
                {
                    propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + Singleton<PropertyManager>.GetInstance().GetPropertyValueStr(eType, value);
                }
				else if (list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_PERCENT || list[i].funcMode == (int)TPropertyMode.PROPERTY_ADD_RANK)
                {
                    propName = StringManagerParser.instance().GetStaticStringVal("FixedPropSign") + Singleton<PropertyManager>.GetInstance().GetPropertyName(eType, value) + "+" + string.Format("{0}%", value / 100f);
                }
            }
            detial.Append(propName);
            detial.Append("\n");
        }
        detial.Append("[/S]");
        return detial.ToString();
    }

    /// <summary>
    /// Returns the "GemNothing" text and leaves roleChecked untouched when the sheet is null or
    /// lists no roles.
    /// </summary>
    private string AppendRoleRequireToolTip(ItemSheet sheet, ref bool roleChecked)
    {
        StringBuilder info = new StringBuilder();
        info.Append(StringManagerParser.instance().GetStaticStringVal("GemNothing"));
		if (sheet == null)
		{
			return info.ToString();
		}
        List<ERole> roleList = sheet.GetRolReqList();

        if (roleList == null || roleList.Count == 0)
        {
            return info.ToString();
        }
        // Once a role list exists, roleChecked is true only if the current user entity exists and
        // its role is in that list.
        roleChecked = false;
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();

        if (user != null && roleList.Contains(user.mPlayerRole))
        {
            roleChecked = true;
        }
        // The placeholder text is discarded and replaced with the role names.
        info = info.Remove(0, info.Length);

        // Exactly six listed roles are shown with one "quanzhiye" string; any other count lists
        // each role's string, each followed by a space.
        if (roleList.Count == 6)
        {
            info.Append(StringManagerParser.instance().GetStaticStringVal("quanzhiye"));
        }
        else
        {
            for (int i = 0; i < roleList.Count; i++)
            {
                info.Append(StringManagerParser.instance().GetStaticStringVal(roleList[i].ToString()));
                info.Append(" ");
            }
        }
        return info.ToString();
    }

    #endregion

    #region Click Methods

    /// <summary>
    /// Resets the icon, detail text, quantity input and fee label, and sets mQuantity to 1; invLoc,
    /// mSlot, mMaxQuantity and the typed price are left unchanged.
    /// </summary>
    private void Clear()
    {
        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.Clear();
            // The icon object stays active but empty after clearing.
            m_CurrUIItem.gameObject.SetActive(true);
        }
        if (m_CurrDetial != null)
        {
            m_CurrDetial.text = string.Empty;
        }
        if (m_NumInput != null)
        {
            m_NumInput.value = "1";
        }
        if (m_Price != null)
        {
            m_Price.text = MinPrice.ToString();
        }
        ClearNumValue();
    }

    /// <summary>
    /// Pushes mQuantity into the quantity input without changing the value.
    /// </summary>
    private void SetNumValue()
    {
        if (m_NumInput != null)
        {
            m_NumInput.value = mQuantity.ToString();
        }
    }

    /// <summary>
    /// Resets the quantity to 1 and shows it.
    /// </summary>
    private void ClearNumValue()
    {
        mQuantity = 1;
        if (m_NumInput != null)
        {
            m_NumInput.value = mQuantity.ToString();
        }
    }

    /// <summary>
    /// Shows the fixed fee, coloured MainText when unbound money covers it and LackRed when it does
    /// not; it returns early, leaving the label as it was, if the item or sheet cannot be found.
    /// </summary>
    private void SetPrice()
    {
        if (m_Price == null || invLoc == null)
        {
            return;
        }
        GameItemSlot item = Singleton<PlayerInvManager>.GetInstance().GetItem(invLoc);
        if (item == null)
        {
            return;
        }
        ItemSheet itemSheet = item.GetSheet();
        if (itemSheet == null)
        {
            return;
        }
        Boolean canAfford = Singleton<MoneyManger>.GetInstance().CanAfford(T3MoneyType.UNBOUND_MONEY, Fee);
		m_Price.text = Fee.ToString();
        if (canAfford)
        {
            m_Price.color = PkgSetting.MainText;
        }
        else
        {
            m_Price.color = PkgSetting.LackRed;
        }
    }

    /// <summary>
    /// UIInput.current is the input that raised onChange. Text that does not parse as Int32
    /// (letters, or a value past Int32 range) or that equals 0 is wiped, so "abc" and "0" both
    /// clear the field while "50" is kept. Negative values pass here and are rejected on Sell by
    /// MinPrice.
    /// </summary>
    private void OnInputPricerChanged()
    {
        if (m_SellPrice == null || UIInput.current == null)
        {
            return;
        }

        Int32 itemCount = 0;
        bool convertS = false;
        try
        {
            convertS = Int32.TryParse(UIInput.current.value, out itemCount);
        }
        catch (Exception e)
        {
            DebugLog.LogError(UIInput.current.value + "convert to int32 faild! " + e.Message);
        }

        if (!convertS || itemCount == 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        m_SellPrice.value = UIInput.current.value;
    }

    /// <summary>
    /// Same parse rules as the price input, plus a clamp: with mMaxQuantity 5, typing 8 sets
    /// mQuantity to 5 and rewrites the input to "5".
    /// </summary>
    private void OnInputNumChanged()
    {
        if (m_NumInput == null || UIInput.current == null)
        {
            return;
        }
        int num = 0;
        bool convertS = false;
        try
        {
            convertS = Int32.TryParse(UIInput.current.value, out num);
        }
        catch (Exception e)
        {
            DebugLog.LogError(UIInput.current.value + "convert to int32 faild! " + e.Message);
        }
        if (!convertS || num == 0)
        {
            UIInput.current.value = string.Empty;
            return;
        }
        if (num > mMaxQuantity)
        {
            mQuantity = mMaxQuantity;
            m_NumInput.value = mQuantity.ToString();
            return;
        }
        mQuantity = num;
        m_NumInput.value = UIInput.current.value;
    }

    /// <summary>
    /// Decrement stops at 1.
    /// </summary>
    private void OnButtonPreClicked()
    {
        if (mQuantity == 1)
        {
            return;
        }

        mQuantity--;
        SetNumValue();
    }

    /// <summary>
    /// Increment stops at mMaxQuantity, the stack size read in PlushSellItemInfo.
    /// </summary>
    private void OnButtonNextClicked()
    {
        if (mQuantity >= mMaxQuantity)
        {
            return;
        }
        mQuantity++;
        SetNumValue();
    }

    /// <summary>
    /// Checks run in a fixed order, each showing its own message and stopping: slot, fee, empty
    /// price, parse, minimum, maximum, consign capacity. Only when all pass is the request sent.
    /// </summary>
    private void OnButtonSellClicked()
    {
        if (mSlot == -1)
        {
            return;
        }

        if (!Singleton<MoneyManger>.GetInstance().CanAfford(T3MoneyType.UNBOUND_MONEY, Fee))
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_FEE_NOTENOUGH");
            return;
        }

        if (m_SellPrice.value == string.Empty)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PRICE_INPUT");
            return;
        }

        Int32 price = 0;

        // Convert.ToInt32 throws on non-numeric or out-of-range text; that case shows
        // CONSIGN_PRICE_ILLEGAL and clears the field.
        try
        {
            price = Convert.ToInt32(m_SellPrice.value);
        }
        catch
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PRICE_ILLEGAL");
            m_SellPrice.value = string.Empty;
            return;
        }

        if (price < MinPrice)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PRICE_TOOMIN");
            return;
        }

        // A parsed 1000000000 fits in Int32 but exceeds MaxPrice, so it gets CONSIGN_PRICE_TOOMAX.
        if (price > MaxPrice)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PRICE_TOOMAX");
            return;
        }

        if (!Singleton<ConsignManager>.GetInstance().CanConsignMore()) 
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_NB_FULL");
            return;
        }
        // Panel state is not reset here; that happens when the GEAddMyConsign event arrives and
        // OnAddMyConsign runs.
        MsgTrade.SendConsignUpRequest((UInt32)mSlot, mQuantity, price);
    }

    private void OnClickCloseBtn()
    {
        // Closes this window through the manager's rollback path using its window name.
        GameUIManager.instance.CloseWindowToRollback("mallsell_panel");
    }
    #endregion

    #region Notify Methods

    /// <summary>
    /// Handler for GEMallSellChanged raised by MallSellItem; parameter 0 is the row's TInvLocation,
    /// which becomes the selection and triggers a full redraw.
    /// </summary>
    private void OnItemClick(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        TInvLocation temp = null;
        eve.GetParameter<TInvLocation>(ref temp, 0);
        if (temp == null)
        {
            return;
        }
        if (temp != null)
        {
            invLoc = temp;
            mSlot = invLoc.Slot;
            PlushSellItemInfo();
        }        
    }

    /// <summary>
    /// After a consignment is added, the selection is dropped so the rebuilt list selects its first
    /// row.
    /// </summary>
    private void OnAddMyConsign(ClientEvent eve)
    {
        invLoc = null;
        Clear();
        PlushMallSellList();
    }

    /// <summary>
    /// Same reset as OnAddMyConsign, because the selected bag location may no longer hold the item.
    /// </summary>
    private void OnEVEItemRemove(ClientEvent eve)
    {
        invLoc = null;
        Clear();
        PlushMallSellList();
    }
    #endregion
}

/// <summary>
/// One row of the sell list; it reads its location from CMallSellPanel.m_ItemList at mIndex and
/// reports clicks back to the panel through GEMallSellChanged.
/// </summary>
public class MallSellItem : UIListItem
{
    private GameObject m_Item;
    private UIGameItemEx2 m_UIItem;
    private UISprite m_Select;
    private TInvLocation invLoc;

    /// <summary>
    /// Looks up the child "it" for the icon, making sure it has an icon component with a click
    /// handler, and the child sprite "s_select" for the highlight.
    /// </summary>
    void Awake()
    {
        m_Item = ObjectCommon.GetChild(gameObject, "it", false);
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
        m_Select = ObjectCommon.GetChildUISprite(gameObject, "s_select");
    }

    /// <summary>
    /// An index outside the list leaves invLoc as it was; a null entry returns before the highlight
    /// is updated.
    /// </summary>
    public override void OnInitItem()
    {
        List<TInvLocation> itemList = CMallSellPanel.m_ItemList;
        if (itemList == null)
        {
            return;
        }

        if (mIndex > -1 && mIndex < itemList.Count)
        {
            invLoc = itemList[mIndex];
            if (invLoc == null)
            {
                return;
            }

            if (m_UIItem != null)
            {
                m_UIItem.SetInfo(invLoc, ERole.NB_ROLES, ESex.NoSex);
            }
        }
        // The selected row simulates its own click, so SetSelectByIndex during a list rebuild is
        // what makes the panel show item details.
        if (mSelectIndex == mIndex)
        {
            OnButtonItemClicked(m_UIItem);
            SetSelect(true);
        }
        else
        {
            SetSelect(false);
        }
    }

    /// <summary>
    /// The highlight sprite is shown when state is true and hidden when it is false.
    /// </summary>
    public override void SetSelect(Boolean state)
    {
        if (m_Select != null)
        {
            m_Select.gameObject.SetActive(state);
        }
    }

    /// <summary>
    /// Marks this row as selected in the list view, then queues GEMallSellChanged with invLoc as
    /// its only parameter, which the panel reads at index 0.
    /// </summary>
    private void OnButtonItemClicked(UIGameItemEx2 currentSelect)
    {
        if (listView != null)
        {
            listView.SetSelectByIndex(mIndex);
        }
        ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEMallSellChanged);
        if (clientEvent != null)
        {
            clientEvent.AddParameter(invLoc);
        }
    }

    /// <summary>
    /// Clears the icon and drops references when the row object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        m_Item = null;
        if (m_UIItem != null)
        {
            m_UIItem.Clear();
        }
        m_Select = null;
        invLoc = null;
    }
}
