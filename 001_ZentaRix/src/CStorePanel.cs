/*
 * Drives a tabbed shop window. OnShow turns its string arguments into a store type, a starting tab
 * and an NPC id, fills one tab widget per tab of the matching StoreType, and selecting a tab
 * stores its shop id and sends either a shop-info or a buy-back request. The replies come back as
 * client events. Their handlers rebuild the list view, load the price-grade and VIP tables, update
 * the currency labels, and set up the refresh countdown and refresh cost. The handlers share
 * m_RefreshStore, m_PriceGrade and m_MaxRefresh, so RefreshStoreInfo has to fill them in a fixed
 * order. Refresh clicks either send a refresh request at once, when the bag holds enough refresh
 * items, or go through a consume confirmation priced from the same tables.
 */
using UnityEngine;
using System.Collections.Generic;
using GameUILib;
using Games.Trade;
using T3Sheets;
using FenteDex;
using T3StringManager;
using System;
using Games.Skill;
using Games.LogicObj;
using Common;
using Games;
using static CameraRender;

internal class CStorePanel : GameUIPanelBase
{
    /// <summary>
    /// PlushStore and PlushBuyBack give this view only an entry count and an entry type (CStoreItem
    /// or CBuyBackItem); nothing else is passed from this class.
    /// </summary>
    public UIListView m_UIListView;

    public ExUIRichLabel m_YuanbaoValue;
    public ExUIRichLabel m_BoundYuanBao;
    public ExUIRichLabel m_MoneyValue;
    public UIButton m_YuanBaoBtn;
    public UIButton m_BoundYuanBaoBtn;
    public UIButton m_MoneyBtn;
    public UISprite m_MoneyIcon;
    public GameObject m_AvatarObj;
    /// <summary>
    /// Widget i shows tab i of m_StoreType.m_TabList, and its data field holds that tab's shop id.
    /// Widgets past the tab count stay hidden.
    /// </summary>
    public ExUITab[] m_ShopTabs;

    public UILabel m_Time0;
    public ExUIRichLabel m_Time;
    public UILabel m_RefreshTimesTitle;
    public ExUIRichLabel m_RefreshTimes;
    public ExUIRichLabel m_RefreshExpend;
    public GameObject m_RefreshItem;
    public UIGameItemEx2 m_RefreshUIItem;
    public UIButton m_RefreshBtn;
    public NewUIRichLabel m_IntergraDesLabel;
    /// <summary>
    /// Static, so its value is shared by every instance. PlushTab sets it, and RefreshStoreInfo
    /// reads it so SetIntegralUI can replace the refresh controls after each store update.
    /// </summary>
    public static bool m_IsIntegrationShop = false;

    UISlicedSprite m_AvatarSprite;
    public GameObject m_Warning;

    /// <summary>
    /// Tracks whether the six event handlers are registered, so SetEventListen never adds or
    /// removes them twice.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// The store is cached from SuperTradeManager in PlushStore, and the refresh-UI methods read it
    /// from here. UpdateRefreshTime reads the manager's copy directly instead.
    /// </summary>
    private RefreshStore m_RefreshStore;
    /// <summary>
    /// Holds the string arguments from OnShow: index 0 is the store type, index 1 the tab index and
    /// index 2 the NPC id. Later entries are optional.
    /// </summary>
    private List<string> mShowArgs;
    private StoreType m_StoreType;
    /// <summary>
    /// Stays -1 until a tab handler runs, and RefreshBalanceInfo's switch then falls to its default
    /// branch.
    /// </summary>
    private int m_ShopId = -1;
    /// <summary>
    /// The refresh cap for the player's VIP level, set in SetExpend. While it is 0,
    /// OnClickRefreshBtn reports the cap on every click, because any count is &gt;= 0.
    /// </summary>
    private uint m_MaxRefresh = 0;

    /// <summary>
    /// The price-grade row whose shop type equals the current shop id. Both the item-cost and
    /// money-cost paths index into its arrays.
    /// </summary>
    private DfnShopPriceGrade m_PriceGrade;
    private PriceGradeTableSheet m_PriceSheet;
    private VipLimitTableSheet m_VipLimitTable;
    private VItemTableSheet m_VItemTableSheet;

