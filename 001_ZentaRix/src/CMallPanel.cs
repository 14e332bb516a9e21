/*
 * Runs a mall panel whose left tabs, indexed 0 to 5, either show a shop's goods list split into
 * sub tabs or, for tab 4, switch to a consignment trading view with buy and sell pages, a sort
 * list, a sift window, four filter popups, a name search and paging. OnShow stores a string list
 * of show arguments, and OpenSelectShopTab, OpenSelectItemTab and the parameterless
 * DefaultTabSelected read it to pick a tab, a sub tab, a page or an item to focus. Handlers
 * registered through SetEventListen between OnShow and OnClose refresh the views. Most trade
 * actions end in SendConsignSearchRequest, built from shared fields: the current trade cfg, the
 * site list, four filter indices, the page, the search list and the sort order.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using ZentaRix;
using FenteDex;
using T3Sheets;

//商场界面
class CMallPanel : GameUIPanelBase
{
    /// <summary>
    /// Trade sub-page shown in the consignment view; its values are also produced by casting the
    /// second show argument, so 0 means Buy and 1 means Sell.
    /// </summary>
    enum TabState
    {
        Buy,
        Sell,
    }
    /// <summary>
    /// Passed to PlayMusic while the panel is open; OnClose switches the music back to the client's
    /// current map id.
    /// </summary>
    const ushort mShopMapId = 8889;
    /// <summary>
    /// Static so other classes can read which shop is open; OnUpdateMoney picks the currency to
    /// show from it.
    /// </summary>
    public static TSHOPTYPE mShopType = TSHOPTYPE.Unknown;
    /// <summary>
    /// Key of the open shop; SuperTradeManager.GetShop takes it to build the sub tabs and the goods
    /// list.
    /// </summary>
    public static string mShopNmae = string.Empty;
    /// <summary>
    /// Selected goods sub tab; its int value doubles as the index into m_ShopItemTabs.
    /// </summary>
    private Common.GoodsSubTab mGoodsSubType = Common.GoodsSubTab.Tab1;
    /// <summary>
    /// Goods of the current shop and sub tab, refilled by BetterFillShopInfo; static so code
    /// outside this class can read it.
    /// </summary>
    public static List<CSuperGoods> m_SuperGoodList = null;
    /// <summary>
    /// Goods to scroll to and select after the next list fill; set through
    /// GetOpenShopStateBySheetName and cleared once it is found or the panel closes.
    /// </summary>
    private CSuperGoods m_CurrGoods = null;

    /// <summary>
    /// Show arguments. Index 0 is the shop tab. Index 1 is the goods sub tab on shop tabs and the
    /// Buy/Sell state on the trade tab. Index 2 is a sheet name or page, and index 3 is a sheet id.
    /// </summary>
    private List<string> mShowArgs;
    public MallTabType m_MallTabType = MallTabType.MTT_LimitShop;                               // 商城系统类型

    public GameObject m_MallWindow;                                                             // 商城界面
    public UIListView m_UIListView;                                                             // 物品展示
    public ExUIRichLabel m_MoneyValue;                                                          // 金钱数量
    public UIButton m_AddBtn;                                                                   // 钱数量后的充值按钮
    public GameObject m_AvatarObj;                                                              // 捏脸切屏
    public ExUITab[] m_ShopTabs;                                                                // 左标签集
    public ExUITab[] m_ShopItemTabs;                                                            // 上标签集
    
    private UISlicedSprite m_AvatarSprite;                                                      // 捏脸切屏图片
    #region 交易界面
    [SerializeField]
    public GameObject m_Consignment;                                                            // 交易界面

    public ExUITab m_BuyTab;                                                                    // 购买标签
    public ExUITab m_SellTab;                                                                   // 出售标签

    public GameObject m_BuyWindow;                                                              // 购买界面
    public UIListView m_BuyListView;                                                            // 购买显示列表
    public UIListView m_SortListView;                                                           // 分类排序列表
    public GameObject m_None;                                                                   // 提示

    public GameObject m_SiftWindow;                                                             // 筛选界面
    public UIListView m_SiftListView;                                                           // 筛选显示列表
    public UIButton m_SearchBtn;                                                                // 搜索按钮
    public UIButton m_PriceSortBtn;                                                             // 出售升降序
    public UISprite m_PriceSortImg;                                                             // 出售升降序

    public UIPopupList m_PopupRoleSift;                                                         // 职业筛选
    public UIPopupList m_PopupClassSift;                                                        // 种类筛选
    public UIPopupList m_PopupLevelSift;                                                        // 等级筛选
    public UIPopupList m_PopupUpSift;                                                           // 进阶筛选

    public UILabel m_PopupRoleSiftValue;                                                        // 职业筛选值
    public UILabel m_PopupClassSiftValue;                                                       // 种类筛选值
    public UILabel m_PopupLevelSiftValue;                                                       // 等级筛选值
    public UILabel m_PopupUpSiftValue;                                                          // 进阶筛选值


    public UIButton m_PrePageBtn;                                                               // 上一页按钮
    public UIButton m_NextPageBtn;                                                              // 下一页按钮
    public UILabel m_PageValue;                                                                 // 页数值
    public GameObject m_PageObj;                                                                // 页数对象

    public ExUIRichLabel m_BuyMoneyValue;                                                       // 购买金钱数量
    public UIButton m_BuyAddBtn;                                                                // 购买钱数量后的充值按钮

    public GameObject m_SellWindow;                                                             // 出售界面
    public UIListView m_SellListView;                                                           // 出售显示列表
    public UILabel m_SellNum;                                                                   // 出售数量

    public GameObject m_SearchWindow;                                                           // 搜索界面
    public UIButton m_SearchCloseBtn;                                                           // 搜索界面关闭按钮
    public UIButton m_SearchNameBtn;                                                            // 搜索按钮
    public UIInput m_SearchInput;                                                               // 搜索输入
    public UIListView m_SearchListView;                                                         // 搜索显示列表

    /// <summary>
    /// Site types of the chosen sift item, sent with every consign search; emptied by
    /// ClearPopuData.
    /// </summary>
    private List<int> m_CurrSiteList = new List<int>();
    /// <summary>
    /// Sheet ids for a name or hot-item search; the shown code puts at most one id in it and sends
    /// it with each search.
    /// </summary>
    private List<int> m_search_list = new List<int>();
    private TabState mTabState;
    /// <summary>
    /// Trade cfg that the buy tab should reselect in the sort list when opened; null means select
    /// the first row.
    /// </summary>
    private PBTradeCfg mOpenTradeCfg;
    /// <summary>
    /// Trade cfg of the last applied search; closing the sift window restores the sort list
    /// selection to it.
    /// </summary>
    private PBTradeCfg m_FrontTradeCfg;
    /// <summary>
    /// Trade cfg whose sifttype every consign search request sends; static so other classes can
    /// read it.
    /// </summary>
    public static PBTradeCfg m_CurrPBTradeCfg = null;
    /// <summary>
    /// Sift cfg behind the role popup, kept so the change handler can map the shown key back to an
    /// index.
    /// </summary>
    private PBSiftCfg m_RoleSiftCfg = null;

    private PBSiftCfg m_ClassSiftCfg = null;
    private PBSiftCfg m_LevelSiftCfg = null;
    private PBSiftCfg m_UpSiftCfg = null;

    /// <summary>
    /// Filter indices sent with each search; ClearPopuData sets all four to 0.
    /// </summary>
    private int m_RoleSiftIndex = 0;
    private int m_ClassSiftIndex = 0;
    private int m_LevelSiftIndex = 0;
    private int m_UpSiftIndex = 0;
    /// <summary>
    /// True for descending price order; toggled by the price sort button and reset to false by
    /// PlushPopulist.
    /// </summary>
    private bool m_bdesc = false;
    /// <summary>
    /// Set when the trade tab is opened with a sheet name; DefaultSecondTab then runs the name
    /// search, and OnTradeSearchItemChanged clears it.
    /// </summary>
    private bool m_ObtainByJiaoyi = false;

    /// <summary>
    /// Zero-based page; a search starts at mCurPage * ConsignRequestNb, so page 2 with 20 per page
    /// starts at 40.
    /// </summary>
    private uint mCurPage;

    /// <summary>
    /// With m_bShowSiftWindow, lets a programmatic sort-list selection skip one GETradeSortChanged
    /// event so the sift window does not pop up.
    /// </summary>
    bool m_bFirstShowSiftWindow = true;
    /// <summary>
    /// When false, OnTradeSortChanged skips one event and sets it back to true.
    /// </summary>
    bool m_bShowSiftWindow = true;
    #endregion
    /// <summary>
    /// Runs once when the panel is built. It hides the mall and consignment windows, both money
    /// widgets, the search window and the four filter popups. It wires the search, input and
    /// price-sort handlers, then fills each popup from ConsignManager's sift cfg of that type.
    /// </summary>
    public override void OnReflectionInit()
    {
        base.OnStart();

        if (m_AvatarObj != null)
            m_AvatarSprite = m_AvatarObj.GetComponent<UISlicedSprite>();

        if (m_Consignment != null)
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(false);

        // Registers the avatar sprite under "playerAvatar" so AvatarManager can render the player
        // preview into it.
        Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);

        // Tab 4 is the trade tab; it is hidden when ServiceManager.CloseFunction is set, and its
        // open check runs OnClickJiaoyiOpen.
        if (m_ShopTabs != null && m_ShopTabs.Length > 4 && m_ShopTabs[4] != null)
        {
            if (Singleton<ServiceManager>.GetInstance().CloseFunction)
            {
                m_ShopTabs[4].gameObject.SetActive(false);
            }            
            m_ShopTabs[4].OnGetFuncOpenHandler = OnClickJiaoyiOpen;
        }

        if (m_BuyMoneyValue != null)
            m_BuyMoneyValue.gameObject.SetActive(false);

        if (m_BuyAddBtn != null)
            m_BuyAddBtn.gameObject.SetActive(false);

        if (m_MoneyValue != null)
            m_MoneyValue.gameObject.SetActive(false);

        if (m_AddBtn != null)
            m_AddBtn.gameObject.SetActive(false);

        if (m_SearchWindow != null)
            m_SearchWindow.SetActive(false);

        if (m_SearchCloseBtn != null)
            EventDelegate.Set(m_SearchCloseBtn.onClick, OnClickSearchCloseBtn);

        if (m_SearchNameBtn != null)
            EventDelegate.Set(m_SearchNameBtn.onClick, OnClickSearchNameBtn);

        if(m_SearchInput != null)
            EventDelegate.Set(m_SearchInput.onChange, OnChangeSearchInput);

        if (m_PopupRoleSift != null)
            m_PopupRoleSift.gameObject.SetActive(false);

        if (m_PopupClassSift != null)
            m_PopupClassSift.gameObject.SetActive(false);

        if (m_PopupLevelSift != null)
            m_PopupLevelSift.gameObject.SetActive(false);

        if (m_PopupUpSift != null)
            m_PopupUpSift.gameObject.SetActive(false);

        if (m_PriceSortBtn != null)
            EventDelegate.Set(m_PriceSortBtn.onClick, OnClickPriceSortBtn);

        if (m_PopupRoleSiftValue != null)
            m_PopupRoleSiftValue.text = string.Empty;

        if (m_PopupClassSiftValue != null)
            m_PopupClassSiftValue.text = string.Empty;

        if (m_PopupLevelSiftValue != null)
            m_PopupLevelSiftValue.text = string.Empty;

        if (m_PopupUpSiftValue != null)
            m_PopupUpSiftValue.text = string.Empty;

        if (m_PriceSortImg != null)
            m_PriceSortImg.transform.localScale = Vector3.one;

        // Starts true so the first sort-list selection event opens the sift window as usual.
        m_bShowSiftWindow = true;

        PBSiftCfg tempSiftCfg = null;

        tempSiftCfg = Singleton<ConsignManager>.GetInstance().GetPBSiftCfg((int)PBSiftType.BST_Role);
        if (tempSiftCfg != null)
        {
            SetRoleData(tempSiftCfg);
        }

        tempSiftCfg = Singleton<ConsignManager>.GetInstance().GetPBSiftCfg((int)PBSiftType.BST_Class);
        if (tempSiftCfg != null)
        {
            SetClassData(tempSiftCfg);
        }

        tempSiftCfg = Singleton<ConsignManager>.GetInstance().GetPBSiftCfg((int)PBSiftType.BST_Level);
        if (tempSiftCfg != null)
        {
            SetLevelData(tempSiftCfg);
        }

        tempSiftCfg = Singleton<ConsignManager>.GetInstance().GetPBSiftCfg((int)PBSiftType.BST_Up);
        if (tempSiftCfg != null)
        {
            SetUpData(tempSiftCfg);
        }
    }
    /// <summary>
    /// Rebuilds the role popup's entries from the cfg's keys and makes the first entry the value;
    /// null entries are skipped, and if item 0 is null no default is set.
    /// </summary>
    private void SetRoleData(PBSiftCfg siftCfg)
    {
        if (siftCfg == null || m_PopupRoleSift == null)
            return;

        m_PopupRoleSift.Clear();

        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            m_PopupRoleSift.AddItem(siftCfg.item[i].key);

            if (i == 0)
                m_PopupRoleSift.value = siftCfg.item[i].key;
        }
    }
    /// <summary>
    /// Same fill as SetRoleData for the class popup.
    /// </summary>
    private void SetClassData(PBSiftCfg siftCfg)
    {
        if (siftCfg == null || m_PopupClassSift == null)
            return;

        m_PopupClassSift.Clear();
        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            m_PopupClassSift.AddItem(siftCfg.item[i].key);
            if (i == 0)
                m_PopupClassSift.value = siftCfg.item[i].key;
        }
    }

    /// <summary>
    /// Same fill as SetRoleData for the level popup.
    /// </summary>
    private void SetLevelData(PBSiftCfg siftCfg)
    {
        if (siftCfg == null || m_PopupLevelSift == null)
            return;

        m_PopupLevelSift.Clear();

        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            m_PopupLevelSift.AddItem(siftCfg.item[i].key);
            if (i == 0)
                m_PopupLevelSift.value = siftCfg.item[i].key;
        }
    }

    /// <summary>
    /// Same fill as SetRoleData for the up popup.
    /// </summary>
    private void SetUpData(PBSiftCfg siftCfg)
    {
        if (siftCfg == null || m_PopupUpSift == null)
            return;

        m_PopupUpSift.Clear();

        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            m_PopupUpSift.AddItem(siftCfg.item[i].key);
            if (i == 0)
                m_PopupUpSift.value = siftCfg.item[i].key;
        }
    }

    /// <summary>
    /// Tracks whether the handlers are registered, so SetEventListen neither registers nor removes
    /// them twice.
    /// </summary>
    private bool mEveListen = false;
    /// <summary>
    /// A null showParam keeps mShowArgs as it was; OnClose sets it to null. A non-null param that
    /// is not a List&lt;string&gt; becomes null through the as cast.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        if (showParam != null)
        {
            mShowArgs = showParam as List<string>;
        }

        Singleton<AudioManager>.Instance.PlayMusic(mShopMapId, AssetPRI.DownloadPRI_Common);
        // Marks the trade manager's first open, then requests mall info; tab selection waits for
        // the shop-info-changed event, whose handler calls OpenSelectShopTab.
        Singleton<SuperTradeManager>.GetInstance().mIsFirstOpen = true;
        T3MsgHandle.MsgTrade.SendMallInfoRequest(8);

        if (m_AvatarObj != null)
        {
            //加载玩家的捏脸数据
            Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);
        }

        SetEventListen(true);
	}

    /// <summary>
    /// Drops per-visit state (open trade cfg, show args, pending goods), removes the avatar model,
    /// restores the map's music and unregisters all event handlers.
    /// </summary>
    public override void OnClose()
    {
        mOpenTradeCfg = null;

        mShowArgs = null;
        m_CurrGoods = null;
        Singleton<CAvatarManager>.GetInstance().RemoveModelAvatar();

        Singleton<AudioManager>.Instance.PlayMusic(Singleton<GameClient>.GetInstance().MapID, AssetPRI.DownloadPRI_Common);

        SetEventListen(false);
	}

    /// <summary>
    /// Drops the serialized references when the panel is destroyed; Array.Clear sets each tab slot
    /// to null but keeps the arrays themselves.
    /// </summary>
    public override void OnRemove()
    {
        //释放引用
        m_MallWindow = null;
        m_UIListView = null;

        m_MoneyValue = null;
        m_AddBtn = null;
        m_AvatarObj = null;

        m_CurrGoods = null;

        if (m_ShopItemTabs != null)
            Array.Clear(m_ShopItemTabs, 0, m_ShopItemTabs.Length);

        if (m_ShopTabs != null)
            Array.Clear(m_ShopTabs, 0, m_ShopTabs.Length);

        m_AvatarSprite = null;

        m_Consignment = null;

        m_BuyTab = null;
        m_SellTab = null;

        m_BuyWindow = null;
        m_BuyListView = null;
        m_SortListView = null;
        m_None = null;

        m_SiftWindow = null;
        m_SiftListView = null;
        m_SearchBtn = null;
        m_PriceSortBtn = null;
        m_PriceSortImg = null;
        m_PopupRoleSift = null;
        m_PopupClassSift = null;
        m_PopupLevelSift = null;
        m_PopupUpSift = null;

        m_PopupRoleSiftValue = null;
        m_PopupClassSiftValue = null;
        m_PopupLevelSiftValue = null;
        m_PopupUpSiftValue = null;

        m_PrePageBtn = null;
        m_NextPageBtn = null;

        m_PageValue = null;
        m_PageObj = null;

        m_BuyMoneyValue = null;
        m_BuyAddBtn = null;

        m_SellWindow = null;
        m_SellListView = null;
        m_SellNum = null;

        m_SearchWindow = null;
        m_SearchCloseBtn = null;
        m_SearchNameBtn = null;
        m_SearchInput = null;
        m_SearchListView = null;
    }

    /// <summary>
    /// Saves the state for a later reopen as a two-entry argument list: the mall tab type as an
    /// int, then the goods sub tab. The list is reused when it already exists.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        if (mShowArgs == null)
        {
            mShowArgs = new List<string>();
        }
        mShowArgs.Clear();
        mShowArgs.Add(((int)m_MallTabType).ToString());
        mShowArgs.Add(((int)mGoodsSubType).ToString());
        data = mShowArgs;
    }

    /// <summary>
    /// Adds or removes the same set of handlers; because of the mEveListen guard, calling it twice
    /// with the same value does nothing.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == this.mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMoneyChanged, OnMoneyChange);

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShopInfoChanged, OnShopInfoChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEShopItemChanged, OnShopItemChanged);

            // Item add and remove events also refresh the money labels through OnMoneyChange.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, OnMoneyChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, OnMoneyChange);


            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMallTryChanged, OnMallTryChanged);

            //交易事件
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEConsignListFlush, OnConsignListChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMyConsignFlus, OnMyConsignListFlush);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEAddMyConsign, OnAddMyConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUpdateMyConsign, OnUpdateMyConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERemoveMyConsign, OnRemoveMyConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERemoveConsign, OnRemoveConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESelectConsign, OnSelectMyConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GENBConsgin, OnNBConsign);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEConsignBuySuccess, OnConsignBuySuccess);//add 拍卖购买成功事件监听


            //捏脸外形发生变化
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETradeSortChanged, OnTradeSortChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEConsignHotSale, OnConsignHotSale);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETradeSiftChanged, OnTradeSiftChanged);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETradeSearchItemChanged, OnTradeSearchItemChanged);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEConsignShowInfoRespose, OnConsignShowInfoRespose);

            this.mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMoneyChanged, OnMoneyChange);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShopInfoChanged, OnShopInfoChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEShopItemChanged, OnShopItemChanged);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, OnMoneyChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, OnMoneyChange);


            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMallTryChanged, OnMallTryChanged);

            //交易事件
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEConsignListFlush, OnConsignListChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMyConsignFlus, OnMyConsignListFlush);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEAddMyConsign, OnAddMyConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUpdateMyConsign, OnUpdateMyConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERemoveMyConsign, OnRemoveMyConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERemoveConsign, OnRemoveConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESelectConsign, OnSelectMyConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GENBConsgin, OnNBConsign);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEConsignBuySuccess, OnConsignBuySuccess);//add 拍卖购买成功事件监听

            //捏脸外形发生变化
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETradeSortChanged, OnTradeSortChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEConsignHotSale, OnConsignHotSale);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETradeSiftChanged, OnTradeSiftChanged);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETradeSearchItemChanged, OnTradeSearchItemChanged);

            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEConsignShowInfoRespose, OnConsignShowInfoRespose);

            this.mEveListen = false;
        }
    }

    /// <summary>
    /// Chooses the shop tab to open from the show arguments. With no arguments it opens tab 3. With
    /// three or more, it first tries the sheet in argument 2, then falls back to the tab index in
    /// argument 0. An index out of range, or tab 5 with no goods, also opens tab 3.
    /// </summary>
    private void OpenSelectShopTab()
    {
        // Tab 5 is hidden when the "shopzhoubian" shop has no goods in its first sub tab.
        List<CSuperGoods> tempSuperShopbj = Singleton<SuperTradeManager>.GetInstance().GetShop("shopzhoubian", GoodsSubTab.Tab1);
        if (tempSuperShopbj == null || tempSuperShopbj.Count == 0)
        {
            if (m_ShopTabs.Length >= 6 && m_ShopTabs[5] != null)
            {
                m_ShopTabs[5].gameObject.SetActive(false);
            }
        }

        if (mShowArgs == null || mShowArgs.Count < 1)
        {
            DefaultTabSelected(3);
            return;
        }

        //处理文字选中列表类型
        if (mShowArgs.Count >= 3)
        {
            string tempSheetName = mShowArgs[2];
            string tempShopFrom = string.Empty;
            // Resolves the sheet name into a shop key, a sub tab and the goods to focus, all
            // written through the refs. On success, the matching shop tab among the four item
            // shops is opened.
            bool bOpenShopState = Singleton<SuperTradeManager>.GetInstance().GetOpenShopStateBySheetName(tempSheetName, ref tempShopFrom, ref mGoodsSubType, ref m_CurrGoods);
            if (bOpenShopState)
            {
                if (tempShopFrom == "shopblue")
                {
                    // An already-pressed tab gets its handler called directly; otherwise only its
                    // pressed state is set. The same pattern is used for each tab below.
                    if (m_ShopTabs.Length > 0 && m_ShopTabs[0] != null)
                    {
                        if (m_ShopTabs[0].pressed)
                        {
                            OnClicYuanBaoShopTab(m_ShopTabs[0]);
                        }
                        else
                        {
                            m_ShopTabs[0].pressed = true;
                        }
                    }
                }
                else if (tempShopFrom == "shopred")
                {
                    if (m_ShopTabs.Length > 1 && m_ShopTabs[1] != null)
                    {
                        if (m_ShopTabs[1].pressed)
                        {
                            OnClicBangDingShopTab(m_ShopTabs[1]);
                        }
                        else
                        {
                            m_ShopTabs[1].pressed = true;
                        }
                    }
                }
                else if (tempShopFrom == "shopvip")
                {
                    if (m_ShopTabs.Length > 2 && m_ShopTabs[2] != null)
                    {
                        if (m_ShopTabs[2].pressed)
                        {
                            OnClicVIPShopItemTab(m_ShopTabs[2]);
                        }
                        else
                        {
                            m_ShopTabs[2].pressed = true;
                        }
                    }
                }
                else if (tempShopFrom == "shoptime")
                {
                    if (m_ShopTabs.Length > 3 && m_ShopTabs[3] != null)
                    {
                        if (m_ShopTabs[3].pressed)
                        {
                            OnClicLimitShopItemTab(m_ShopTabs[3]);
                        }
                        else
                        {
                            m_ShopTabs[3].pressed = true;
                        }
                    }
                }
                // Returns after any successful sheet match, even when the shop key is none of the
                // four handled here.
                return;
            }
        }

        if (mShowArgs.Count >= 1 && mShowArgs[0] != null)
        {
            int tabIndex = 0;
            // An unparsable argument leaves tabIndex at 0, which opens tab 0.
            int.TryParse(mShowArgs[0], out tabIndex);
            if (tabIndex < 0 || tabIndex >= m_ShopTabs.Length)
            {
                DefaultTabSelected(3);
                return;
            }
            
            // 周边商城没有道具时，默认打开限时商城
            if (tabIndex == 5)
            {
                if (tempSuperShopbj == null || tempSuperShopbj.Count == 0)
                {
                    DefaultTabSelected(3);                    
                }    
                else
                {
                    DefaultTabSelected(tabIndex);                 
                }                                
            }
            else  // 其他页面默认展示上次关闭所处的页面
            {
                DefaultTabSelected(tabIndex);                 
            }            
            
            // Hides the filter popups after the tab switch, whichever tab was chosen.
            HidePoplist();
        }
        
    }
    // 展示上次关闭商城所处的页面标签
    private void DefaultTabSelected(int lastTabIndex)
    {
        // Calls the click handler that matches the index when the tab is already pressed, or marks
        // it pressed otherwise. Callers pass 3 or an index already checked against the array
        // length; indices 0 to 5 each have their own case.
        if (m_ShopTabs != null && lastTabIndex < m_ShopTabs.Length && m_ShopTabs[lastTabIndex] != null)
        {
            if (m_ShopTabs[lastTabIndex].pressed)
            {
                 switch (lastTabIndex)
		        {
			        case 0:
	                    OnClicYuanBaoShopTab(m_ShopTabs[lastTabIndex]);
			        break;
			        case 1:
	                    OnClicBangDingShopTab(m_ShopTabs[lastTabIndex]);
			        break;
			        case 2:
	                    OnClicVIPShopItemTab(m_ShopTabs[lastTabIndex]);
			        break;
			        case 3:
	                    OnClicLimitShopItemTab(m_ShopTabs[lastTabIndex]);
			        break;
                    case 4:
	                    OnClicJiaoYiShopItemTab(m_ShopTabs[lastTabIndex]);
			        break;
                    case 5:
	                    OnClickNearTab(m_ShopTabs[lastTabIndex]);
			        break;
			        default:
	                    OnClicLimitShopItemTab(m_ShopTabs[lastTabIndex]);
			        break;
		        }
                
            }
            else
            {
                m_ShopTabs[lastTabIndex].pressed = true;
            }
        }
    }

    // 初始化小标签
    private void InitItemTab()
    {
        CSuperShop tempTSuperShop = Singleton<SuperTradeManager>.Instance.GetShop(mShopNmae);
        if (tempTSuperShop == null || tempTSuperShop.Shelf_NameList == null || m_ShopItemTabs == null)
        {
            //ui还没初始化,或者不存在任何数据
            return;
        }

        int i = 0;
        for (; i < m_ShopItemTabs.Length && i < tempTSuperShop.Shelf_NameList.Count; i++)
        {
            if (m_ShopItemTabs[i] == null || tempTSuperShop.Shelf_NameList[i] == null)
                continue;
            string tempStringKey = tempTSuperShop.Shelf_NameList[i];
            if (m_ShopItemTabs[i].label != null)
                m_ShopItemTabs[i].label.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(tempStringKey);

            m_ShopItemTabs[i].gameObject.SetActive(true);
        }

        // Continues from the first index the labelling loop did not reach.
        for (; i < m_ShopItemTabs.Length; i++)
        {
            if (m_ShopItemTabs[i] == null)
                continue;
            m_ShopItemTabs[i].gameObject.SetActive(false);

            if (m_ShopItemTabs[i].label != null)
                m_ShopItemTabs[i].label.text = string.Empty;
        }
    }

	/// <summary>
	/// Chooses the sub tab. Pending goods from a sheet lookup take priority and use mGoodsSubType.
	/// Otherwise no arguments selects tab 0, and argument 1 selects its index, falling back to tab
	/// 0 when it is out of range.
	/// </summary>
	private void OpenSelectItemTab()
    {
        if (m_ShopItemTabs == null || m_ShopItemTabs.Length <= 0)
        {
            return;
        }

        // This path returns before the arguments are cleared, so they stay until a later path
        // clears them.
        if (m_CurrGoods != null)
        {
            // Example: GoodsSubTab.Tab3 gives index 2, which runs OnClicShopItemTab2 and so sets
            // Tab3 again.
            int GoodsSubType = (int)mGoodsSubType;
            if (m_ShopItemTabs.Length > GoodsSubType && m_ShopItemTabs[GoodsSubType] != null)
            {
                if (m_ShopItemTabs[GoodsSubType].pressed)
                {
                    switch (GoodsSubType)
                    {
                        case 0:
                            OnClicShopItemTab0(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 1:
                            OnClicShopItemTab1(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 2:
                            OnClicShopItemTab2(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 3:
                            OnClicShopItemTab3(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 4:
                            OnClicShopItemTab4(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 5:
                            OnClicShopItemTab5(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 6:
                            OnClicShopItemTab6(m_ShopItemTabs[GoodsSubType]);
                            break;
                        case 7:
                            OnClicShopItemTab7(m_ShopItemTabs[GoodsSubType]);
                            break;
                        default:
                            OnClicShopItemTab0(m_ShopItemTabs[GoodsSubType]);
                            break;
                    }
                }
                else
                {
                    m_ShopItemTabs[GoodsSubType].pressed = true;
                }
            }

            return;
        }

        if (mShowArgs == null)
        {
            if (m_ShopItemTabs.Length > 0 && m_ShopItemTabs[0] != null)
            {
                if (m_ShopItemTabs[0].pressed)
                {
                    OnClicShopItemTab0(m_ShopItemTabs[0]);
                }
                else
                {
                    m_ShopItemTabs[0].pressed = true;
                }
            }
            return;
        }

        if (mShowArgs.Count >= 2 && mShowArgs[1] != null)
        {
            int goodsType = 0;
            int.TryParse(mShowArgs[1], out goodsType);
            // The upper bound allows Length itself, but the next check requires Length >
            // goodsType, so indexing stays inside the array.
            if (goodsType >= 0 && goodsType <= m_ShopItemTabs.Length)
            {
                if (m_ShopItemTabs.Length > goodsType && m_ShopItemTabs[goodsType] != null)
                {
                    if (m_ShopItemTabs[goodsType].pressed)
                    {
                        switch (goodsType)
                        {
                            case 0:
                                OnClicShopItemTab0(m_ShopItemTabs[goodsType]);
                                break;
                            case 1:
                                OnClicShopItemTab1(m_ShopItemTabs[goodsType]);
                                break;
                            case 2:
                                OnClicShopItemTab2(m_ShopItemTabs[goodsType]);
                                break;
                            case 3:
                                OnClicShopItemTab3(m_ShopItemTabs[goodsType]);
                                break;
                            case 4:
                                OnClicShopItemTab4(m_ShopItemTabs[goodsType]);
                                break;
                            case 5:
                                OnClicShopItemTab5(m_ShopItemTabs[goodsType]);
                                break;
                            case 6:
                                OnClicShopItemTab6(m_ShopItemTabs[goodsType]);
                                break;
                            case 7:
                                OnClicShopItemTab7(m_ShopItemTabs[goodsType]);
                                break;
                            default:
                                OnClicShopItemTab0(m_ShopItemTabs[goodsType]);
                                break;
                        }
                    }
                    else
                    {
                        m_ShopItemTabs[goodsType].pressed = true;
                    }
                }
            }
            else
            {
                if (m_ShopItemTabs.Length > 0 && m_ShopItemTabs[0] != null)
                {
                    if (m_ShopItemTabs[0].pressed)
                    {
                        OnClicShopItemTab0(m_ShopItemTabs[0]);
                    }
                    else
                    {
                        m_ShopItemTabs[0].pressed = true;
                    }
                }
            }
        }
        // Clears the arguments only after they have been used on this path.
        mShowArgs = null;
    }

    /// <summary>
    /// Refills the goods list for the current shop and sub tab. It first reports an event node that
    /// carries the selected sub tab's label text. If pending goods exist, it scrolls to and selects
    /// the row with the same _ID and _GoodsSheet, then clears them; without pending goods, the
    /// selection is cleared with index -1.
    /// </summary>
    private void BetterFillShopInfo()
    {
        string tempTabStr = string.Empty;
        if (m_ShopItemTabs != null && (int)mGoodsSubType >= 0 && (int)mGoodsSubType < m_ShopItemTabs.Length
            && m_ShopItemTabs[(int)mGoodsSubType] != null && m_ShopItemTabs[(int)mGoodsSubType].label != null)
        {
            tempTabStr = m_ShopItemTabs[(int)mGoodsSubType].label.text;
        }
        // The node id is 30131 plus the mall tab type as an int, so each tab reports under its own
        // id.
        PlatformManger.instance.EventNodeCollectionFunc(30131 + (int)m_MallTabType, 30130, tempTabStr);

        if (m_UIListView == null)
        {
            return;
        }
        m_UIListView.Clear();

        m_SuperGoodList = Singleton<SuperTradeManager>.GetInstance().GetShop(mShopNmae, mGoodsSubType);
        if (m_SuperGoodList == null)
        {
            return;
        }

        int count = m_SuperGoodList.Count;
        // Only the row count is given here; the MallItem rows themselves are created by the list
        // view.
        m_UIListView.AddItem<MallItem>(count);
        if (m_CurrGoods != null)
        {
            for (int i = 0; i < m_SuperGoodList.Count; i++)
            {
                if (m_SuperGoodList[i] == null)
                {
                    continue;
                }

                if (m_SuperGoodList[i]._ID == m_CurrGoods._ID && m_SuperGoodList[i]._GoodsSheet == m_CurrGoods._GoodsSheet)
                {
                    m_UIListView.MoveTo(i, true);

                    m_UIListView.SetSelectByIndex(i);

                    // Cleared so the focus happens only once; if no row matches, the pending goods
                    // stay for the next fill.
                    m_CurrGoods = null;
                    return;
                }
            }
        }
        else
        {
            m_UIListView.SetSelectByIndex(-1);
        }
    }

    /// <summary>
    /// Redraws only the first row whose goods id matches; other rows with the same id are not
    /// touched.
    /// </summary>
    private void FillShopChange(int goodsId)
    {
        if (m_SuperGoodList == null)
            return;

        for (int i = 0; i < m_SuperGoodList.Count; i++)
        {
            if (m_SuperGoodList[i] == null)
                continue;
            if (m_SuperGoodList[i] != null && m_SuperGoodList[i]._ID == goodsId)
            {
                m_UIListView.ChangeItem(i);
                break;
            }
        }
    }

    /// <summary>
    /// Builds the money labels from an icon markup prefix plus a balance. The RedDiamond shop shows
    /// the bound currency, and every other shop type shows the unbound one. The trade-side label
    /// always shows the unbound currency.
    /// </summary>
    private void OnUpdateMoney()
    {
        if (m_MoneyValue != null)
        {
            switch (mShopType)
            {
                case TSHOPTYPE.ShopBegin:
                    m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                    break;
                case TSHOPTYPE.RedDiamond:
                    m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:jinyuanbao[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.BOUND_YUANBAO);
                    break;
                case TSHOPTYPE.Vip:
                    m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                    break;
                case TSHOPTYPE.TimeLimited:
                    m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                    break;
                default:
                    m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
                    break;
            }
        }
        if (m_BuyMoneyValue != null)
        {
            m_BuyMoneyValue.text = "[I=1,34,34]#ui_icon_1:xianyu[/I]" + Singleton<MoneyManger>.GetInstance().GetMoneyValue(T3MoneyType.UNBOUND_YUANBAO);
        }
    }

    /// <summary>
    /// Shows the buy page list with one ConsignItem row per entry in ConsignManager's consign list.
    /// When the list is missing or empty, it shows the m_None hint instead.
    /// </summary>
    private void PlushBuyList()
    {
        if (m_BuyListView == null)
        {
            if (m_None != null)
                m_None.SetActive(true);
            return;
        }
        if (m_PageObj != null)
        {
            m_PageObj.SetActive(true);
        }
        m_BuyListView.gameObject.SetActive(true);
        m_BuyListView.Clear();

        List<ConsignGoods> tempConsignList = Singleton<ConsignManager>.GetInstance().mConsignList;
        if (tempConsignList == null || tempConsignList.Count <= 0)
        {
            if (m_None != null)
                m_None.SetActive(true);
            return;
        }
        if (m_None != null)
            m_None.SetActive(false);

        int count = tempConsignList.Count;

        m_BuyListView.AddItem<ConsignItem>(count);
    }

    /// <summary>
    /// Fills the sell label with the number of own listings against m_MyConsginNum. It then adds
    /// m_MyConsginNum MyConsignItem rows, so the row count follows that number, not the list size.
    /// </summary>
    private void PlushSellList()
    {
        if (m_SellListView == null)
            return;

        if (m_SellNum != null)
        {
            if (Singleton<ConsignManager>.GetInstance().mMyConsignList == null)
            {
                m_SellNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MyConsginNum"), 0, Singleton<ConsignManager>.GetInstance().m_MyConsginNum);
            }
            else
            {
                m_SellNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("MyConsginNum"), Singleton<ConsignManager>.GetInstance().mMyConsignList.Count, Singleton<ConsignManager>.GetInstance().m_MyConsginNum);
            }
        }

        m_SellListView.Clear();
        int count = Singleton<ConsignManager>.GetInstance().m_MyConsginNum;
        m_SellListView.AddItem<MyConsignItem>(count);
    }

    /// <summary>
    /// Writes "current/total" page text. Total = ceil(count / page size): 45 listings at 20 per
    /// page gives 45 % 20 = 5 &gt; 0, so 45 / 20 + 1 = 3. A count of 0 still shows 1 page, and a
    /// page size of 0 returns early to avoid dividing by zero.
    /// </summary>
    private void SetPage()
    {
        if (m_PageValue != null)
        {
            uint tempCoisignCount = Singleton<ConsignManager>.GetInstance().mConsignCount;
            uint tempEachPageCount = xyjClient.Setting.ConsignRequestNb;
            if (tempEachPageCount <= 0)
            {
                return;
            }
            uint tempTotalPageCount = 1;
            if (tempCoisignCount != 0)
            {
                tempTotalPageCount = (tempCoisignCount % tempEachPageCount) > 0 ? (tempCoisignCount / tempEachPageCount + 1) : (tempCoisignCount / tempEachPageCount);
            }
            // Shows mCurPage + 1 because the page field counts from zero.
            m_PageValue.text = string.Format("{0}{1}/{2}{3}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("achieve_page_pre"), mCurPage + 1, tempTotalPageCount, T3StringManager.StringManagerParser.instance().GetStaticStringVal("achieve_page_page"));
        }
    }

    /// <summary>
    /// Shows page 1/1 and sets mEndFlag to 1 before a new search. OnButtonNextPageClicked treats
    /// that flag as the last page until ConsignManager changes it.
    /// </summary>
    private void ClearPage()
    {

        if (m_PageValue != null)
        {
            m_PageValue.text = string.Format("{0}{1}/{2}{3}", T3StringManager.StringManagerParser.instance().GetStaticStringVal("achieve_page_pre"), 1, 1, T3StringManager.StringManagerParser.instance().GetStaticStringVal("achieve_page_page"));
        }
        Singleton<ConsignManager>.GetInstance().mEndFlag = 1;
    }

    /// <summary>
    /// Resets all four filter indices to 0 and empties the site and search lists, so the next
    /// request has no filters.
    /// </summary>
    private void ClearPopuData()
    {
        m_RoleSiftIndex = 0;
        m_LevelSiftIndex = 0;
        m_ClassSiftIndex = 0;
        m_UpSiftIndex = 0;
        
        if (m_CurrSiteList != null)
        {
            m_CurrSiteList.Clear();
        }
        if (m_search_list != null)
        {
            m_search_list.Clear();
        }
    }

    /// <summary>
    /// Each of these eight handlers stores the sub tab (tab N+1 for index N), mirrors it into
    /// SuperBuyPanel, then refills the goods list.
    /// </summary>
    private void OnClicShopItemTab0(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab1;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab1;
        BetterFillShopInfo();
    }

    private void OnClicShopItemTab1(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab2;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab2;
        BetterFillShopInfo();
    }

    private void OnClicShopItemTab2(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab3;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab3;
        BetterFillShopInfo();

    }

    private void OnClicShopItemTab3(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab4;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab4;
        BetterFillShopInfo();

    }

    private void OnClicShopItemTab4(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab5;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab5;
        BetterFillShopInfo();

    }

    private void OnClicShopItemTab5(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab6;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab6;
        BetterFillShopInfo();

    }

    private void OnClicShopItemTab6(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab7;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab7;
        BetterFillShopInfo();

    }

    private void OnClicShopItemTab7(ExUIWidget sender)
    {
        mGoodsSubType = GoodsSubTab.Tab8;
        SuperBuyPanel.mGoodsSubType = GoodsSubTab.Tab8;
        BetterFillShopInfo();
    }

    /// <summary>
    /// True is shop mode: the avatar, the main money label and its add button are shown, and the
    /// trade-side ones are hidden. False reverses both groups.
    /// </summary>
    private void SetMoneyValueState(bool state)
    {
        if (m_AvatarObj != null)
            m_AvatarObj.SetActive(state);

        if (m_BuyMoneyValue != null)
            m_BuyMoneyValue.gameObject.SetActive(!state);

        if (m_BuyAddBtn != null)
            m_BuyAddBtn.gameObject.SetActive(!state);

        if (m_MoneyValue != null)
            m_MoneyValue.gameObject.SetActive(state);

        if (m_AddBtn != null)
            m_AddBtn.gameObject.SetActive(state);
    }

    /// <summary>
    /// Opens the "shopblue" shop. InitItemTab runs before OpenSelectItemTab so the sub tabs match
    /// this shop before one is chosen, and BetterFillShopInfo then reads the chosen tab's label.
    /// </summary>
    private void OnClicYuanBaoShopTab(ExUIWidget sender)
    {
        this.m_MallTabType = MallTabType.MTT_YuanBaoShop;

        mShopType = TSHOPTYPE.ShopBegin;
        mShopNmae = "shopblue";
        if (m_Consignment != null) 
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(true);

        SetMoneyValueState(true);

        Singleton<SuperTradeManager>.GetInstance().SetShopType(mShopType);
        this.InitItemTab();
        this.OnUpdateMoney();

        this.OpenSelectItemTab();
    }

    /// <summary>
    /// Same sequence as the "shopblue" tab for the "shopred" shop, with RedDiamond as the shop
    /// type.
    /// </summary>
    private void OnClicBangDingShopTab(ExUIWidget sender)
    {
        this.m_MallTabType = MallTabType.MTT_BangDingShop;

        mShopType = TSHOPTYPE.RedDiamond;
        mShopNmae = "shopred";
        if (m_Consignment != null)
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(true);

        SetMoneyValueState(true);

        Singleton<SuperTradeManager>.GetInstance().SetShopType(mShopType);
        this.InitItemTab();
        this.OnUpdateMoney();
        this.OpenSelectItemTab();
    }

    /// <summary>
    /// Same sequence for the "shopvip" shop.
    /// </summary>
    private void OnClicVIPShopItemTab(ExUIWidget sender)
    {
        this.m_MallTabType = MallTabType.MTT_VIPShop;

        mShopType = TSHOPTYPE.Vip;
        mShopNmae = "shopvip";
        if (m_Consignment != null)
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(true);

        SetMoneyValueState(true);

        Singleton<SuperTradeManager>.GetInstance().SetShopType(mShopType);
        this.InitItemTab();
        this.OnUpdateMoney();
        this.OpenSelectItemTab();
    }

    /// <summary>
    /// Same sequence for the "shoptime" shop; this is the tab used whenever no valid tab is given.
    /// </summary>
    private void OnClicLimitShopItemTab(ExUIWidget sender)
    {
        this.m_MallTabType = MallTabType.MTT_LimitShop;

        mShopType = TSHOPTYPE.TimeLimited;
        mShopNmae = "shoptime";
        if (m_Consignment != null) 
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(true);

        SetMoneyValueState(true);

        Singleton<SuperTradeManager>.GetInstance().SetShopType(mShopType);
        this.InitItemTab();
        this.OnUpdateMoney();

        this.OpenSelectItemTab();
    }
    /// <summary>
    /// Switches to the consignment view. It resets the page label and end flag, swaps to the trade
    /// money widgets and then picks Buy or Sell from the show arguments. The shop type is not
    /// passed to SuperTradeManager here.
    /// </summary>
    private void OnClicJiaoYiShopItemTab(ExUIWidget sender)
    {
        this.m_MallTabType = MallTabType.MTT_JiaoYiShop;

        mShopType = TSHOPTYPE.Unknown;
        mShopNmae = "shopzhoubian";

        if (m_Consignment != null)
            m_Consignment.gameObject.SetActive(true);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(false);

        //处理首次进入拍卖行时，默认的主界面页标签的切换
        ClearPage();

        SetMoneyValueState(false);

        this.OnUpdateMoney();

        //初始化控件还是沿用之前的函数吧，避免重复写逻辑
        this.DefaultTabSelected();
    }

    /// <summary>
    /// Open check for the trade tab: it returns whether the Consign window is open, and shows
    /// message 6 to the player when it is not.
    /// </summary>
    private bool OnClickJiaoyiOpen()
    {
        bool tempBOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.Consign);
        if(!tempBOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(6);
        }
        return tempBOpen;
    }

    /// <summary>
    /// Opens the "shopzhoubian" goods shop in the normal mall layout, with the shop type Unknown.
    /// </summary>
    private void OnClickNearTab(ExUIWidget sender)
    {
        m_MallTabType = MallTabType.MTT_NearShop;

        mShopType = TSHOPTYPE.Unknown;
        mShopNmae = "shopzhoubian";

        if (m_Consignment != null)
            m_Consignment.gameObject.SetActive(false);

        if (m_MallWindow != null)
            m_MallWindow.gameObject.SetActive(true);

        SetMoneyValueState(true);

        Singleton<SuperTradeManager>.GetInstance().SetShopType(mShopType);
        this.InitItemTab();
        this.OnUpdateMoney();

        this.OpenSelectItemTab();
    }

    /// <summary>
    /// Reads the trade-tab arguments. Argument 1 picks Buy or Sell, and any other value falls to
    /// the default branch, which acts as Buy. Four arguments restore a page and a sheet id and
    /// suppress the sift window. Three arguments treat argument 2 as a sheet name, which is put
    /// into the search box for a later name search.
    /// </summary>
    private void DefaultTabSelected()
    {
        string tempSheetName = string.Empty;
        uint tempSheetId = 0;
        if (mShowArgs != null)
        {
            if (mShowArgs.Count >= 2 && mShowArgs[1] != null)
            {
                int tabType = 0;
                int.TryParse(mShowArgs[1], out tabType);
                mTabState = (TabState)tabType;
            }
            if (mShowArgs.Count >= 4 && mShowArgs[2] != null && mShowArgs[3] != null)
            {
                uint tempCurPage = 0;
                bool bUintPage = uint.TryParse(mShowArgs[2], out tempCurPage);
                if (bUintPage)
                {
                    if (xyjClient.Setting.ConsignRequestNb == 0)
                    {
                        mCurPage = 0;
                    }
                    else
                    {
                        // The page comes from ConsignManager's start index, not from the argument,
                        // which only has to parse: a start index of 40 with 20 per page gives page
                        // 2, shown as 3.
                        mCurPage = Singleton<ConsignManager>.GetInstance().mConsignStartIndex / xyjClient.Setting.ConsignRequestNb;
                    }
                }
                else
                {
                    mCurPage = 0;
                }

                bool bUintSheetId = uint.TryParse(mShowArgs[3], out tempSheetId);
                if (!bUintSheetId)
                {
                    tempSheetId = 0;
                }
                // Cleared so the buy tab selects the sort list through AnalyzingSheetId below
                // instead.
                mOpenTradeCfg = null;
                this.m_bShowSiftWindow = false;
                this.m_bFirstShowSiftWindow = false;
            }
            else if (mShowArgs.Count >= 3 && mShowArgs[2] != null)
            {
                tempSheetName = mShowArgs[2];
                string frontName = string.Empty;
                // Fills frontName with the sheet's display name and mOpenTradeCfg with its trade
                // cfg, falling back to the hot cfg.
                AnalyzingSheetName(tempSheetName, ref frontName, ref mOpenTradeCfg);
                setSearchInput(frontName);
                m_ObtainByJiaoyi = true;
            }
        }

        switch (mTabState)
        {
            case TabState.Buy:
                if (m_BuyTab != null)
                {
                    if (m_BuyTab.pressed)
                    {
                        OnTabBuyClicked(m_BuyTab);
                    }
                    else
                    {
                        m_BuyTab.pressed = true;
                    }
                }
                break;
            case TabState.Sell:
                if (m_SellTab != null)
                {
                    if (m_SellTab.pressed)
                    {
                        OnTabSellClicked(m_SellTab);
                    }
                    else
                    {
                        m_SellTab.pressed = true;
                    }
                }
                break;
            default:
                if (m_BuyTab != null)
                {
                    if (m_BuyTab.pressed)
                    {
                        OnTabBuyClicked(m_BuyTab);
                    }
                    else
                    {
                        m_BuyTab.pressed = true;
                    }
                }
                break;

        }
        // Runs after the Buy/Sell tab is opened, so its sort-list selection and list refresh come
        // last.
        if (tempSheetId > 0)
        {
            AnalyzingSheetId(tempSheetId);
        }
        mShowArgs = null;

        // EventDelegate.Set replaces earlier callbacks, so visiting the tab again does not stack
        // popup handlers.
        if (m_PopupRoleSift != null)
            EventDelegate.Set(m_PopupRoleSift.onChange, OnChangePopupRoleSift);

        if (m_PopupClassSift != null)
            EventDelegate.Set(m_PopupClassSift.onChange, OnChangePopupClassSift);

        if (m_PopupLevelSift != null)
            EventDelegate.Set(m_PopupLevelSift.onChange, OnChangePopupLevelSift);

        if (m_PopupUpSift != null)
            EventDelegate.Set(m_PopupUpSift.onChange, OnChangePopupUpSift);
    }

    /// <summary>
    /// Maps a sheet name to a display name and trade cfg. An item sheet uses its own cfg and a pet
    /// sheet uses the pet cfg. An empty name or an unknown sheet uses the hot cfg and leaves name
    /// unchanged.
    /// </summary>
    private void AnalyzingSheetName(string sheetName, ref string name, ref PBTradeCfg tradeCfg)
    {
        if (string.IsNullOrEmpty(sheetName))
        {
            tradeCfg = GetPBTradeCfg(ESiftType.EST_Hot);
            return;
        }
        ItemSheet tempItemSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(sheetName) as ItemSheet;
        if (tempItemSheet != null)
        {
            name = tempItemSheet.m_Name;
            tradeCfg = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgByItemSheet(tempItemSheet);

            return;
        }

        PetSheet tempPetSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(sheetName) as PetSheet;
        if (tempPetSheet != null)
        {
            name = tempPetSheet.mShowName;
            tradeCfg = GetPBTradeCfg(ESiftType.EST_Pet);
            return;
        }
        tradeCfg = GetPBTradeCfg(ESiftType.EST_Hot);
    }


    /// <summary>
    /// Focuses the trade view on one sheet id. It resets the filters, makes the sheet's cfg
    /// current, fills the popups from the sheet and selects its sort row with isFrist true. It then
    /// refreshes the page text and buy list and hides the sift and search windows. No new search
    /// request is sent here.
    /// </summary>
    private void AnalyzingSheetId(uint sheetid)
    {
        ItemSheet tempItemSheet = null;
        PetSheet tempPetSheet = null;
        PBTradeCfg tradeCfg = GetPBTradeCfg(sheetid, ref tempItemSheet, ref tempPetSheet);
        if (tradeCfg == null)
            return;

        ClearPopuData();

        m_CurrPBTradeCfg = tradeCfg;
        mOpenTradeCfg = tradeCfg;
        PlushPopulist(tradeCfg, tempItemSheet, tempPetSheet);

        UpdateSortListViewSelect(tradeCfg, true);

        m_FrontTradeCfg = m_CurrPBTradeCfg;
        SetPage();
        PlushBuyList();

        if (m_SiftWindow != null)
            m_SiftWindow.SetActive(false);

        OnClickSearchCloseBtn();
    }


    private void OnClickAddActiveBtn()
    {
        GameUIManager.instance.ShowWindow("top_up_panel");
    }

    private void OnClickAddBtn()
    {
        Singleton<ChargeManager>.GetInstance().Go2Charge();
    }

    private void OnClickClosedBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("mall_panel");
    }

    /// <summary>
    /// Opens "store_panel" with three arguments: "0" followed by the two target parameters from the
    /// client settings. It does nothing when there are no settings.
    /// </summary>
    private void OnClickOtherShopBtn()
    {
        if (xyjClient.Setting == null)
        {
            return;
        }
        List<string> args = new List<string>();

        int value = 0;
        args.Add(value.ToString());
        args.Add(xyjClient.Setting.GoToOtherShopParm1);
        args.Add(xyjClient.Setting.GoToOtherShopParm2);

        GameUIManager.instance.ShowWindow("store_panel", true, args);
    }

    /// <summary>
    /// Shows the buy page and hides the sell page, the avatar and the sift window. The sift window
    /// may appear on the first selection only when either the open cfg or the current cfg is
    /// missing. It then refills and selects the sort list from mOpenTradeCfg.
    /// </summary>
    private void OnTabBuyClicked(ExUIWidget sender)
    {
        this.mTabState = TabState.Buy;

        if (m_BuyWindow != null)
            m_BuyWindow.SetActive(true);

        if (m_SellWindow != null)
            m_SellWindow.SetActive(false);

        if (m_AvatarObj != null)
            m_AvatarObj.SetActive(false);

        if (m_None != null)
            m_None.SetActive(true);

        if (m_BuyListView != null)
            m_BuyListView.gameObject.SetActive(true);

        if (m_PageObj != null)
            m_PageObj.SetActive(true);

        if (m_SiftWindow != null)
            m_SiftWindow.SetActive(false);

        if (mOpenTradeCfg == null || m_CurrPBTradeCfg == null)
        {
            m_bFirstShowSiftWindow = true;
        }
        else
        {
            m_bFirstShowSiftWindow = false;
        }

        DefaultSecondTab(mOpenTradeCfg);
        PlatformManger.instance.EventNodeCollectionFunc(30131 + (int)m_MallTabType, 30130, "ClickJiaoYi_Buy");
    }

    /// <summary>
    /// Shows the sell page and the avatar and requests the player's own listings; the list is
    /// filled later by the own-listing events while the tab stays on Sell.
    /// </summary>
    private void OnTabSellClicked(ExUIWidget sender)
    {
        this.mTabState = TabState.Sell;

        if (m_BuyWindow != null)
            m_BuyWindow.SetActive(false);

        if (m_SellWindow != null)
            m_SellWindow.SetActive(true);

        if (m_AvatarObj != null)
            m_AvatarObj.SetActive(true);

        if (m_BuyListView != null)
            m_BuyListView.gameObject.SetActive(true);

        if (m_PageObj != null)
            m_PageObj.SetActive(true);

        if (m_SiftWindow != null)
            m_SiftWindow.SetActive(false);

        T3MsgHandle.MsgTrade.SendConsignMyListRequest();

        PlatformManger.instance.EventNodeCollectionFunc(30131 + (int)m_MallTabType, 30130, "ClickJiaoYi_Sell");
    }

    /// <summary>
    /// Rebuilds the sort list with one row per trade cfg. With a pending link from the trade tab,
    /// it runs the name search instead of selecting a row. With no cfg it selects row 0; otherwise
    /// it selects the row with the same sifttype.
    /// </summary>
    private void DefaultSecondTab(PBTradeCfg tempTradeCfg)
    {
        if (m_SortListView == null)
            return;

        m_SortListView.Clear();
        List<PBTradeCfg> tempTradeList = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgList();
        if (tempTradeList == null)
            return;

        int count = tempTradeList.Count;
        m_SortListView.AddItem<SortTypeItem>(count);

        if (this.m_ObtainByJiaoyi)
        {
            OnClickSearchNameBtn();
            return;
        }

        //默认选择tradeCfg第一个节点
        if (tempTradeCfg == null)
        {
            // When the first-show flag is false, the show flag is cleared so the selection's sort
            // event is skipped. The first-show flag is then set again so later selections show the
            // window.
            if (!m_bFirstShowSiftWindow)
            {
                m_bShowSiftWindow = false;
            }
            m_SortListView.MoveTo(0, true);
            m_SortListView.SetSelectByIndex(0);
            if (!m_bFirstShowSiftWindow)
            {
                m_bFirstShowSiftWindow = true;
            }
            return;
        }

        for (int i = 0; i < tempTradeList.Count; i++)
        {
            if (tempTradeList[i] == null)
            {
                continue;
            }
            if (tempTradeList[i].sifttype == tempTradeCfg.sifttype)
            {
                if (!m_bFirstShowSiftWindow)
                {
                    m_bShowSiftWindow = false;
                }
                m_SortListView.MoveTo(i, true);
                m_SortListView.SetSelectByIndex(i);
                if (!m_bFirstShowSiftWindow)
                {
                    m_bFirstShowSiftWindow = true;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Opens the search window with the given text already entered.
    /// </summary>
    public void setSearchInput(string tex)
    {
        if (m_SearchWindow != null)
        {
            m_SearchWindow.SetActive(true);
        }
        if (m_SearchInput != null)
        {
            m_SearchInput.value = tex;
        }
    }

    /// <summary>
    /// Opens the search window in history mode and lists the stored search history ids.
    /// </summary>
    private void OnButtonSearchClicked()
    {
        if (m_SearchWindow != null)
        {
            m_SearchWindow.SetActive(true);
        }
        Singleton<ConsignManager>.GetInstance().IsShowSearchHistory = true;
        if (Singleton<ConsignManager>.GetInstance().m_SearchHistoryIdList == null)
        {
            return;
        }
        PlushSearchListView(Singleton<ConsignManager>.GetInstance().m_SearchHistoryIdList);
    }

    /// <summary>
    /// Stops at page 0 with a message, which also keeps the unsigned page from wrapping below zero.
    /// Otherwise it goes back one page and sends the same search with start index mCurPage * page
    /// size.
    /// </summary>
    public void OnButtonPrePageClicked()
    {
        if (mCurPage == 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PAGE_HEAD");
            return;
        }
        mCurPage--;

        ClearPage();

        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    /// <summary>
    /// Refuses to advance while mEndFlag is 1, which ClearPage sets before every search. Otherwise
    /// it moves one page forward and sends the same search.
    /// </summary>
    public void OnButtonNextPageClicked()
    {
        if (Singleton<ConsignManager>.GetInstance().mEndFlag == 1)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_PAGE_TAIL");
            return;
        }
        mCurPage++;

        ClearPage();
        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    private void OnClickSearchCloseBtn()
    {
        if (m_SearchWindow != null)
        {
            m_SearchWindow.SetActive(false);
        }
    }

    /// <summary>
    /// Needs at least two characters. It takes the first id that matches the text and raises
    /// GETradeSearchItemChanged with it, which OnTradeSearchItemChanged handles, then closes the
    /// search window.
    /// </summary>
    private void OnClickSearchNameBtn()
    {
        if (m_SearchInput == null || m_SearchInput.value.Length < 2)
        {
            return;
        }
        List<uint> tempIdList = T3MsgHandle.MsgTrade.GetSearchItemIdList(m_SearchInput.value);
        if (tempIdList == null || tempIdList.Count == 0)
        {
            return;
        }

        ClientEvent tempClientEvet = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GETradeSearchItemChanged);
        if (tempClientEvet != null)
        {
            tempClientEvet.AddParameter(tempIdList[0]);
        }

        OnClickSearchCloseBtn();
    }

    /// <summary>
    /// NGUI sets UIInput.current during onChange. Text shorter than two characters is ignored.
    /// Otherwise it leaves history mode, stores the matching ids in ConsignManager and lists them.
    /// </summary>
    private void OnChangeSearchInput()
    {
        if (UIInput.current == null)
        {
            return;
        }
        if (UIInput.current.value.Length < 2)
        {
            return;
        }
        Singleton<ConsignManager>.GetInstance().IsShowSearchHistory = false;
        Singleton<ConsignManager>.GetInstance().m_SearchItemIdList = T3MsgHandle.MsgTrade.GetSearchItemIdList(UIInput.current.value);
        if (Singleton<ConsignManager>.GetInstance().m_SearchItemIdList == null)
        {
            return;
        }
        PlushSearchListView(Singleton<ConsignManager>.GetInstance().m_SearchItemIdList);
    }

    private void PlushSearchListView(List<uint> itemList)
    {
        if (itemList == null || m_SearchListView == null)
        {
            return;
        }
        m_SearchListView.Clear();
        int count = itemList.Count;
        m_SearchListView.AddItem<SerachTradeItem>(count);
    }

    /// <summary>
    /// Maps the selected popup key back to its cfg index by matching keys; if no key matches, the
    /// previous index stays. The search list is cleared so a name search is dropped, and the search
    /// restarts at page 0.
    /// </summary>
    private void OnChangePopupRoleSift()
    {
        if (m_CurrPBTradeCfg == null || m_PopupRoleSift == null || m_RoleSiftCfg == null || m_RoleSiftCfg.item == null)
        {
            return;
        }
        string strSelect = m_PopupRoleSift.value;
        if (m_PopupRoleSiftValue != null)
            m_PopupRoleSiftValue.text = m_PopupRoleSift.value;

        for (int i = 0; i < m_RoleSiftCfg.item.Count; i++)
        {
            if (m_RoleSiftCfg.item[i] == null)
            {
                continue;
            }
            if (m_RoleSiftCfg.item[i].key == strSelect)
            {
                m_RoleSiftIndex = m_RoleSiftCfg.item[i].index;
                break;
            }
        }
        mCurPage = 0;
        ClearPage();

        if (m_search_list != null)
        {
            m_search_list.Clear();
        }

        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    /// <summary>
    /// Same as the role handler for the class filter.
    /// </summary>
    private void OnChangePopupClassSift()
    {
        if (m_CurrPBTradeCfg == null || m_PopupClassSift == null || m_ClassSiftCfg == null || m_ClassSiftCfg.item == null)
        {
            return;
        }
        string strSelect = m_PopupClassSift.value;
        if (m_PopupClassSiftValue != null)
            m_PopupClassSiftValue.text = m_PopupClassSift.value;
        for (int i = 0; i < m_ClassSiftCfg.item.Count; i++)
        {
            if (m_ClassSiftCfg.item[i] == null)
            {
                continue;
            }
            if (m_ClassSiftCfg.item[i].key == strSelect)
            {
                m_ClassSiftIndex = m_ClassSiftCfg.item[i].index;
                break;
            }
        }
        mCurPage = 0;
        ClearPage();

        if (m_search_list != null)
        {
            m_search_list.Clear();
        }

        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    /// <summary>
    /// Same as the role handler for the level filter.
    /// </summary>
    private void OnChangePopupLevelSift()
    {
        if (m_CurrPBTradeCfg == null || m_PopupLevelSift == null || m_LevelSiftCfg == null || m_LevelSiftCfg.item == null)
        {
            return;
        }
        string strSelect = m_PopupLevelSift.value;
        if (m_PopupLevelSiftValue != null)
            m_PopupLevelSiftValue.text = m_PopupLevelSift.value;

        for (int i = 0; i < m_LevelSiftCfg.item.Count; i++)
        {
            if (m_LevelSiftCfg.item[i] == null)
            {
                continue;
            }
            if (m_LevelSiftCfg.item[i].key == strSelect)
            {
                m_LevelSiftIndex = m_LevelSiftCfg.item[i].index;
                break;
            }
        }
        mCurPage = 0;
        ClearPage();

        if (m_search_list != null)
        {
            m_search_list.Clear();
        }

        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    /// <summary>
    /// Same as the role handler for the up filter.
    /// </summary>
    private void OnChangePopupUpSift()
    {
        if (m_CurrPBTradeCfg == null || m_PopupUpSift == null || m_UpSiftCfg == null || m_UpSiftCfg.item == null)
        {
            return;
        }
        string strSelect = m_PopupUpSift.value;
        if (m_PopupUpSiftValue != null)
            m_PopupUpSiftValue.text = m_PopupUpSift.value;

        for (int i = 0; i < m_UpSiftCfg.item.Count; i++)
        {
            if (m_UpSiftCfg.item[i] == null)
            {
                continue;
            }
            if (m_UpSiftCfg.item[i].key == strSelect)
            {
                m_UpSiftIndex = m_UpSiftCfg.item[i].index;
                break;
            }
        }
        mCurPage = 0;
        ClearPage();

        if (m_search_list != null)
        {
            m_search_list.Clear();
        }

        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    /// <summary>
    /// Closes the sift window without searching. It restores the sort selection to the last applied
    /// cfg, then shows the buy list, the pager and the empty hint according to the current
    /// listings.
    /// </summary>
    private void OnClickSiftCloseBtn()
    {
        if (m_SiftWindow != null)
        {
            m_SiftWindow.SetActive(false);
        }
        //回溯排序列表上的选择上一个
        UpdateSortListViewSelect(m_FrontTradeCfg);

        if (m_BuyListView != null)
        {
            m_BuyListView.gameObject.SetActive(true);
        }
        if (m_PageObj != null)
        {
            m_PageObj.SetActive(true);
        }
        List<ConsignGoods> tempConsignList = Singleton<ConsignManager>.GetInstance().mConsignList;
        if (tempConsignList == null || tempConsignList.Count <= 0)
        {
            if (m_None != null)
            {
                m_None.SetActive(true);
            }
        }
        else
        {
            if (m_None != null)
            {
                m_None.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Toggles the price order and flips the arrow by setting the y scale to -1 for descending. It
    /// then resends the search at the current page, without going back to page 0.
    /// </summary>
    private void OnClickPriceSortBtn()
    {
        m_bdesc = !m_bdesc;
        if (m_bdesc)
        {
            if (m_PriceSortImg != null)
                m_PriceSortImg.transform.localScale = new Vector3(1, -1, 1);
        }
        else
        {
            if (m_PriceSortImg != null)
                m_PriceSortImg.transform.localScale = Vector3.one;
        }
        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }

    private void OnMallTryChanged(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
            return;
        CSuperGoods tempSuperGood = null;
        eve.GetParameter(ref tempSuperGood, 0);
    }

    private void OnMoneyChange(ClientEvent eve)
    {
        OnUpdateMoney();
    }

    /// <summary>
    /// OpenSelectShopTab runs only while the panel is visible, so shop data arriving while it is
    /// hidden selects nothing.
    /// </summary>
    private void OnShopInfoChanged(ClientEvent eve)
    {
        //还没打开界面的时候，无需打开
        if (!GameUIManager.instance.IsPanelVisible("mall_panel"))
            return;

        OpenSelectShopTab();
    }

    /// <summary>
    /// The event's first parameter is the goods id whose row is redrawn.
    /// </summary>
    private void OnShopItemChanged(ClientEvent eve)
    {
        //还没打开界面的时候，无需打开
        if (!GameUIManager.instance.IsPanelVisible("mall_panel"))
            return;

        int goodsId = 0;
        eve.GetParameterInt32(ref goodsId, 0);
        FillShopChange(goodsId);
    }


    /// <summary>
    /// The buy list and page text refresh only while the Buy page is active; listing events on the
    /// Sell page are ignored, and the reverse holds for the own-listing handlers below.
    /// </summary>
    private void OnConsignListChanged(ClientEvent eve)
    {
        if (mTabState != TabState.Buy)
            return;

        SetPage();
        PlushBuyList();
    }

    private void OnMyConsignListFlush(ClientEvent eve)
    {
        if (mTabState != TabState.Sell)
            return;

        PlushSellList();
    }


    /// <summary>
    /// Also confirms the new listing to the player with the CONSIGN_SUCCESS message.
    /// </summary>
    private void OnAddMyConsign(ClientEvent eve)
    {
        if (mTabState != TabState.Sell)
            return;

        PlushSellList();

        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("CONSIGN_SUCCESS");
    }

    private void OnUpdateMyConsign(ClientEvent eve)
    {
        if (mTabState != TabState.Sell)
            return;

        PlushSellList();
    }

    private void OnRemoveMyConsign(ClientEvent eve)
    {
        if (mTabState != TabState.Sell)
            return;

        PlushSellList();
    }

    private void OnRemoveConsign(ClientEvent eve)
    {
        if (mTabState != TabState.Buy)
            return;

        SetPage();
        PlushBuyList();
    }

    private void OnSelectMyConsign(ClientEvent eve)
    {
        int index = 0;
        eve.GetParameterInt32(ref index, 0);

        GameItemSlot tempItem = Singleton<PlayerInvManager>.GetInstance().GetItem(INVENTORY.TInventory.enBag, index);
        if (tempItem == null)
            return;

        ItemSheet tempSheet = tempItem.GetSheet();
        if (tempSheet == null)
            return;
    }

    private void OnNBConsign(ClientEvent eve)
    { }

    #region 交易产生变化
    /// <summary>
    /// Re-runs the current search at the current page after a purchase so the bought listing's
    /// change shows; with no current cfg nothing is sent.
    /// </summary>
    void OnConsignBuySuccess(ClientEvent eve)
    {
        if (m_CurrPBTradeCfg == null)
            return;
        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
    }
    #endregion

    // 捏脸外形发生变化
    void OnOpenAvatar(ClientEvent eve)
    {
        if (m_AvatarSprite != null)
        {
            m_AvatarSprite.gameObject.SetActive(true);
            Singleton<AvatarManager>.GetInstance().InitAvatar(CameraRender.ERenderTargetType.EFullRenderTarget, true);
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);

            // The Buy page hides the avatar, so the rebuilt preview is hidden again while the
            // trade tab is on Buy.
            if (this.m_MallTabType == MallTabType.MTT_JiaoYiShop && this.mTabState == TabState.Buy)
            {
                m_AvatarSprite.gameObject.SetActive(false);
            }
        }
    }

    void OnCloseAvatar(ClientEvent eve)
    {
        if (m_AvatarSprite != null)
        {
            m_AvatarSprite.gameObject.SetActive(false);
        }
    }

    void SetFrontTradeCfg()
    { }

    /// <summary>
    /// Hides the four filter popups through NGUITools.SetActiveSelf.
    /// </summary>
    private void HidePoplist()
    {
        if (m_PopupRoleSift != null)
            NGUITools.SetActiveSelf(m_PopupRoleSift.gameObject, false);
        if (m_PopupClassSift != null)
            NGUITools.SetActiveSelf(m_PopupClassSift.gameObject, false);
        if (m_PopupLevelSift != null)
            NGUITools.SetActiveSelf(m_PopupLevelSift.gameObject, false);
        if (m_PopupUpSift != null)
            NGUITools.SetActiveSelf(m_PopupUpSift.gameObject, false);
    }

    /// <summary>
    /// Handles a sort-list row choice with the chosen trade cfg as its parameter. A hot cfg
    /// requests the hot-sale list, which OnConsignHotSale shows in the sift window. A cfg without
    /// sub items searches at once. A cfg with sub items opens the sift window and waits for
    /// OnTradeSiftChanged.
    /// </summary>
    void OnTradeSortChanged(ClientEvent eve)
    {
        // Skips exactly one event after a programmatic selection cleared the flag, then sets it
        // back to true.
        if (!m_bShowSiftWindow)
        {
            this.m_bShowSiftWindow = true;
            return;
        }
        if (eve == null || eve.GetParametersCout() < 1)
            return;
        PBTradeCfg tradeCfg = null;
        eve.GetParameter(ref tradeCfg, 0);
        if (tradeCfg == null)
            return;

        m_CurrPBTradeCfg = tradeCfg;

        if (m_BuyListView != null)
        {
            m_BuyListView.gameObject.SetActive(true);
        }
        if (m_PageObj != null)
        {
            m_PageObj.SetActive(true);
        }
        if (tradeCfg.sifttype == (int)ESiftType.EST_Hot)
        {
            if (m_SiftWindow != null)
            {
                m_SiftWindow.SetActive(false);
            }
            T3MsgHandle.MsgTrade.SendConsignHotSaleRequest();
        }
        else if (tradeCfg.item == null || tradeCfg.item.Count == 0)
        {
            if (m_SiftWindow != null)
            {
                m_SiftWindow.SetActive(false);
            }
            PlushPopulist(m_CurrPBTradeCfg);
            mCurPage = 0;
            ClearPage();
            // Runs after PlushPopulist, so this request goes out with all four filter indices at 0
            // and with empty site and search lists.
            ClearPopuData();
            T3MsgHandle.MsgTrade.SendConsignSearchRequest(tradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
                xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);

            m_FrontTradeCfg = m_CurrPBTradeCfg;
        }
        else
        {
            PlushSiftList(tradeCfg);
        }
        HidePoplist();
    }

    /// <summary>
    /// Sets up the filter popups for a trade cfg. It resets the price order and hides all four
    /// popups first. A hot cfg or an empty search string keeps them hidden. Otherwise search is a
    /// comma list of sift type ids, and each valid id shows its popup with a value taken from the
    /// sheet, or from the cfg's default item when no sheet is given.
    /// </summary>
    private void PlushPopulist(PBTradeCfg tradeCfg, ItemSheet itemSheet = null, PetSheet petSheet = null)
    {
        if (tradeCfg == null)
            return;

        m_bdesc = false;

        if (m_PriceSortImg != null)
            m_PriceSortImg.transform.localScale = Vector3.one;

        if (m_PopupRoleSift != null)
            m_PopupRoleSift.gameObject.SetActive(false);

        if (m_PopupClassSift != null)
            m_PopupClassSift.gameObject.SetActive(false);

        if (m_PopupLevelSift != null)
            m_PopupLevelSift.gameObject.SetActive(false);

        if (m_PopupUpSift != null)
            m_PopupUpSift.gameObject.SetActive(false);

        if (tradeCfg.sifttype == (int)ESiftType.EST_Hot || string.IsNullOrEmpty(tradeCfg.search))
        {
            return;
        }

        string[] tempTotalValue = tradeCfg.search.Split(',');
        PBSiftCfg tempSiftCfg = null;
        for (int i = 0; i < tempTotalValue.Length; i++)
        {
            // Only the first four entries are used, one for each popup.
            if (i > 3)
                continue;
            int status = 0;
            // An entry that does not parse, such as "a" in "a,2", is skipped, and so is an id with
            // no sift cfg.
            bool bStatus = Int32.TryParse(tempTotalValue[i], out status);
            if (!bStatus)
            {
                continue;
            }
            tempSiftCfg = Singleton<ConsignManager>.GetInstance().GetPBSiftCfg(status);
            if (tempSiftCfg == null || tempSiftCfg.item == null)
            {
                continue;
            }

            // The default item is the one whose index equals the cfg's defaultindex; when none is
            // found, the fallback values below are used.
            PBSearchConditionCfg defaultCfg = null;
            for (int j = 0; j < tempSiftCfg.item.Count; j++)
            {
                if (tempSiftCfg.item[j] == null)
                    continue;
                if (tempSiftCfg.item[j].index == tempSiftCfg.defaultindex)
                {
                    defaultCfg = tempSiftCfg.item[j];
                    break;
                }
            }

            switch (status)
            {
                case (int)PBSiftType.BST_Role:
                    if (itemSheet == null && petSheet == null)
                    {
                        if (defaultCfg != null)
                        {
                            PlushPopuRoleList(tempSiftCfg, true, (uint)defaultCfg.suit);
                        }
                        else
                        {
                            PlushPopuRoleList(tempSiftCfg, true, 0);
                        }
                    }
                    else if (itemSheet != null)
                    {
                        PlushPopuRoleList(tempSiftCfg, false, itemSheet.GetRoleReq());
                    }
                    else if (petSheet != null)
                    {
                        if (defaultCfg != null)
                        {
                            PlushPopuRoleList(tempSiftCfg, true, (uint)defaultCfg.suit);
                        }
                        else
                        {
                            PlushPopuRoleList(tempSiftCfg, true, 0);
                        }
                    }

                    if (m_PopupRoleSift != null)
                        m_PopupRoleSift.gameObject.SetActive(true);

                    break;
                case (int)PBSiftType.BST_Class:
                    if (itemSheet == null && petSheet == null)
                    {
                        if (defaultCfg != null)
                        {
                            PlushPopuClassList(tempSiftCfg, true, (TItemClass)defaultCfg.@class);
                        }
                        else
                        {
                            PlushPopuClassList(tempSiftCfg, true, TItemClass.UnKnown);
                        }
                    }
                    else if (itemSheet != null)
                    {
                        PlushPopuClassList(tempSiftCfg, false, itemSheet.ItemClass);
                    }
                    else if (petSheet != null)
                    {
                        // A pet sheet's class is cast to the item class type so it can be matched
                        // against the entries' class values.
                        PlushPopuClassList(tempSiftCfg, false, (TItemClass)petSheet.PetClass);
                    }
                    if (m_PopupClassSift != null)
                        m_PopupClassSift.gameObject.SetActive(true);
                    break;
                case (int)PBSiftType.BST_Level:
                    if (itemSheet == null && petSheet == null)
                    {
                        if (defaultCfg != null)
                        {
                            PlushPopuLevelList(tempSiftCfg, true, defaultCfg.start);
                        }
                        else
                        {
                            PlushPopuLevelList(tempSiftCfg, true, 0);
                        }
                    }
                    else if (itemSheet != null)
                    {
                        PlushPopuLevelList(tempSiftCfg, false, itemSheet.userMinLevel);
                    }
                    else if (petSheet != null)
                    {
                        PlushPopuLevelList(tempSiftCfg, false, petSheet.PetClassUpMinLevel);
                    }
                    if (m_PopupLevelSift != null)
                        m_PopupLevelSift.gameObject.SetActive(true);
                    break;
                case (int)PBSiftType.BST_Up:
                    // Only a pet sheet supplies its own grade; with an item sheet or no sheet, the
                    // default item or e_Variation is used.
                    if (petSheet == null)
                    {
                        if (defaultCfg != null)
                        {
                            PlushPopuUpList(tempSiftCfg, true, (EPetAvtiveType)defaultCfg.ug);
                        }
                        else
                        {
                            PlushPopuUpList(tempSiftCfg, true, EPetAvtiveType.e_Variation);
                        }
                    }
                    else
                    {
                        PlushPopuUpList(tempSiftCfg, false, (EPetAvtiveType)petSheet.PetGrade);
                    }
                    if (m_PopupUpSift != null)
                        m_PopupUpSift.gameObject.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// Stores the cfg for the change handler and selects the first entry whose suit equals roleReq,
    /// setting its index and label. With no match, the index stays as it was.
    /// </summary>
    private void PlushPopuRoleList(PBSiftCfg siftCfg, bool isDefault, uint roleReq)
    {
        if (siftCfg == null || siftCfg.item == null || m_PopupRoleSift == null)
            return;

        m_RoleSiftCfg = siftCfg;

        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            if (siftCfg.item[i].suit == roleReq)
            {
                m_RoleSiftIndex = siftCfg.item[i].index;
                if (m_PopupRoleSiftValue != null)
                    m_PopupRoleSiftValue.text = siftCfg.item[i].key;
                break;
            }
        }
    }

    /// <summary>
    /// Selects the first entry whose class equals the given class and sets its index and label.
    /// </summary>
    private void PlushPopuClassList(PBSiftCfg siftCfg, bool isDefault, TItemClass tclass)
    {
        if (siftCfg == null || siftCfg.item == null || m_PopupClassSift == null)
            return;
        m_ClassSiftCfg = siftCfg;
        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            if (siftCfg.item[i].@class == (int)tclass)
            {
                m_ClassSiftIndex = siftCfg.item[i].index;
                if (m_PopupClassSiftValue != null)
                    m_PopupClassSiftValue.text = siftCfg.item[i].key;
                break;
            }
        }
    }

    /// <summary>
    /// Selects the entry whose start..end range contains the level: with ranges 1-29 and 30-59,
    /// level 35 picks the second entry.
    /// </summary>
    private void PlushPopuLevelList(PBSiftCfg siftCfg, bool isDefault, int level)
    {
        if (siftCfg == null || siftCfg.item == null || m_PopupLevelSift == null)
            return;

        m_LevelSiftCfg = siftCfg;

        if (isDefault)
        {
            for (int i = 0; i < siftCfg.item.Count; i++)
            {
                if (siftCfg.item[i] == null)
                    continue;
                if (siftCfg.item[i].start <= level && siftCfg.item[i].end >= level)
                {
                    m_LevelSiftIndex = siftCfg.item[i].index;
                    if (m_PopupLevelSiftValue != null)
                    {
                        m_PopupLevelSiftValue.text = siftCfg.item[i].key;
                        break;
                    }
                }
            }
        }
        else
        {
            // This loop has no break, so the last matching entry decides: with ranges 30-59 and
            // 50-69, level 55 picks the second.
            for (int i = 0; i < siftCfg.item.Count; i++)
            {
                if (siftCfg.item[i] == null)
                    continue;
                if (siftCfg.item[i].start <= level && siftCfg.item[i].end >= level)
                {
                    m_LevelSiftIndex = siftCfg.item[i].index;
                    if (m_PopupLevelSiftValue != null)
                        m_PopupLevelSiftValue.text = siftCfg.item[i].key;
                }
            }
        }
    }

    /// <summary>
    /// Selects the first entry whose ug value equals the given type.
    /// </summary>
    private void PlushPopuUpList(PBSiftCfg siftCfg, bool isDefault, EPetAvtiveType type)
    {
        if (siftCfg == null || siftCfg.item == null || m_PopupUpSift == null)
            return;

        m_UpSiftCfg = siftCfg;

        for (int i = 0; i < siftCfg.item.Count; i++)
        {
            if (siftCfg.item[i] == null)
                continue;
            if (siftCfg.item[i].ug == (int)type)
            {
                m_UpSiftIndex = siftCfg.item[i].index;
                if (m_PopupUpSiftValue != null)
                    m_PopupUpSiftValue.text = siftCfg.item[i].key;
                break;
            }
        }
    }


    /// <summary>
    /// Swaps the buy list, pager and hint for the sift window, with one SiftItem row per sub item
    /// of the cfg; with zero sub items, only the inner list is hidden.
    /// </summary>
    private void PlushSiftList(PBTradeCfg tradeCfg)
    {
        if (tradeCfg == null || tradeCfg.item == null || m_SiftWindow == null || m_SiftListView == null)
            return;

        if (m_BuyListView != null)
            m_BuyListView.gameObject.SetActive(false);

        if (m_PageObj != null)
            m_PageObj.SetActive(false);

        if (m_None != null)
            m_None.SetActive(false);

        m_SiftWindow.SetActive(true);
        if (tradeCfg.item.Count <= 0)
        {
            m_SiftListView.gameObject.SetActive(false);
            return;
        }
        m_SiftListView.gameObject.SetActive(true);
        m_SiftListView.Clear();

        int count = tradeCfg.item.Count;
        m_SiftListView.AddItem<SiftItem>(count);
    }

    /// <summary>
    /// Shows ConsignManager's hot-sale list in the sift window the same way PlushSiftList shows sub
    /// items.
    /// </summary>
    private void OnConsignHotSale(ClientEvent eve)
    {
        List<PBMsgHotItem> tempHotList = Singleton<ConsignManager>.GetInstance().m_ConsignHotSaleList;
        if (tempHotList == null || m_SiftWindow == null || m_SiftListView == null)
            return;

        if (m_BuyListView != null)
            m_BuyListView.gameObject.SetActive(false);

        if (m_PageObj != null)
            m_PageObj.SetActive(false);

        if (m_None != null)
            m_None.SetActive(false);

        m_SiftWindow.SetActive(true);
        if (tempHotList.Count <= 0)
        {
            m_SiftListView.gameObject.SetActive(false);
            return;
        }
        m_SiftListView.gameObject.SetActive(true);
        m_SiftListView.Clear();

        int count = tempHotList.Count;
        m_SiftListView.AddItem<SiftItem>(count);
    }

    /// <summary>
    /// The chosen sift row's parameter is first read as a sub-item cfg. If that gives nothing, it
    /// is read as a hot item. Both paths reset the filters and restart at page 0, send a search,
    /// return to the buy list and record the cfg as the last applied one.
    /// </summary>
    private void OnTradeSiftChanged(ClientEvent eve)
    {
        if (m_CurrPBTradeCfg == null || eve == null || eve.GetParametersCout() < 1)
            return;

        PBItemCfg tradeCfg = null;
        PBMsgHotItem hotCfg = null;
        eve.GetParameter(ref tradeCfg, 0);
        if (tradeCfg != null)
        {
            ClearPopuData();

            mOpenTradeCfg = m_CurrPBTradeCfg;

            // The sub item's site types become the site filter for this search and for later page
            // and filter requests.
            if (m_CurrSiteList == null)
            {
                m_CurrSiteList = new List<int>();
            }
            m_CurrSiteList.Clear();

            if (tradeCfg.typeItem != null)
            {
                for (int i = 0; i < tradeCfg.typeItem.Count; i++)
                {
                    if (tradeCfg.typeItem[i] == null)
                    {
                        continue;
                    }
                    m_CurrSiteList.Add(tradeCfg.typeItem[i].sitetype);
                }
            }
            PlushPopulist(m_CurrPBTradeCfg);
            mCurPage = 0;
            ClearPage();

            T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
                xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
            if (m_BuyListView != null)
            {
                m_BuyListView.gameObject.SetActive(true);
            }
            if (m_PageObj != null)
            {
                m_PageObj.SetActive(true);
            }
            if (m_SiftWindow != null)
            {
                m_SiftWindow.SetActive(false);
            }

            m_FrontTradeCfg = m_CurrPBTradeCfg;
            return;
        }
        //处理查询
        eve.GetParameter(ref hotCfg, 0);
        if (hotCfg != null)
        {
            ClearPopuData();
            if (m_search_list == null)
            {
                m_search_list = new List<int>();
            }
            m_search_list.Clear();
            // A hot item searches by its single sheet id, and its cfg comes from the item or pet
            // sheet; a sheet with no cfg sends nothing.
            m_search_list.Add(hotCfg.sheet_id);

            ItemSheet tempItem = null;
            PetSheet tempPet = null;
            PBTradeCfg tempTradeCfg = GetPBTradeCfg((uint)hotCfg.sheet_id, ref tempItem, ref tempPet);
            if (tempTradeCfg == null)
                return;

            m_CurrPBTradeCfg = tempTradeCfg;
            mOpenTradeCfg = tempTradeCfg;
            PlushPopulist(tempTradeCfg, tempItem, tempPet);
            UpdateSortListViewSelect(tempTradeCfg);
            mCurPage = 0;
            ClearPage();
            T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
                xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
            if (m_BuyListView != null)
            {
                m_BuyListView.gameObject.SetActive(true);
            }
            if (m_PageObj != null)
            {
                m_PageObj.SetActive(true);
            }
            if (m_SiftWindow != null)
            {
                m_SiftWindow.SetActive(false);
            }

            m_FrontTradeCfg = m_CurrPBTradeCfg;
            return;
        }
    }

    /// <summary>
    /// Handles an item id chosen from the search. It records it in the history and makes it the
    /// only search id, derives the trade cfg and popups from its sheet and reselects the sort row.
    /// It then searches from page 0 and closes the search window. An id of 0, or a sheet with no
    /// cfg, sends nothing.
    /// </summary>
    private void OnTradeSearchItemChanged(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }

        uint itemId = 0;
        eve.GetParameterUInt32(ref itemId, 0);

        if (itemId <= 0)
            return;

        ClearPopuData();
        Singleton<ConsignManager>.GetInstance().AddSearchHistoryItem(itemId);
        if (m_search_list == null)
        {
            m_search_list = new List<int>();
        }
        m_search_list.Clear();
        m_search_list.Add((int)itemId);

        ItemSheet tempItem = null;
        PetSheet tempPet = null;
        PBTradeCfg tempTradeCfg = GetPBTradeCfg(itemId, ref tempItem, ref tempPet);
        if (tempTradeCfg == null)
            return;

        m_CurrPBTradeCfg = tempTradeCfg;
        //设置当前TRADE祝配置
        mOpenTradeCfg = tempTradeCfg;
        PlushPopulist(tempTradeCfg, tempItem, tempPet);
        // A search started from a trade-tab link selects the sort row with isFrist true, so that
        // selection's sort event is skipped, and then clears the link flag.
        if (m_ObtainByJiaoyi)
        {
            UpdateSortListViewSelect(tempTradeCfg, true);

            m_ObtainByJiaoyi = false;
        }
        else
        {
            UpdateSortListViewSelect(tempTradeCfg);
        }
        mCurPage = 0;
        ClearPage();
        T3MsgHandle.MsgTrade.SendConsignSearchRequest(m_CurrPBTradeCfg.sifttype, m_CurrSiteList, m_RoleSiftIndex, m_LevelSiftIndex, m_ClassSiftIndex, m_UpSiftIndex, mCurPage * xyjClient.Setting.ConsignRequestNb,
            xyjClient.Setting.ConsignRequestNb, m_search_list, m_bdesc);
        //设置当前TRADE祝配置
        m_FrontTradeCfg = m_CurrPBTradeCfg;

        if (m_SiftWindow != null)
        {
            m_SiftWindow.SetActive(false);
        }

        //关闭输入框控件
        OnClickSearchCloseBtn();
    }

    /// <summary>
    /// Selects the sort row with the same sifttype as the cfg. The show flag is cleared before the
    /// selection. With isFrist true it stays cleared, so OnTradeSortChanged skips the next event;
    /// otherwise it is set back to true right after.
    /// </summary>
    private void UpdateSortListViewSelect(PBTradeCfg tempTradeCfg, bool isFrist = false)
    {
        if (m_SortListView == null || tempTradeCfg == null)
            return;

        List<PBTradeCfg> tempTradeList = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgList();
        if (tempTradeList == null)
            return;

        for (int i = 0; i < tempTradeList.Count; i++)
        {
            if (tempTradeList[i] == null)
            {
                continue;
            }
            if (tempTradeList[i].sifttype == tempTradeCfg.sifttype)
            {
                m_bShowSiftWindow = false;
                m_SortListView.MoveTo(i, true);
                m_SortListView.SetSelectByIndex(i);
                if (!isFrist)
                {
                    m_bShowSiftWindow = true;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Looks the id up first as an item sheet, whose cfg comes from ConsignManager, then as a pet
    /// sheet, which uses the pet cfg. It returns null and leaves both refs unchanged when the id is
    /// neither.
    /// </summary>
    private PBTradeCfg GetPBTradeCfg(uint itemId, ref ItemSheet tempItemSheet, ref PetSheet tempPetSheet)
    {
        ItemSheet tempItem = Singleton<SheetManager>.GetInstance().GetSheetByID(itemId) as ItemSheet;
        if (tempItem != null)
        {
            tempItemSheet = tempItem;
            PBTradeCfg tempTradeCfg = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgByItemSheet(tempItem);
            return tempTradeCfg;
        }

        PetSheet tempPet = Singleton<SheetManager>.GetInstance().GetSheetByID(itemId) as PetSheet;
        if (tempPet != null)
        {
            tempPetSheet = tempPet;
            return GetPBTradeCfg(ESiftType.EST_Pet);
        }
        return null;
    }

    /// <summary>
    /// Returns the first trade cfg whose sifttype equals the given type, or null when the list is
    /// missing or has no such entry.
    /// </summary>
    private PBTradeCfg GetPBTradeCfg(ESiftType type)
    {
        List<PBTradeCfg> tempTradeList = Singleton<ConsignManager>.GetInstance().GetPBTradeCfgList();
        if (tempTradeList == null)
            return null;
        for (int i = 0; i < tempTradeList.Count; i++)
        {
            if (tempTradeList[i] == null)
            {
                continue;
            }
            if (tempTradeList[i].sifttype == (int)type)
            {
                return tempTradeList[i];
            }
        }
        return null;
    }
    private void OnConsignShowInfoRespose(ClientEvent eve)
    {
        if (mTabState != TabState.Buy)
            return;
    }
}
