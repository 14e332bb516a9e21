/*
 * Caches the mall catalogue the server sends and answers lookups over it for the shop panels.
 * Server data arrives either as a bit stream or as protobuf responses. ImpulseShopInfo and
 * DisposeMallInfoResponse rebuild mShopList and mOtherShopList. ReceiveShopInfo and
 * OnMysteryInfoChanged maintain the mystery shop and the lucky list. Sold notices update remaining
 * quantities and then raise client events. Shops are split by the comma list in the FiltrateShop
 * setting, and mShopList stays index-aligned with mShopTextInfoList, which the lookups by name
 * depend on. Init must run to hook the tooltip event and the shop type config. The class also
 * previews wings, hair and body on the player avatar.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;
using GameUI;
using ZentaRix;
using FenteDex;
using T3MsgHandle;
using T3Network;
using T3Sheets;
using UnityEngine;

internal class SuperTradeManager : Singleton<SuperTradeManager>
{
    /// <summary>
    /// Message sub-types, read as the first int of a mystery update; only Lucky and OnSold are
    /// handled.
    /// </summary>
    private enum EMysteryMsgType
    {
        Lucky = 0,
        OnSold = 1,
        Unknow = 2
    }

    public const int InvalidId = -1;

    public int m_CurrRefreshStoreId;
    public int m_StoreBuyIndex;
    public int m_StoreNpcID;
    public RefreshType m_RefreshType;
    public RefreshStore m_RefreshStore = new RefreshStore();

    /// <summary>
    /// Shop tab layouts from the shop type XML config, one StoreType per typelist element that has
    /// attributes.
    /// </summary>
    public List<StoreType> m_RefreshShopType = new List<StoreType>();

    /// <summary>
    /// Shops shown in the mall, in server order. Entry i matches mShopTextInfoList[i], because a
    /// rebuild adds both under the same condition.
    /// </summary>
    public List<CSuperShop> mShopList = new List<CSuperShop>();
    public List<uint> mLuckyInfos = new List<uint>();

    /// <summary>
    /// Shops named in the FiltrateShop setting. The list is created by the first rebuild and
    /// searched only by GetOtherShop.
    /// </summary>
    public List<CSuperShop> mOtherShopList;
    public CMysteryShop mMysteryShop;

    /// <summary>
    /// Bulletin and tab text for each mShopList entry, filled during a rebuild by
    /// CSuperShop.SetShopTypeInfo through AddShopTextInfo.
    /// </summary>
    private List<ShopTextInfo> mShopTextInfoList = new List<ShopTextInfo>();
    /// <summary>
    /// 是否首次打开面板
    /// </summary>
    public bool mIsFirstOpen = true;
    private TSHOPTYPE mShopType;
    /// <summary>
    /// 调用岩人拉取时使用的CSuperGoods对象
    /// </summary>
    public CSuperGoods mTempSuperGoods;

    /// <summary>
    /// Called from CSuperShop.SetShopTypeInfo. Appending in call order keeps this list aligned with
    /// mShopList.
    /// </summary>
    public void AddShopTextInfo(ShopTextInfo shopTextInfo)
    {
        mShopTextInfoList.Add(shopTextInfo);
    }

    /// <summary>
    /// Clears the cached shops first, then registers the tooltip handler and the loader for the
    /// shop type config. Free removes only the handler.
    /// </summary>
    public void Init()
    {
        Clear();
        ClientEventManager.GetInstance()
            .AddProcessFunction(GameEventID.GEMysteryToolTip, OnMysteryToolTip);

        ConfigLoaderManager.GetInstance().AddLoadConfigFunction(EConfigID.eCShopType, "shop_tpye", LoadShopTypeConfig, null);
    }

    // 析构
    public void Free()
    {
        ClientEventManager.GetInstance()
            .RemoveProcessFunction(GameEventID.GEMysteryToolTip, OnMysteryToolTip);
    }

    /// <summary>
    /// Entries are set to null, not removed, so mShopList keeps its length. Index lookups after
    /// Clear can return null shops until the next rebuild.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < mShopList.Count; i++)
        {
            mShopList[i] = null;
        }
        mMysteryShop = null;
        mIsFirstOpen = true;
    }

    /// <summary>
    /// Replaces m_RefreshShopType from XML text. Elements other than typelist are skipped. Only
    /// nodes with attributes, in practice typelist elements, create a StoreType; its type attribute
    /// defaults to 0 and its subtree is parsed by StoreType.LoadShopTab.
    /// </summary>
    private void LoadShopTypeConfig(string xmlText)
    {
        m_RefreshShopType.Clear();

        XmlReader xmlReader = XmlReader.Create(new StringReader(xmlText));
        if (xmlReader == null)
            return;

        while (xmlReader.Read())
        {
            if (xmlReader.MoveToContent() == XmlNodeType.Element && xmlReader.Name != "typelist")
                continue;

            StoreType storeType = new StoreType();
            if (xmlReader.HasAttributes)
            {
                storeType.m_Type = ScriptsLoader.ParseXMLToInt32(xmlReader.GetAttribute("type"), 0);

                XmlReader subxmlReader = xmlReader.ReadSubtree();
                if (subxmlReader == null)
                    return;
                storeType.LoadShopTab(subxmlReader);

                m_RefreshShopType.Add(storeType);
            }
        }

        xmlReader.Close();
    }

    // 点击神秘轮盘中物品的ToolTips
    void OnMysteryToolTip(ClientEvent eve)
    {
        // Event parameter 0 is a sheet id written as text. A non-numeric or overflowing value
        // throws in Convert.ToUInt32 and is only logged; ids that are not item sheets show
        // nothing.
        try
        {
            string strDisplayID = string.Empty;
            eve.GetParameterString(ref strDisplayID, 0);
            uint sheetID = System.Convert.ToUInt32(strDisplayID);

            ItemSheet item = SheetManager.GetInstance().GetSheetByID(sheetID) as ItemSheet;
            if (item == null)
                return;

            CommonTipsManager.GetInstance().ShowItemToolTip(item, ShowTipsType.STT_ItemSheet);
        }
        catch (System.Exception e)
        {
			DebugLog.LogException(e.Message);
        }
    }

    public void SetShopType(TSHOPTYPE shopType)
    {
        mShopType = shopType;
    }

    public TSHOPTYPE GetShopType()
    {
        return mShopType;
    }

    // 得到商店中的商品 后端处理
    public CSuperGoods GetMysteryGoods(int id)
    {
        // Returns null before any mystery shop data has arrived, and after Clear.
        if (mMysteryShop == null)
        {
            return null;
        }

        return mMysteryShop.GetGoods(id);
    }

    /// <summary>
    /// Direct lookup by shop index and tab index. Unlike the GetShop overloads that return lists,
    /// it applies no visibility or time filter.
    /// </summary>
    public CSuperGoods GetGoods(TSHOPTYPE type, Common.GoodsSubTab goodsSubTab, int id)
    {
        if (type < 0)
            return null;
        CSuperShop superShop = GetShop(type);
        if (superShop == null)
            return null;
        // For example, tab index 3 in a shop with 3 tabs returns null instead of indexing out of
        // range.
        if (goodsSubTab >= (Common.GoodsSubTab)superShop._TabSuperGoodList.Count)
            return null;
        List<CSuperGoods> goodsList = superShop._TabSuperGoodList[(int)goodsSubTab];
        if (goodsList == null)
            return null;
        for (int i = 0; i < goodsList.Count; i++)
        {
            if (goodsList[i]._ID == id)
            {
                return goodsList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Scans every shop and tab of mShopList in order and returns the first goods with the id, so
    /// an id on several tabs resolves to its first occurrence. mOtherShopList and the mystery shop
    /// are not searched.
    /// </summary>
    public CSuperGoods GetGoods(int id)
    {
        if (mShopList == null)
            return null;
        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;
            CSuperShop superShop = mShopList[i];
            if (superShop._TabSuperGoodList == null)
                continue;
            for (int j = 0; j < superShop._TabSuperGoodList.Count; j++)
            {
                if (superShop._TabSuperGoodList[j] == null)
                    continue;
                List<CSuperGoods> goodsList = superShop._TabSuperGoodList[j];
                for (int x = 0; x < goodsList.Count; x++)
                {
                    if (goodsList[x] == null)
                        continue;
                    if (goodsList[x]._ID == id)
                    {
                        return goodsList[x];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns a new filtered list: goods must be visible, not past their end time, and have an
    /// item sheet. An out-of-range or unknown index gives an empty list rather than null, for
    /// example shop index 2 when there are two shops.
    /// </summary>
    public List<CSuperGoods> GetShop(TSHOPTYPE shopType, GoodsSubTab goodsSubType)
    {
        List<CSuperGoods> goodsList = new List<CSuperGoods>();
        if (goodsSubType == GoodsSubTab.UnKnown)
            return goodsList;
        CSuperShop superShop = new CSuperShop();
        if (shopType < 0)
            return goodsList;
        if (shopType >= (TSHOPTYPE)mShopList.Count)
            return goodsList;
        superShop = mShopList[(int)shopType];
        if (superShop == null || superShop._TabSuperGoodList == null)
            return goodsList;
        if (goodsSubType >= (GoodsSubTab)superShop._TabSuperGoodList.Count)
            return goodsList;
        List<CSuperGoods> shopGoodsList = superShop._TabSuperGoodList[(int)goodsSubType];

        if (shopGoodsList == null)
            return goodsList;

        for (int i = 0; i < shopGoodsList.Count; i++)
        {
            if (shopGoodsList[i] == null)
                continue;
            CSuperGoods goods = shopGoodsList[i];
            if (goods == null || !goods.IsVisable())
                continue;

            if (goods._TimeLimited && goods._EndTime < ClientCommon.GetServerCurTime())
                continue;

            ItemSheet item = SheetManager.GetInstance().GetItemSheet(goods._GoodsSheet);
            if (item == null)
                continue;
            goodsList.Add(goods);
        }
        return goodsList;
    }

    /// <summary>
    /// Looks for goods made from the named item sheet, trying the type names in fixed order:
    /// shopred, shopvip, shoptime, shopblue. Only the first shop with each type name is searched.
    /// On success the out parameters hold the type name, the tab index and the goods.
    /// </summary>
    public bool GetOpenShopStateBySheetName(string sheetName, ref string key, ref GoodsSubTab goodsSubType, ref CSuperGoods goods)
    {
        if (mShopList == null)
            return false;
        CSuperShop superShop = new CSuperShop();
        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;
            if (mShopList[i].mTypeName == "shopred")
            {
                superShop = mShopList[i];
                if (superShop != null)
                {
                    bool result = GetOpenShopStateBySheetName(superShop, sheetName, ref key, ref goodsSubType, ref goods);
                    if (result)
                        return true;
                }

                break;
            }
        }

        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;
            if (mShopList[i].mTypeName == "shopvip")
            {
                superShop = mShopList[i];
                if (superShop != null)
                {
                    bool result = GetOpenShopStateBySheetName(superShop, sheetName, ref key, ref goodsSubType, ref goods);
                    if (result)
                        return true;
                }

                break;
            }
        }

        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;
            if (mShopList[i].mTypeName == "shoptime")
            {
                superShop = mShopList[i];
                if (superShop != null)
                {
                    bool result = GetOpenShopStateBySheetName(superShop, sheetName, ref key, ref goodsSubType, ref goods);
                    if (result)
                        return true;
                }

                break;
            }
        }

        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;
            if (mShopList[i].mTypeName == "shopblue")
            {
                superShop = mShopList[i];
                if (superShop != null)
                {
                    bool result = GetOpenShopStateBySheetName(superShop, sheetName, ref key, ref goodsSubType, ref goods);
                    if (result)
                        return true;
                }

                break;
            }
        }

        return false;
    }

    /// <summary>
    /// The first match wins, by tab and then by position. Goods are skipped if hidden, expired or
    /// built from a different sheet name. The out parameters change only when a match is found.
    /// </summary>
    private bool GetOpenShopStateBySheetName(CSuperShop superShop, string sheetName, ref string key, ref GoodsSubTab goodsSubType, ref CSuperGoods goods)
    {
        if (superShop == null || superShop._TabSuperGoodList == null || superShop._TabSuperGoodList.Count <= 0)
            return false;

        List<CSuperGoods> superGoodList = new List<CSuperGoods>();
        for (int i = 0; i < superShop._TabSuperGoodList.Count; i++)
        {
            if (superShop._TabSuperGoodList[i] == null || superShop._TabSuperGoodList[i].Count <= 0)
                continue;

            superGoodList = superShop._TabSuperGoodList[i];

            for (int j = 0; j < superGoodList.Count; j++)
            {
                if (superGoodList[j] == null)
                    continue;

                CSuperGoods superGoods = superGoodList[j];
                if (superGoods == null || !superGoods.IsVisable())
                    continue;

                if (superGoods._TimeLimited && superGoods._EndTime < ClientCommon.GetServerCurTime())
                    continue;

                string gresSheet = SheetManager.GetInstance().GetSheetNameByID(superGoods._GoodsSheet);
                if (gresSheet != sheetName)
                    continue;

                key = superShop.mTypeName;
                goodsSubType = (GoodsSubTab)i;
                goods = superGoods;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Finds the first shop whose type name equals key. If none matches, superShop stays a fresh
    /// empty shop and the tab check returns an empty list. Goods pass the same visibility and time
    /// filters as the GetShop overload that takes an index, then RoleLimit, which also drops goods
    /// without an item sheet.
    /// </summary>
    public List<CSuperGoods> GetShop(string key, GoodsSubTab goodsSubType)
    {
        List<CSuperGoods> goodsList = new List<CSuperGoods>();
        if (goodsSubType == GoodsSubTab.UnKnown)
            return goodsList;

        CSuperShop superShop = new CSuperShop();
        for (int i = 0; i < mShopList.Count; i++)
        {
            if (mShopList[i] == null)
                continue;

            if (mShopList[i].mTypeName == key)
            {
                superShop = mShopList[i];
                break;
            }
        }

        if (superShop == null || superShop._TabSuperGoodList == null)
            return goodsList;
        if (goodsSubType >= (GoodsSubTab)superShop._TabSuperGoodList.Count)
            return goodsList;
        List<CSuperGoods> shopGoodsList = superShop._TabSuperGoodList[(int)goodsSubType];
        if (shopGoodsList == null)
            return goodsList;
        for (int i = 0; i < shopGoodsList.Count; i++)
        {
            if (shopGoodsList[i] == null)
                continue;

            CSuperGoods goods = shopGoodsList[i];
            if (goods == null || !goods.IsVisable())
                continue;

            if (goods._TimeLimited && goods._EndTime < ClientCommon.GetServerCurTime())
                continue;

            bool roleLimit = SuperTradeManager.GetInstance().RoleLimit(goods._GoodsSheet);
            if (!roleLimit)
                continue;

            goodsList.Add(goods);
        }

        return goodsList;
    }

    /// <summary>
    /// Lookup by index with a bounds check; it can still return null for an entry that Clear set to
    /// null.
    /// </summary>
    public CSuperShop GetShop(TSHOPTYPE type)
    {
        if (type < 0 || type >= (TSHOPTYPE)mShopList.Count)
            return null;
        return mShopList[(int)type];
    }

    /// <summary>
    /// key is matched against the tab texts, and its position in mShopTextInfoList is used as the
    /// index into mShopList. This relies on the two lists being filled together.
    /// </summary>
    public CSuperShop GetShop(string key)
    {
        if (mShopList == null)
            return null;
        int index = -1;
        for (int i = 0; i < mShopTextInfoList.Count; i++)
        {
            if (mShopTextInfoList[i].TabText == key)
            {
                index = i;
                break;
            }
        }
        if (index == -1)
            return null;
        if (index < mShopList.Count && mShopList[index] != null)
        {
            return mShopList[index];
        }
        return null;
    }

    public CSuperShop GetOtherShop(string key)
    {
        if (mOtherShopList == null)
            return null;
        for (int index = 0; index < mOtherShopList.Count; index++)
        {
            if (mOtherShopList[index] == null)
                continue;
            if (mOtherShopList[index].mTypeName == key)
            {
                return mOtherShopList[index];
            }
        }
        return null;
    }

    /// <summary>
    /// True only when the shop registered under that tab text has at least one tab.
    /// </summary>
    public bool CheckTimeLimitedShop(string shopTimeKey)
    {
        if (mShopList == null)
            return false;
        int index = -1;
        for (int i = 0; i < mShopTextInfoList.Count; i++)
        {
            if (mShopTextInfoList[i].TabText == shopTimeKey)
            {
                index = i;
                break;
            }
        }
        if (index == -1)
            return false;
        if (index < mShopList.Count && mShopList[index] != null && mShopList[index]._TabSuperGoodList != null && mShopList[index]._TabSuperGoodList.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only shop types 0 through 8 are accepted; any other value drops the message and leaves the
    /// rest of the stream unread. The mystery shop object is created once and reused, and its
    /// Serial clears the previous goods list before reading.
    /// </summary>
    public void ReceiveShopInfo(ref BitMemStream impulse)
    {
        int shopType = 0;
        impulse.Serial(ref shopType);
        if (shopType < 0 || shopType > 8)
            return;
        if (mMysteryShop == null)
        {
            mMysteryShop = new CMysteryShop();
        }
        mMysteryShop.Serial(ref impulse);

        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEMysteryShopInfoChanged);
        if (eve != null)
        {
            eve.SetID(GameEventID.GEMysteryShopInfoChanged);
        }
    }

    /// <summary>
    /// Matches typeName exactly against each comma-separated entry, with no trimming. With "a,b"
    /// the names a and b match; with "a, b" the second entry is " b", so b does not match.
    /// </summary>
    private bool FiltrateShop(string typeName)
    {
        if (xyjClient.Setting.FiltrateShop == null ||
            string.IsNullOrEmpty(xyjClient.Setting.FiltrateShop))
            return false;

        string[] filtrateShop = xyjClient.Setting.FiltrateShop.Split(',');
        if (filtrateShop == null || filtrateShop.Length == 0)
            return false;

        for (int i = 0; i < filtrateShop.Length; i++)
        {
            if (filtrateShop[i] == typeName)
            {
                return true;
            }
        }

        return false;
    }

    #region 2015-04-15

    /// <summary>
    /// Rebuilds the catalogue from a protobuf read from the stream. All three lists are cleared,
    /// then each shop type is built and placed in mShopList, or in mOtherShopList when filtered; a
    /// shop with no tabs goes to neither. SetShopTypeInfo refills the text info list as a side
    /// effect, in the same order as mShopList. Listeners get GEShopInfoChanged with parameter 8
    /// once all shops are built.
    /// </summary>
    public void ImpulseShopInfo(ref BitMemStream impulse)
    {
        if (impulse == null)
            return;

        PBGoodsShopAll pbAll = impulse.ReadPB<PBGoodsShopAll>();
        if (pbAll == null)
            return;

        if (mShopList != null)
        {
            mShopList.Clear();
        }

        if (mOtherShopList != null)
        {
            mOtherShopList.Clear();
        }
        else
        {
            mOtherShopList = new List<CSuperShop>();
        }

        if (mShopTextInfoList != null)
        {
            mShopTextInfoList.Clear();
        }

        /*
         * 程序会自动组合商品信息 
         * 新商店页签配置到data/shop_Type.xml文件下
         */
        for (int i = 0; i < pbAll.shop_list.Count; i++)
        {
            CSuperShop superShop = new CSuperShop();
            if (pbAll.shop_list[i] == null || pbAll.shop_list.Count == 0)
                continue;
            PBGoodsShopType pbType = pbAll.shop_list[i];
            if (pbType == null)
                continue;
            bool isFiltrate = FiltrateShop(pbType.type_name);
            superShop.SetShopTypeInfo(pbType, isFiltrate);

            if (superShop._TabSuperGoodList != null && superShop._TabSuperGoodList.Count > 0 && isFiltrate == false)
            {
                mShopList.Add(superShop);
            }
            else if (superShop._TabSuperGoodList != null && superShop._TabSuperGoodList.Count > 0)
            {
                mOtherShopList.Add(superShop);
            }
        }

        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEShopInfoChanged);
        if (eve != null)
        {
            eve.SetID(GameEventID.GEShopInfoChanged);
            eve.AddParameter(8);
        }
    }

    /// <summary>
    /// Always requests TSHOPTYPE.NewShop, whatever shopType is passed.
    /// </summary>
    public void RequireShopInfo(TSHOPTYPE shopType)
    {
        MsgTrade.SendRequireShop(TSHOPTYPE.NewShop);
    }

    public void BuyGoods(TSHOPTYPE shopType, int goodsId, uint quantity)
    {
        MsgTrade.SendMallGoodsBuyRequest((int)shopType, goodsId, (int)quantity);
    }

    #endregion

    #region Lucky
    /// <summary>
    /// The message type int is read only to keep the stream position. The remaining count follows
    /// the goods id and is read only when that id is found in mShopList. GEShopItemChanged then
    /// carries the goods id.
    /// </summary>
    public void OnGoodsSold(ref BitMemStream bms)
    {
        int msgType = 0;
        bms.Serial(ref msgType);

        int goodsID = 0;
        bms.Serial(ref goodsID);

        CSuperGoods goods = GetGoods(goodsID);
        if (goods != null)
        {
            int left = 0;
            bms.Serial(ref left);

            goods._LeftQuantity = left;

            ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEShopItemChanged);
            if (eve != null)
            {
                eve.AddParameter(goodsID);
            }
        }
    }

    /// <summary>
    /// The first int selects the update. Lucky replaces mLuckyInfos with a counted list of uints.
    /// OnSold passes the stream on to the mystery shop and raises GEShopInfoChanged with parameter
    /// 10. Other values read nothing more, and without a mystery shop an OnSold update is dropped
    /// with no event.
    /// </summary>
    public void OnMysteryInfoChanged(ref BitMemStream bms)
    {
        EMysteryMsgType eType = EMysteryMsgType.Unknow;
        int type = (int)eType;
        bms.Serial(ref type);
        eType = (EMysteryMsgType)type;
        switch (eType)
        {
            case EMysteryMsgType.Lucky:
                {
                    int count = 0;
                    mLuckyInfos.Clear();
                    bms.Serial(ref count);
                    for (int i = 0; i < count; i++)
                    {
                        uint ui = 0;
                        bms.Serial(ref ui);
                        mLuckyInfos.Add(ui);
                    }

                    ClientEventManager.GetInstance().AddEvent(GameEventID.GEMysteryLuckyChanged);
                }
                break;

            case EMysteryMsgType.OnSold:
                {
                    if (mMysteryShop == null)
                        return;
                    mMysteryShop.OnGoodsSold(ref bms);
                    ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEShopInfoChanged);
                    if (eve != null)
                    {
                        int shopType = 10;
                        eve.SetID(GameEventID.GEShopInfoChanged);
                        eve.AddParameter(shopType); // 神秘轮盘
                    }
                }
                break;
        }
    }
    #endregion

    /// <summary>
    /// The avatar preview helpers act on the player's CharacterEntity from AvatarManager, and they
    /// return or log when it is missing.
    /// </summary>
    public void ChangeWingInfo(ItemSheet item)
    {
        if (item == null)
            return;

        CharacterEntity entity = AvatarManager.GetInstance().GetPlayerEntity();
        if (entity == null)
        {
            Debug.LogError("entity is null");
            return;
        }
        entity.ChangeWingInfo(item);
    }

    public void PlayWingAnim()
    {
        CharacterEntity entity = AvatarManager.GetInstance().GetPlayerEntity();
        if (entity == null)
            return;

        entity.UpdateChildAnimation(MBEHAV.EMode.UNKNOWN_MODE, TAnimStateStateId.Stand);
    }

    public void ChangeEquipmentInfo(string partName, string modelName, string[] colorName)
    {
        CharacterEntity entity = AvatarManager.GetInstance().GetPlayerEntity();
        if (entity == null)
        {
            Debug.LogError("entity is null");
            return;
        }
        entity.ChangeEquipmentInfo(partName, modelName, colorName);
    }

    /// <summary>
    /// Applies the player's own hair model and colors again from the user entity's visual info;
    /// RefreshBodyInfo does the same for clothes.
    /// </summary>
    public void RefreshHairInfo()
    {
        UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
        if (userEntity == null)
            return;

        VisualPropertyInfo info = userEntity.GetVpInfo();
        if (info != null)
        {

            ChangeEquipmentInfo("hair", info.Hair, info.HairColor);
        }
    }

    public void RefreshBodyInfo()
    {
        UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
        if (userEntity == null)
            return;

        VisualPropertyInfo info = userEntity.GetVpInfo();
        if (info != null)
        {

            ChangeEquipmentInfo("body", info.Clothe, info.ClotheColor);
        }
    }

    public void RefreshWingInfo()
    {
        UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
        if (userEntity == null)
            return;

        CharacterEntity charEntity = AvatarManager.GetInstance().GetPlayerEntity();
        if (charEntity == null)
        {
            Debug.LogError("entity is null");
            return;
        }

        VisualPropertyInfo info = userEntity.GetVpInfo();
        // The wing is removed when the visual info, its wing sheet or its wing effect is missing;
        // otherwise the attached wing sheet is applied.
        if (info == null || info.AttachWingSheet == null || info.WingFX == null)
        {
            charEntity.ChangeWingInfo(null);
            return;
        }
        charEntity.ChangeWingInfo(info.AttachWingSheet);
    }


    /// <summary>
    /// Same rebuild as ImpulseShopInfo, taking the shop data from a mall info response instead of
    /// the bit stream.
    /// </summary>
    public void DisposeMallInfoResponse(PBMallInfoResponse response)
    {
        if (response == null)
            return;

        PBGoodsShopAll pbAll = response.shop;
        if (pbAll == null)
            return;

        if (mShopList != null)
        {
            mShopList.Clear();
        }

        if (mOtherShopList != null)
        {
            mOtherShopList.Clear();
        }
        else
        {
            mOtherShopList = new List<CSuperShop>();
        }

        if (mShopTextInfoList != null)
        {
            mShopTextInfoList.Clear();
        }

        /*
         * 程序会自动组合商品信息 
         * 新商店页签配置到data/shop_Type.xml文件下
         */
        for (int i = 0; i < pbAll.shop_list.Count; i++)
        {
            CSuperShop superShop = new CSuperShop();
            if (pbAll.shop_list[i] == null || pbAll.shop_list.Count == 0)
                continue;
            PBGoodsShopType pbType = pbAll.shop_list[i];
            if (pbType == null)
                continue;
            bool isFiltrate = FiltrateShop(pbType.type_name);
            superShop.SetShopTypeInfo(pbType, isFiltrate);

            if (superShop._TabSuperGoodList != null && superShop._TabSuperGoodList.Count > 0 && isFiltrate == false)
            {
                mShopList.Add(superShop);
            }
            else if (superShop._TabSuperGoodList != null && superShop._TabSuperGoodList.Count > 0)
            {
                mOtherShopList.Add(superShop);
            }
        }

        ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEShopInfoChanged);
        if (eve != null)
        {
            eve.SetID(GameEventID.GEShopInfoChanged);
            eve.AddParameter(8);
        }
    }

    /// <summary>
    /// Updates the remaining count of the first goods with that id in mShopList and raises
    /// GEShopItemChanged. Unknown ids change nothing and raise no event.
    /// </summary>
    public void DisposeShopGoodsSoldNotice(PBShopGoodsSoldNotice response)
    {
        if (response == null)
            return;

        CSuperGoods superGoods = GetGoods(response.goods_id);
        if (superGoods != null)
        {
            superGoods._LeftQuantity = response.remian_count;
            ClientEvent eve = ClientEventManager.GetInstance().AddEvent(GameEventID.GEShopItemChanged);
            if (eve != null)
            {
                eve.AddParameter(response.goods_id);
            }
        }
    }

    public void DisposeShopInfoResponse(PBShopInfoResponse response)
    {
        // Responses without shop data are ignored; the rest are passed to
        // RefreshStore.SetStoreInfo.
        if (response == null || response.shop == null)
            return;

        m_RefreshStore.SetStoreInfo(response);
    }

    public void DisposeShopGoodsBuyResponse(PBShopGoodsBuyResponse response)
    {
        if (response == null)
            return;

        if (m_RefreshStore == null || m_RefreshStore.m_ShopTmpl == null)
            return;

        if (m_RefreshStore.m_ShopTmpl.refresh_type != 0)
            return;
    }

    /// <summary>
    /// False when the item sheet is missing. Otherwise true when no user entity exists, when the
    /// item lists no role requirement, or when that list contains the player's role or NB_ROLES.
    /// </summary>
    public bool RoleLimit(uint goodsSheet)
    {
        ItemSheet item = SheetManager.GetInstance().GetItemSheet(goodsSheet);
        if (item == null)
            return false;

        UserEntity ownUserEntity = EntityManager.GetInstance().GetUserEntity();
        if (ownUserEntity == null)
            return true;

        List<ERole> roleReq = item.GetRolReqList();
        if (roleReq == null || roleReq.Count == 0)
            return true;

        if (roleReq.Contains(ownUserEntity.mPlayerRole) || roleReq.Contains(ERole.NB_ROLES))
            return true;

        return false;
    }

    /// <summary>
    /// Opens the mall buy panel on goods made from the named sheet. key can only be one of the four
    /// type names searched, so exactly one branch sets mShopType. That value is passed to
    /// SuperBuyPanel together with the tab and the goods id before the window opens. Returns false
    /// for an empty name, no match or a null goods.
    /// </summary>
    public bool QuickBuy(string sheetName)
    {
        if (string.IsNullOrEmpty(sheetName))
            return false;

        string key = string.Empty;
        GoodsSubTab goodsSubType = GoodsSubTab.Tab1;
        CSuperGoods goods = null;
        bool isOpen = GetOpenShopStateBySheetName(sheetName, ref key, ref goodsSubType, ref goods);
        if (isOpen)
        {
            if (goods == null)
                return false;

            if (key == "shopblue")
            {
                mShopType = TSHOPTYPE.ShopBegin;
            }
            else if (key == "shopred")
            {
                mShopType = TSHOPTYPE.RedDiamond;
            }
            else if (key == "shopvip")
            {
                mShopType = TSHOPTYPE.Vip;
            }
            else if (key == "shoptime")
            {
                mShopType = TSHOPTYPE.TimeLimited;
            }

            SuperBuyPanel.mGoodsSubType = goodsSubType;
            SuperBuyPanel.mShopType = SuperTradeManager.GetInstance().GetShopType();
            SuperBuyPanel.mGoodsId = goods._ID;
            GameUIManager.instance.ShowWindow("mallbuy_panel", true, null);
        }

        return isOpen;
    }
}
