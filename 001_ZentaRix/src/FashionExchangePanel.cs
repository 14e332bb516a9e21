/*
 * A panel that lists fashion exchange offers next to a preview of the player's avatar. On show it
 * sends a mall info request, rebuilds the list from the shop data SuperTradeManager currently
 * holds, and recreates the avatar preview. The rebuild stores the shop's first goods tab in
 * FashionExchangeManager, and each FashionExchangeItem row reads its entry from there by index.
 * Three client events registered in Awake trigger a rebuild or an avatar refresh, and OnRemove
 * unregisters them.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using T3Sheets;
using FenteDex;

/// <summary>
/// 时装兑换界面
/// </summary>
class FashionExchangePanel : TempPanelBase
{
    private UIListView mUIExchangeList;
    private ExUIRichLabel mTotalDebris;  //时装碎片
    private UISlicedSprite m_AvatarSprite;  //人物3d形象

    public FashionExchangePanel()
    {
    }

    /// <summary>
    /// 自动查询组件
    /// </summary>
    void Awake()
    {
        mUIExchangeList = ObjectCommon.GetChildUIListView(gameObject, "listview/ListView");
        mTotalDebris = ObjectCommon.GetChildRichLabel(gameObject, "rl2");
        if (mTotalDebris != null)
        {
            // The total fragment label starts hidden; FlushPanel still writes "0" into it.
            mTotalDebris.gameObject.SetActive(false);
        }

        // 隐藏碎片标识文本
        var debrisSigLabel = ObjectCommon.GetChild(gameObject, "l1", false);
        if (debrisSigLabel != null)
        {
            debrisSigLabel.gameObject.SetActive(false);
        }

        // 搜索子窗口中的模型
        m_AvatarSprite = ObjectCommon.GetChildUISlicedSprite(gameObject, "Renwuguadian");
        if (m_AvatarSprite != null)
        {
            // Registers the sprite with AvatarManager under the name playerAvatar so the avatar
            // preview can be created on it later.
            Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_AvatarSprite, "playerAvatar", true);
        }

        // Both fragment and shop-info events lead to the same full rebuild of the list.
        ClientEventManager.Instance.AddProcessFunction(GameEventID.GEFlushFashionDebris, OnFashionDebrisChange);  //刷新碎片
        ClientEventManager.Instance.AddProcessFunction(GameEventID.GEShopInfoChanged, OnFashionDebrisChange);  //刷新碎片
        ClientEventManager.Instance.AddProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);  //刷新角色形象
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="showParam"></param>
    public override void OnShow(object showParam = null)  //显示界面时
    {
        // FlushPanel runs immediately after this with the shop data already held, and the event
        // handlers registered in Awake rebuild again whenever those events fire.
        T3MsgHandle.MsgTrade.SendMallInfoRequest(8);  //向大厅服务器请求时装兑换商店信息（在add项目-MallType中查找）
        FlushPanel();   //显示界面时刷新界面面板
        Singleton<AvatarManager>.GetInstance().InitAvatar();
        Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);
    }

    /// <summary>
    /// 刷新界面列表
    /// </summary>
    private void FlushPanel()
    {
        if (mTotalDebris != null)
        {
            mTotalDebris.text = "0";   //重置时装碎片为0
        }

        var shop = Singleton<SuperTradeManager>.Instance.GetOtherShop(xyjClient.Setting.FashionShopExchange);   //获取时装兑换的商店信息
        // With no shop or no tab list, the previous rows and the manager's previous goods list
        // stay as they were.
        if (shop == null || shop._TabSuperGoodList == null)
        {
            return;
        }

        // Only tab 0 is used. The manager is updated before the list-view check, so rows created
        // later read this same list.
        List<CSuperGoods> exGoods = shop._TabSuperGoodList[0];   //=等待兑换的装备列表List
        Singleton<FashionExchangeManager>.GetInstance().SetGoodsList(exGoods);    //兑换管理器（在新项目）的得到商店物品列表

        if (mUIExchangeList == null)
        {
            return;
        }

        // Clearing first drops the old rows; AddItem then creates one row per goods entry, and
        // each row pulls its entry by index in OnInitItem.
        mUIExchangeList.Clear();   //先清空
        int commodityCount = exGoods.Count;  //得到列表中等待兑换商品的数量
        mUIExchangeList.AddItem<FashionExchangeItem>(commodityCount, false);  //写入item（在新项目TabView中没有）
    }

    /// <summary>
    /// 关闭界面后调用此方法
    /// </summary>
    public override void OnClose()
    {

    }

    private void OnOpenAvatar(ClientEvent eve)
    {
        // The preview is rebuilt only while the panel is active, so the event has no effect when
        // the panel is hidden.
        if (m_AvatarSprite != null && gameObject.activeSelf)
        {
            Singleton<AvatarManager>.GetInstance().InitAvatar();
            Singleton<AvatarManager>.GetInstance().CreateUserAvatarPreview(m_AvatarSprite);
        }
    }

    /// <summary>
    /// 时装兑换物品发生变化的事件，刷新界面
    /// </summary>
    /// <param name="eve"></param>
    private void OnFashionDebrisChange(ClientEvent eve)  //收到数据更新的响应
    {
        FlushPanel();   //直接调用上面的方法来刷新界面
    }

    public override void OnRemove()
    {
        if (mUIExchangeList != null)
        {
            mUIExchangeList.Clear();
        }

        mUIExchangeList = null;
        mTotalDebris = null;
        m_AvatarSprite = null;

        // Each removal matches a registration in Awake, so that a removed panel's handlers are no
        // longer called.
        ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GEFlushFashionDebris, OnFashionDebrisChange);
        ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GEShopInfoChanged, OnFashionDebrisChange);
        ClientEventManager.Instance.RemoveProcessFunction(GameEventID.GEOpenAvatar, OnOpenAvatar);
    }

}