    /// <summary>
    /// Makes sure m_RefreshUIItem exists whenever m_RefreshItem does, adding the UIGameItemEx2
    /// component if it is missing, and starts it hidden. It also registers the avatar sprite and
    /// binds the two yuanbao buttons with their consume type as an int parameter. m_MoneyBtn is not
    /// bound here, because RefreshBalanceInfo binds it per shop.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();
        if (this.m_RefreshItem != null)
        {
            m_RefreshUIItem = this.m_RefreshItem.GetComponent<UIGameItemEx2>();
            if (m_RefreshUIItem == null)
            {
                m_RefreshUIItem = this.m_RefreshItem.AddComponent<UIGameItemEx2>();
            }
            // Stays hidden until PlushExpend finds that the bag holds enough refresh items.
            SetRefreshItemActive(false);
        }
        if (m_AvatarObj != null)
        {
            m_AvatarSprite = m_AvatarObj.GetComponent<UISlicedSprite>();
        }
        //旋转人物
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);
        // 注册按钮事件
        if (m_YuanBaoBtn != null)
            EventDelegate.Set(m_YuanBaoBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.UnBoundYuanBao);
        // OnClickMoneyTipBtn casts this int parameter back to TConsumeType, so the value must be a
        // valid TConsumeType member.
        if (m_BoundYuanBaoBtn != null)
        {
            EventDelegate.Set(m_BoundYuanBaoBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.BoundYuanBao);
        }
    }
    /// <summary>
    /// A null showParam keeps the previous mShowArgs, so reopening the panel without arguments
    /// reselects the last store. A parameter that is not a List&lt;string&gt; becomes null through
    /// 'as', and PlushTab then returns at once.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (showParam != null)
        {
            mShowArgs = showParam as List<string>;
        }
        if(m_IntergraDesLabel != null)
        {
            m_IntergraDesLabel.text = string.Empty;
        }
        // PlushTab may select a tab, which sends a shop request. The handlers for that reply are
        // registered at the end of this method.
        PlushTab();
        if (m_AvatarObj != null)
        {
            Singleton<AvatarManager>.GetInstance().InitAvatar(ERenderTargetType.EFullRenderTarget, true, false);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);
        }

        SetEventListen(true);
    }
    /// <summary>
    /// Empties the list view and unregisters the event handlers, so no store or money event updates
    /// the panel while it is closed.
    /// </summary>
    public override void OnClose()
    {
        if (m_UIListView != null)
        {
            m_UIListView.Clear();
        }

        SetEventListen(false);
    }
    /// <summary>
    /// Releases scene, table and store references and puts the ids and counters back to their
    /// starting values (-1 for the shop id, 0 for the refresh cap).
    /// </summary>
    public override void OnRemove()
    {
        m_UIListView = null;
        m_YuanbaoValue = null;
        m_BoundYuanBao = null;
        m_MoneyValue = null;
        m_MoneyIcon = null;
        m_YuanBaoBtn = null;
        m_BoundYuanBaoBtn = null;
        m_MoneyBtn = null;
        m_AvatarObj = null;
        if (m_ShopTabs != null)
            Array.Clear(m_ShopTabs, 0, m_ShopTabs.Length);
        m_Time0 = null;
        m_Time = null;
        m_RefreshTimesTitle = null;
        m_RefreshTimes = null;
        m_RefreshExpend = null;
        m_RefreshItem = null;
        m_RefreshUIItem = null;
        m_RefreshBtn = null;
        m_AvatarSprite = null;
        mEveListen = false;
        m_RefreshStore = null;
        if (mShowArgs != null)
            mShowArgs.Clear();
        m_StoreType = null;
        m_ShopId = -1;
        m_MaxRefresh = 0;
        m_PriceGrade = null;
        m_PriceSheet = null;
        m_VipLimitTable = null;
        m_VItemTableSheet = null;
        m_IntergraDesLabel = null;
        m_Warning = null;
    }
    /// <summary>
    /// Finds the store and tab that hold the current m_ShopId and returns their indices as two
    /// strings. For example, a shop at m_RefreshShopType[1].m_TabList[2] gives ["1","2"]. When no
    /// tab matches, data is left as the caller passed it.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        List<StoreType> shopContentList = Singleton<SuperTradeManager>.GetInstance().m_RefreshShopType;
        if (shopContentList == null)
        {
            return;
        }
        for (int i = 0; i < shopContentList.Count; i++)
        {
            if (shopContentList[i] == null || shopContentList[i].m_TabList == null || shopContentList[i].m_TabList.Count <= 0)
            {
                continue;
            }
            for (int j = 0; j < shopContentList[i].m_TabList.Count; j++)
            {
                if (shopContentList[i].m_TabList[j] == null)
                {
                    continue;
                }
                // The first matching tab wins, and the method returns straight away.
                if (shopContentList[i].m_TabList[j].m_ShopID == m_ShopId)
                {
                    List<string> paras = new List<string>();
                    paras.Add(i.ToString());
                    paras.Add(j.ToString());
                    data = paras;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Every Add has a matching Remove with the same method group, so the same handlers are
    /// unregistered. GEUserCreated and GEMoneyChanged both lead to RefreshMoneyInfo.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUserCreated, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEStoreInfo, RefreshStoreInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GECloseAvatar, OnCloseAvatar);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBuyBackInfo, RefreshBuyBackInfo);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUserCreated, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEStoreInfo, RefreshStoreInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, RefreshMoneyInfo);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GECloseAvatar, OnCloseAvatar);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBuyBackInfo, RefreshBuyBackInfo);
            mEveListen = false;
        }
    }

    /// <summary>
    /// Blanks the time, refresh-count and refresh-cost labels and hides the refresh button, title
    /// and item. It does not touch the goods list, the balances or the integration description.
    /// </summary>
    void Clear()
    {
        if (m_Time0 != null)
        {
            m_Time0.text = string.Empty;
        }
        if (m_Time != null)
        {
            m_Time.text = string.Empty;
        }
        SetRefreshBtnActive(false);
        SetRefreshTimeTitleActive(false);
        if (m_RefreshTimes != null)
        {
            m_RefreshTimes.text = string.Empty;
        }
        if (m_RefreshExpend != null)
        {
            m_RefreshExpend.text = string.Empty;
        }
        SetRefreshItemActive(false);
    }

    void PlushTab()
    {
        // Without arguments or tab widgets nothing is selected, and m_StoreType keeps whatever it
        // held before.
        if (mShowArgs == null || mShowArgs.Count <= 0 || m_ShopTabs == null)
        {
            return;
        }
        int storeTypeValue = 0;
        // int.TryParse writes 0 on failure, so an unreadable store type or tab index becomes 0.
        int.TryParse(mShowArgs[0], out storeTypeValue);
        int tabIndex = 0;
        if (mShowArgs.Count >= 2)
        {
            int.TryParse(mShowArgs[1], out tabIndex);
        }
        if (mShowArgs.Count >= 3)
        {
            // The NPC id is parsed straight into SuperTradeManager's field. A third argument that
            // cannot be parsed overwrites that field with 0.
            int.TryParse(mShowArgs[2], out Singleton<SuperTradeManager>.GetInstance().m_StoreNpcID);
        }
        List<StoreType> shopContentList = Singleton<SuperTradeManager>.GetInstance().m_RefreshShopType;
        if (shopContentList == null)
        {
            return;
        }
        for (int i = 0; i < shopContentList.Count; i++)
        {
            if (shopContentList[i] == null)
            {
                continue;
            }
            // Store types are matched by their m_Type value, and the first match is used.
            if (shopContentList[i].m_Type == storeTypeValue)
            {
                m_StoreType = shopContentList[i];
                break;
            }
        }
        if (m_StoreType == null || m_StoreType.m_TabList == null)
        {
            return;
        }

        // Every widget is hidden first, so widgets left over from a store with more tabs do not
        // stay visible.
        for (int i = 0; i < m_ShopTabs.Length; i++)
        {
            if (m_ShopTabs[i] == null)
            {
                continue;
            }
            m_ShopTabs[i].gameObject.SetActive(false);
        }
        // An index past either the tab list or the widget array falls back to tab 0. For example,
        // with 3 tabs and 5 widgets, index 4 becomes 0. A negative index matches no tab, so
        // nothing gets selected.
        if (tabIndex >= m_StoreType.m_TabList.Count || tabIndex >= m_ShopTabs.Length)
        {
            tabIndex = 0;
        }
        // The loop covers the shorter of the tab list and the widget array. A tab with no widget
        // or no label is skipped and stays hidden.
        for (int i = 0; i < m_StoreType.m_TabList.Count; i++)
        {
            if (i >= m_ShopTabs.Length)
            {
                break;
            }
            if (m_StoreType.m_TabList[i] == null || m_ShopTabs[i] == null || m_ShopTabs[i].label == null)
            {
                continue;
            }
            m_ShopTabs[i].gameObject.SetActive(true);
            m_ShopTabs[i].label.text = m_StoreType.m_TabList[i].m_Name;
            // OnClickTabHandler reads this shop id back from sender.data.
            m_ShopTabs[i].data = m_StoreType.m_TabList[i].m_ShopID;
            m_ShopTabs[i].OnClickHandler = OnClickTabHandler;
            // Only a tab that is already pressed has its handler called directly here. A tab that
            // is not pressed just gets pressed set, and this method sends no request for it.
            if (tabIndex == i)
            {
                if (m_ShopTabs[i].pressed)
                {
                    //重新激发商店标签选择 防止切页
                    OnClickTabHandler(m_ShopTabs[i]);
                }
                else
                {
                    m_ShopTabs[i].pressed = true;
                }
            }
        }
        //是否是特殊积分商店 （积分商店、赛事积分商店、亲密度商店）
        m_IsIntegrationShop = m_StoreType.m_Type == 7 || m_StoreType.m_Type == 8 || m_StoreType.m_Type == 9 || m_StoreType.m_Type == 10;
        // When set, SetIntegralUI runs here and again after every GEStoreInfo event, because
        // PlushRefreshInfo refills the time and refresh labels each time.
        if (m_IsIntegrationShop)
        {
            SetIntegralUI();
        }
    }

    /// <summary>
    /// Blanks the time and count labels, shows the JiFenStoreDes static string, and hides the
    /// refresh title, button and item. m_RefreshExpend is left as it was.
    /// </summary>
    void SetIntegralUI()
    {
        if(m_Time0 != null)
        {
            m_Time0.text = string.Empty;
        }
        if(m_Time != null)
        {
            m_Time.text = string.Empty;
        }
        if (m_RefreshTimes != null)
        {
            m_RefreshTimes.text = string.Empty;
        }
        if (m_IntergraDesLabel != null)
        {
            m_IntergraDesLabel.text = StringManagerParser.instance().GetStaticStringVal("JiFenStoreDes");
        }
        SetRefreshTimeTitleActive(false);
        SetRefreshBtnActive(false);
        SetRefreshItemActive(false);
    }

    /// <summary>
    /// These visibility helpers all skip a missing widget, so panels built without some controls
    /// still work.
    /// </summary>
    void SetRefreshTimeTitleActive(bool active)
    {
        if (m_RefreshTimesTitle == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_RefreshTimesTitle.gameObject, active);
    }

    void SetRefreshBtnActive(bool active)
    {
        if(m_RefreshBtn == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_RefreshBtn.gameObject, active);
    }

    void SetRefreshItemActive(bool active)
    {
        if (m_RefreshItem == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_RefreshItem.gameObject, active);
    }

    /// <summary>
    /// m_Warning is a GameObject itself, so it is toggled directly instead of through a component.
    /// </summary>
    void SetWarningActive(bool active)
    {
        if (m_Warning == null)
        {
            return;
        }
        NGUITools.SetActiveSelf(m_Warning, active);
    }

    /// <summary>
    /// RefreshStoreInfo must call this after PlushStore, which sets m_RefreshStore. It must also
    /// run before PlushRefreshInfo, which uses the m_PriceGrade and m_MaxRefresh set here. Any
    /// missing sheet or user entity returns early and keeps the earlier values.
    /// </summary>
    void SetExpend()
    {
        if (m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }

        //读取表的价格
        m_PriceSheet = Singleton<SheetManager>.GetInstance().GetPriceGradeTableSheet("price_grade.price_grade_table") as PriceGradeTableSheet;
        if (m_PriceSheet == null || m_PriceSheet.GetDfnPriceGrade() == null || m_PriceSheet.GetDfnPriceGrade().GetShopPriceGrade() == null)
        {
            return;
        }
        // The three sheets are looked up again on every store update and kept in fields for
        // SetExpendInfo.
        m_VipLimitTable = Singleton<SheetManager>.GetInstance().GetSheetByName("vip_limit.vip_limit_table") as VipLimitTableSheet;
        if (m_VipLimitTable == null || m_VipLimitTable.Table == null)
        {
            return;
        }    
        m_VItemTableSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(xyjClient.Setting.VitemTableSheet) as VItemTableSheet;
        if (m_VItemTableSheet == null)
        {
            return;
        }

        UserEntity userEntity = Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        int vipLv = userEntity.GetVipLevelValue();
        // A negative VIP level returns before m_MaxRefresh is written.
        if (vipLv < 0)
        {
            return;
        }
        // VIP levels past the table use its last row. With 16 rows and level 20, row 15 supplies
        // ShopRefreshTimes.
        if (vipLv >= m_VipLimitTable.Table.Length)
        {
            m_MaxRefresh = m_VipLimitTable.Table[m_VipLimitTable.Table.Length - 1].ShopRefreshTimes;
        }
        else
        {
            m_MaxRefresh = m_VipLimitTable.Table[vipLv].ShopRefreshTimes;
        }

        //根据表格读取相应数据
        for (int i = 0; i < m_PriceSheet.GetDfnPriceGrade().GetShopPriceGrade().Length; i++)
        {
            // Price-grade rows are matched on shop type against m_RefreshStore.m_ShopId, and the
            // first match is used.
            if (m_PriceSheet.GetDfnPriceGrade().GetShopPriceGrade()[i].GetShopType() == m_RefreshStore.m_ShopId)
            {
                m_PriceGrade = m_PriceSheet.GetDfnPriceGrade().GetShopPriceGrade()[i];
                break;
            }
        }
    }

    /// <summary>
    /// The list is cleared before the store is checked, so a missing store or goods list leaves an
    /// empty view. Otherwise it gets one CStoreItem per entry in m_RefreshStoreGoodList.
    /// </summary>
    public void PlushStore()
    {
        if (m_UIListView == null)
        {
            return;
        }
        m_UIListView.Clear();
        m_RefreshStore = Singleton<SuperTradeManager>.GetInstance().m_RefreshStore;
        if (m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }

        List<CShopGoods> goodList = m_RefreshStore.m_RefreshStoreGoodList;
        if (goodList == null)
        {
            return;
        }
        m_UIListView.AddItem<CStoreItem>(goodList.Count, false);
    }

    /// <summary>
    /// The two yuanbao labels are always refreshed, and the extra currency icon and button are
    /// shown again before the switch, which undoes a hide from an earlier default branch. Without a
    /// user entity the method stops there and leaves m_MoneyValue unchanged.
    /// </summary>
    public void RefreshBalanceInfo()
    {
        if (m_YuanbaoValue != null)
        {
            m_YuanbaoValue.text = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO).ToString();
        }
        if (m_BoundYuanBao != null)
        {
            m_BoundYuanBao.text = Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO).ToString();
        }
        if (m_MoneyIcon != null)
        {
            m_MoneyIcon.gameObject.SetActive(true);
        }
        if (m_MoneyBtn != null)
        {
            m_MoneyBtn.gameObject.SetActive(true);
        }
        UserEntity userEntity = Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return;
        }
        // The switch uses the selected tab's shop id, not the store type. Each case picks a
        // currency source, an icon sprite and the consume type the tip button shows.
        // EventDelegate.Set replaces the button's previous handler.
        switch (m_ShopId)
        {
            case 10://亲密度商店
                if (m_MoneyValue != null)
                {
                    // Values go through GetMoneyValueToMyriad as int, so larger money values are
                    // cast down before formatting.
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad((int)Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO));
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "jinyuanbao";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.BoundYuanBao);
                }
                break;
            case 11://比武token商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad((int)userEntity.mPvPHonor);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "rongyu";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.PVPHonor);
                }
                break;
            // These two shop ids share one case and show the same currency.
            case 12://定远将军商店
            case 22://征西将军商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad(userEntity.mExploit);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "gongxun";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.Exploit);
                }
                break;
            case 14://杀戮魔瞳商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad(userEntity.mRenown);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "shengwang";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.Renown);
                }
                break;
            case 18://通用商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad((int)Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_MONEY));
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "tongqian";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.UnBoundMoney);
                }
                break;

            case 20://千里宝商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad(userEntity.mTenDrewScore);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "jifen";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.TenDrawScore);
                }
                break;
            case 21://异兽夺饵商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad(userEntity.mPetPvPScore);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "jifen1";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.PetPvPJiFen);
                }
                break;
            case 23://赛事商店
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = ClientCommon.GetMoneyValueToMyriad(userEntity.mSpanBattleScore);
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.spriteName = "jifen3";
                }
                if (m_MoneyBtn != null)
                {
                    EventDelegate.Set(m_MoneyBtn.onClick, new EventDelegate.CallbackByParameter(OnClickMoneyTipBtn), (int)TConsumeType.SpanTeamScore);
                }
                break;
            // Shop ids with no case blank the value and hide the icon and button.
            default:
                if (m_MoneyValue != null)
                {
                    m_MoneyValue.text = string.Empty;
                }
                if (m_MoneyIcon != null)
                {
                    m_MoneyIcon.gameObject.SetActive(false);
                }
                if (m_MoneyBtn != null)
                {
                    m_MoneyBtn.gameObject.SetActive(false);
                }
                break;
        }
    }

    void PlushRefreshInfo()
    {
        // Without a refresh_moment array the refresh UI is cleared, even for refresh types that do
        // not read it.
        if (m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null || m_RefreshStore.m_ShopTmpl.refresh_moment == null)
        {
            Clear();
            return;
        }

        // This runs on every store-info event, so any running countdown is cancelled first.
        // Otherwise a second InvokeRepeating would stack and the countdown would drop by two per
        // second. A non-positive remaining time asks the server for fresh shop info, and that
        // reply comes back through RefreshStoreInfo.
        if (m_RefreshStore.m_ShopTmpl.refresh_type != 0)
        {
            if (m_RefreshStore.m_SysRefreshTime <= 0)
            {
                base.CancelInvoke("UpdateRefreshTime");
                T3MsgHandle.MsgTrade.SendShopInfoRequest(m_ShopId);
            }
            else
            {
                base.CancelInvoke("UpdateRefreshTime");
                // A delay of 0 shows the countdown at once, then once per second.
                base.InvokeRepeating("UpdateRefreshTime", 0f, 1f);
            }
        }
        // Type 0 shows no refresh time and no refresh controls.
        if (m_RefreshStore.m_ShopTmpl.refresh_type == 0)//固定商店
        {
            Clear();
        }
        else if (m_RefreshStore.m_ShopTmpl.refresh_type == (uint)EShopRefreshType.SRT_CDTIME)//倒计时类型商店
        {
            // The countdown text itself goes into m_Time, which UpdateRefreshTime fills. m_Time0
            // only holds the title.
            if(m_Time0 != null)
            {
                m_Time0.text = StringManagerParser.instance().GetStaticStringVal("RefreshTimeTitle");
            }
            PlushExpend();
            SetRefreshBtnActive(true);
        }
        else if (m_RefreshStore.m_ShopTmpl.refresh_type == (uint)EShopRefreshType.SRT_TIMEPOINT) //定时刷新类型商店
        {
            // The first moment is read as HHMM: time / 100 gives the hour and time % 100 the
            // minute. For example, 930 gives "9:30" and 905 gives "9:05".
            uint time = m_RefreshStore.m_ShopTmpl.refresh_moment[0];
            string refreshTime = string.Empty;
            // A whole hour prints its zero minute plus a literal 0, so 1800 becomes "18:00".
            // Minutes 1 to 9 get a leading 0.
            if (time % 100 == 0)
            {
                refreshTime = string.Format("{0}:{1}0", time / 100, time % 100);
            }
            else if (time % 100 > 0 && time % 100 < 10)
            {
                refreshTime = string.Format("{0}:0{1}", time / 100, time % 100);
            }
            else if (time % 100 >= 10)
            {
                refreshTime = string.Format("{0}:{1}", time / 100, time % 100);
            }
            if (m_Time0 != null)
            {
                m_Time0.text = string.Format(StringManagerParser.instance().GetStaticStringVal("ShopRefresh_Moment"), refreshTime);
            }
            PlushExpend();
            SetRefreshBtnActive(true);
        }
        else if (m_RefreshStore.m_ShopTmpl.refresh_type == (uint)EShopRefreshType.SRT_MOMENT)//当天刷新类型商店
        {
            // This type is cleared first, so it shows only the refresh moment, with no cost, count
            // or button.
            Clear();
            uint time = m_RefreshStore.m_ShopTmpl.refresh_moment[0];
            string refreshTime = string.Empty;
            if (time % 100 == 0)
            {
                refreshTime = string.Format("{0}:{1}0", time / 100, time % 100);
            }
            else if (time % 100 > 0 && time % 100 < 10)
            {
                refreshTime = string.Format("{0}:0{1}", time / 100, time % 100);
            }
            else if (time % 100 >= 10)
            {
                refreshTime = string.Format("{0}:{1}", time / 100, time % 100);
            }
            if (m_Time0 != null)
            {
                m_Time0.text = string.Format(StringManagerParser.instance().GetStaticStringVal("ShopRefresh_Moment"), refreshTime);
            }
        }
    }

    /// <summary>
    /// Shows "used/max" refreshes, then picks the cost display. A refresh_item of 0 or an unknown
    /// item sheet uses the money cost. An item sheet with too few items in the bag also falls back
    /// to the money cost. Enough items shows the item with the owned count.
    /// </summary>
    void PlushExpend()
    {
        if(m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }
        SetRefreshTimeTitleActive(true);
        if(m_RefreshTimes != null)
        {
            // The shown count is m_DyRefreshTime, while the money price in SetExpendInfo is
            // indexed by the separate m_MoneyRefreshTime counter.
            m_RefreshTimes.text = string.Format("{0}/{1}", m_RefreshStore.m_DyRefreshTime, m_MaxRefresh);
        }
        if(m_RefreshStore.m_ShopTmpl.refresh_item == 0)
        {
            SetRefreshItemActive(false);
            SetExpendInfo();
        }
        else  //物体的类型
        {
            ItemSheet clientSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(m_RefreshStore.m_ShopTmpl.refresh_item) as ItemSheet;
            if (clientSheet == null)
            {
                SetRefreshItemActive(false);
                SetExpendInfo();
            }
            else
            {
                // Without a price-item array the cost display is left unchanged.
                if (m_PriceGrade == null || m_PriceGrade.GetPriceItem() == null || m_PriceGrade.GetPriceItem().Length == 0)
                {
                    return;
                }
                int haveItemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(clientSheet, TItemAssemble.enBag, false);
                int needItemCount = 0;
                // A count past the array uses its last entry. With [1,2,4] and 5 refreshes used, 4
                // items are needed.
                if (m_RefreshStore.m_DyRefreshTime >= m_PriceGrade.GetPriceItem().Length)
                {
                    needItemCount = m_PriceGrade.GetPriceItem()[m_PriceGrade.GetPriceItem().Length - 1];
                }
                else
                {
                    needItemCount = m_PriceGrade.GetPriceItem()[m_RefreshStore.m_DyRefreshTime];
                }
                if(haveItemCount < needItemCount)
                {
                    SetRefreshItemActive(false);
                    SetExpendInfo();
                }
                else
                {
                    SetRefreshItemActive(true);
                    if(m_RefreshUIItem != null)
                    {
                        m_RefreshUIItem.SetSheet(clientSheet, haveItemCount, 1, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The price comes from GetPrice indexed by m_MoneyRefreshTime, clamped to the last entry. The
    /// icon depends on the main consume type of the VItem record for the shop's refresh_fun.
    /// </summary>
    void SetExpendInfo()
    {
        if(m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }

        if(m_PriceGrade == null || m_PriceGrade.GetPrice() == null)
        {
            return;
        }
        int price = 0;
        // For example, with prices [10,20,50] and 1 money refresh used, the price is 20. With 3 or
        // more used, it is 50.
        if (m_RefreshStore.m_MoneyRefreshTime >= m_PriceGrade.GetPrice().Length)
        {
            price = m_PriceGrade.GetPrice()[m_PriceGrade.GetPrice().Length - 1];
        }
        else
        {
            price = m_PriceGrade.GetPrice()[m_RefreshStore.m_MoneyRefreshTime];
        }

        if(m_VItemTableSheet == null)
        {
            return;
        }
        DfnVItemRecord vItemRecord = m_VItemTableSheet.GetVItemRecordBy(m_RefreshStore.m_ShopTmpl.refresh_fun);
        if(vItemRecord == null || vItemRecord.Vitem == null || vItemRecord.Vitem.MainConsume == null)
        {
            // A missing consume record clears the whole refresh UI, which also hides the refresh
            // button.
            Clear();
            return;
        }
        if(m_RefreshExpend != null)
        {
            // Each case puts an inline icon tag before the price. A consume type not listed here
            // leaves the label's previous text.
            switch (vItemRecord.Vitem.MainConsume.ConsumeType)
            {
                case (int)TConsumeType.UnBoundMoney:
                case (int)TConsumeType.BoundMoney:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.UnBoundYuanBao:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.BoundYuanBao:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.LingQi:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.ZhenQi:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:zhenqi[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.GuildContribution:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:banggong[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.PVPHonor:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:rongyu[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.Renown:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:shengwang[/I]" + price.ToString();
                    break;
                case (int)TConsumeType.Exploit:
                    m_RefreshExpend.text = "[I=1,34,34]#ui_icon_1:gongxun[/I]" + price.ToString();
                    break;
            }
        }
    }

    //更新刷新时间
    public void UpdateRefreshTime()
    {
        // Called only by name through InvokeRepeating, so renaming this method silently stops the
        // countdown. The value is displayed before it is decremented, so the first tick shows the
        // full remaining time. Non-countdown types still decrement the counter but show an empty
        // label.
        if (Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_ShopTmpl.refresh_type == (uint)EShopRefreshType.SRT_CDTIME)//商店倒计时的选项
        {
            if (m_Time != null)
            {
                m_Time.text = ClientRTextSupport.GetCountDownRTextEx(Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_SysRefreshTime);
            }
        }
        else
        {
            if (m_Time != null)
            {
                m_Time.text = string.Empty;
            }
        }

        Singleton<SuperTradeManager>.GetInstance().m_RefreshStore.m_SysRefreshTime--;
    }

    /// <summary>
    /// Clears the list, then adds one CBuyBackItem per entry in BuyBackManager's list. An empty or
    /// missing list leaves the view empty.
    /// </summary>
    public void PlushBuyBack()
    {
        if (m_UIListView == null)
        {
            return;
        }
        m_UIListView.Clear();

        List<ZentaRix.PBBuyBackItem> buyBackItemList = Singleton<BuyBackManager>.GetInstance().m_BuyBackItemList;
        if (buyBackItemList == null || buyBackItemList.Count <= 0)
        {
            return;
        }
        m_UIListView.AddItem<CBuyBackItem>(buyBackItemList.Count, false);
    }

    #region UI事件处理

    /// <summary>
    /// Stores the tab's shop id for all later requests and lookups. The warning is toggled only
    /// when client settings exist. One fixed id goes to the buy-back request, and every other id
    /// goes to a shop-info request. The replies arrive as GEBuyBackInfo or GEStoreInfo.
    /// </summary>
    void OnClickTabHandler(ExUIWidget sender)
    {
        if (sender == null)
        {
            return;
        }

        m_ShopId = sender.data;
        if (xyjClient.Setting != null)
        {
            if (m_ShopId == xyjClient.Setting.BackShopID) //战遗商店
            {
                SetWarningActive(true);
            }
            else
            {
                SetWarningActive(false);
            }
        }
        if (m_ShopId == 128)//回购商店处理
        {
            T3MsgHandle.MsgTrade.SendBuyBackInfoRequest();
        }
        else
        {
            T3MsgHandle.MsgTrade.SendShopInfoRequest(m_ShopId);
        }
    }

    /// <summary>
    /// Checks the cap first, then follows the same item-or-money choice as PlushExpend, so the
    /// click matches the cost on screen. Keep the two methods in step. With enough items in the
    /// bag, the refresh request goes out directly, with no confirmation.
    /// </summary>
    void OnClickRefreshBtn()
    {
        if(m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }
        if (m_RefreshStore.m_DyRefreshTime >= m_MaxRefresh)
        {
            Singleton<AffrimManager>.GetInstance().WarningWords = StringManagerParser.instance().GetStaticStringVal("ShopRefreshToplimit");
            GameUIManager.instance.ShowWindow("affirm_panel");
            return;
        }
        if (m_RefreshStore.m_ShopTmpl.refresh_item == 0)
        {
            SetOnClickRefresh();
        }
        else  //物体的类型
        {
            ItemSheet clientSheet = Singleton<SheetManager>.GetInstance().GetSheetByID(m_RefreshStore.m_ShopTmpl.refresh_item) as ItemSheet;
            ///1 若没有获取到表格 到Vitem表格取消息  若取到表格  读取道具消耗
            if (clientSheet == null)
            {
                SetOnClickRefresh();
            }
            else
            {
                if (m_PriceGrade == null || m_PriceGrade.GetPriceItem() == null || m_PriceGrade.GetPriceItem().Length == 0)
                {
                    return;
                }
                int haveItemCount = Singleton<PlayerInvManager>.GetInstance().GetItemCount(clientSheet, TItemAssemble.enBag, false);
                int needItemCount = 0;
                // A count past the array uses its last entry, as in PlushExpend.
                if (m_RefreshStore.m_DyRefreshTime >= m_PriceGrade.GetPriceItem().Length)
                {
                    needItemCount = m_PriceGrade.GetPriceItem()[m_PriceGrade.GetPriceItem().Length - 1];
                }
                else
                {
                    needItemCount = m_PriceGrade.GetPriceItem()[m_RefreshStore.m_DyRefreshTime];
                }
                if (haveItemCount < needItemCount)
                {
                    SetOnClickRefresh();
                }
                else
                {
                    T3MsgHandle.MsgTrade.SendShopRefreshRequest(m_ShopId);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same clamped price as SetExpendInfo. It hands that price and the shop's refresh_fun
    /// to WantConsume, with OnConfirmRefresh as the callback and HandleShopRefreshTips to format
    /// the tip text.
    /// </summary>
    void SetOnClickRefresh()
    {
        if (m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
        {
            return;
        }
        if (m_PriceGrade == null || m_PriceGrade.GetPrice() == null || m_PriceGrade.GetPrice().Length == 0)
        {
            return;
        }
        int price = 0;
        if (m_RefreshStore.m_MoneyRefreshTime >= m_PriceGrade.GetPrice().Length)
        {
            price = m_PriceGrade.GetPrice()[m_PriceGrade.GetPrice().Length - 1];
        }
        else
        {
            price = m_PriceGrade.GetPrice()[m_RefreshStore.m_MoneyRefreshTime];
        }
        //获取消费表格  弹出消费窗体 
        Singleton<VItemManager>.GetInstance().WantConsume((TConsumeFunction)m_RefreshStore.m_ShopTmpl.refresh_fun, price, OnConfirmRefresh, null, null, false, HandleShopRefreshTips);
    }

    /// <summary>
    /// Inserts the consume text into the {0} slot of the ShopRefreshTips static string.
    /// </summary>
    private string HandleShopRefreshTips(string content)
    {
        string shiyongContent = StringManagerParser.instance().GetStaticStringVal("ShopRefreshTips");
        string finalContent = string.Format(shiyongContent, content);
        return finalContent;
    }

    /// <summary>
    /// Reads m_ShopId when the confirmation arrives, so a tab switched before confirming refreshes
    /// the newly selected shop.
    /// </summary>
    void OnConfirmRefresh()
    {
        T3MsgHandle.MsgTrade.SendShopRefreshRequest(m_ShopId);
    }

    void OnClickAddActiveBtn()
    {
        GameUIManager.instance.ShowWindow("top_up_panel");
    }

    void OnClickAddBtn()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("store_panel");
    }

    /// <summary>
    /// The index is the TConsumeType value that was bound as an int to the button's click.
    /// </summary>
    void OnClickMoneyTipBtn(int index)
    {
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    #endregion

    #region 监听事件处理

    /// <summary>
    /// The order matters. PlushStore sets m_RefreshStore, SetExpend reads it to set m_PriceGrade
    /// and m_MaxRefresh, PlushRefreshInfo uses all three, and the integration override runs last so
    /// it wins over the refresh labels.
    /// </summary>
    void RefreshStoreInfo(ClientEvent eve)
    {
        PlushStore();
        SetExpend();
        RefreshBalanceInfo();
        PlushRefreshInfo();
        if (m_IsIntegrationShop)
        {
            SetIntegralUI();
        }
    }

    void RefreshMoneyInfo(ClientEvent eve)
    {
        RefreshBalanceInfo();
    }

    /// <summary>
    /// Shows the sprite again and rebuilds the avatar preview the same way OnShow does.
    /// </summary>
    void OnOpenAvatar(ClientEvent eve)
    {
        if (m_AvatarSprite != null)
        {
            m_AvatarSprite.gameObject.SetActive(true);
            Singleton<AvatarManager>.GetInstance().InitAvatar(ERenderTargetType.EFullRenderTarget, true, false);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);
        }
    }

    void OnCloseAvatar(ClientEvent eve)
    {
        if (m_AvatarSprite != null)
        {
            m_AvatarSprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Buy-back has no refresh controls, so they are cleared before the balances and the list are
    /// rebuilt.
    /// </summary>
    void RefreshBuyBackInfo(ClientEvent eve)
    {
        Clear();
        RefreshBalanceInfo();
        PlushBuyBack();
    }

    #endregion
}
