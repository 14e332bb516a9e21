/*
 * Hosts a tabbed equipment screen where each tab, when clicked, closes every equipment sub-window
 * and opens one named sub-panel, recording which operation is now current. Awake finds the tabs
 * and their red dots under the anchors, hides every dot and wires the click, feature-check and
 * close handlers. OnShow picks the operation either from an EquipBackgroundData or from a string
 * list, selects that tab, refreshes three dots and subscribes to three client events. OnClose
 * closes the sub-windows and unsubscribes. GetRollbackdata packs the current operation and show
 * parameter into the same object type that OnShow reads first. EquipBaptizeData at the end is a
 * plain holder of an inventory location and a selected item class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using Common;


/// <summary>
/// Background panel that owns the tab strip and delegates the actual equipment work to separate
/// sub-panels opened through GameUIManager.
/// </summary>
class CEquipBackgroundPanel : GameUIPanelBase
{
    #region 组件
    /// <summary>
    /// Tabs are looked up by child name Tab0 to Tab6 under rAnchor; any of them can stay null if
    /// the child is missing, so every use checks for null first.
    /// </summary>
    ExUITab m_UpgradeTab;
    ExUITab m_IdentifyTab;
    ExUITab m_BaptizeTab;
    ExUITab m_ResolveTab;
    ExUITab m_ProduceTab;
    ExUITab m_FixTab;
    ExUITab m_FumoTab;

    /// <summary>
    /// Each dot is hidden in Awake; only the produce, upgrade and fix dots are ever turned back on,
    /// by the Plush methods.
    /// </summary>
    UISprite m_UpgradeDot;
    UISprite m_IdentifyDot;
    UISprite m_BaptizeDot;
    UISprite m_ResolveDot;
    UISprite m_ProduceDot;
    UISprite m_FixDot;
    UISprite m_FumoDot;
    #endregion
    #region 变量
    /// <summary>
    /// Starts at upgrade; it is overwritten by OnShow's input and by every tab click, and
    /// GetRollbackdata saves whatever value it holds last.
    /// </summary>
    EquipOperateType m_OperateType = EquipOperateType.EOT_Upgrade;
    /// <summary>
    /// Survives between shows: an OnShow call with a null parameter reuses the previously stored
    /// data and therefore its saved operation and show parameter.
    /// </summary>
    EquipBackgroundData m_EquipBackgroundData = null;

    /// <summary>
    /// Forwarded to the upgrade, identify, baptize and produce panels; the resolve, fix and fumo
    /// panels are opened without it.
    /// </summary>
    public object m_ShowParam;
    /// <summary>
    /// Tracks whether the three event handlers are registered, so SetEventListen can ignore
    /// repeated requests.
    /// </summary>
    bool mEveListen = false;
    #endregion

    #region Override
    /// <summary>
    /// Resolves the child widgets once and hooks up handlers; it does not choose a tab, which
    /// OnShow does on each show.
    /// </summary>
    void Awake()
    {
        UIButton hCloseBtn = null;

        var rAnchorGo = ObjectCommon.GetChild(gameObject,"rAnchor", false);
        if(null != rAnchorGo)
        {
            m_UpgradeTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab0");
            if (null != m_UpgradeTab)
            {
                m_UpgradeDot = ObjectCommon.GetChildUISprite(m_UpgradeTab.gameObject, "dot");
                if(null != m_UpgradeDot) { m_UpgradeDot.gameObject.SetActive(false);}
                // Only the upgrade tab has its pressed flag cleared here, so OnShow's first
                // selection of it goes through the not-pressed branch.
                m_UpgradeTab.pressed = false;
                m_UpgradeTab.OnClickHandler = OnClickUpgradeTab;
                m_UpgradeTab.OnGetFuncOpenHandler = OnClickUpgradeFuncOpen;
            }
            m_IdentifyTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab1");
            if (null != m_IdentifyTab)
            {
                m_IdentifyDot = ObjectCommon.GetChildUISprite(m_IdentifyTab.gameObject, "dot");
                if (null != m_IdentifyDot) { m_IdentifyDot.gameObject.SetActive(false); }
                m_IdentifyTab.OnClickHandler = OnClickIdentifyTab;
                m_IdentifyTab.OnGetFuncOpenHandler = OnClickIdentifyFuncOpen;
            }
            m_BaptizeTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab2");
            if (null != m_BaptizeTab)
            {
                m_BaptizeDot = ObjectCommon.GetChildUISprite(m_BaptizeTab.gameObject, "dot");
                if (null != m_BaptizeDot) { m_BaptizeDot.gameObject.SetActive(false); }
                m_BaptizeTab.OnClickHandler = OnClickBaptizeTab;
                m_BaptizeTab.OnGetFuncOpenHandler = OnClickBaptizeFuncOpen;
            }
            m_ResolveTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab3");
            if (null != m_ResolveTab)
            {
                m_ResolveDot = ObjectCommon.GetChildUISprite(m_ResolveTab.gameObject, "dot");
                if (null != m_ResolveDot) { m_ResolveDot.gameObject.SetActive(false); }
                m_ResolveTab.OnClickHandler = OnClickResolveTab;
                m_ResolveTab.OnGetFuncOpenHandler = OnClickResolveFuncOpen;
            }
            m_ProduceTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab4");
            if (null != m_ProduceTab)
            {
                m_ProduceDot = ObjectCommon.GetChildUISprite(m_ProduceTab.gameObject, "dot");
                if (null != m_ProduceDot) { m_ProduceDot.gameObject.SetActive(false); }
                m_ProduceTab.OnClickHandler = OnClickProduceTab;
                m_ProduceTab.OnGetFuncOpenHandler = OnClickProduceFuncOpen;
            }
            // The fix tab gets a click handler but no feature-open handler, unlike the other six
            // tabs.
            m_FixTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab5");
            if (null != m_FixTab)
            {
                m_FixDot = ObjectCommon.GetChildUISprite(m_FixTab.gameObject, "dot");
                if (null != m_FixDot) { m_FixDot.gameObject.SetActive(false); }
                m_FixTab.OnClickHandler = OnClickFixTab;
            }
            m_FumoTab = ObjectCommon.GetChildExUITab(rAnchorGo, "Tab6");
            if (null != m_FumoTab)
            {
                m_FumoDot = ObjectCommon.GetChildUISprite(m_FumoTab.gameObject, "dot");
                if (null != m_FumoDot) { m_FumoDot.gameObject.SetActive(false); }
                m_FumoTab.OnClickHandler = OnClickFumoTab;
                m_FumoTab.OnGetFuncOpenHandler = OnClickFumoOpen;
            }
        }

        var trAncgor = ObjectCommon.GetChild(gameObject,"trAnchor", false);
        if (null != trAncgor)
        {
            // Adding the balance component only when absent keeps a single instance on trAnchor.
            CUserBalancePanel balancePanel = trAncgor.GetComponent<CUserBalancePanel>();
            if (null == balancePanel)
            {
                balancePanel = trAncgor.AddComponent<CUserBalancePanel>();
            }
        }

        hCloseBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != hCloseBtn)
        {
            EventDelegate.Set(hCloseBtn.onClick, OnClickCloseBtn);
        }
    }

    /// <summary>
    /// Works out the operation, selects its tab, then refreshes dots and starts listening for
    /// events.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        // A null parameter leaves m_EquipBackgroundData as it was; a non-null parameter of another
        // type makes the cast yield null, which sends control to the string-list branch.
        if(null != showParam)
        {
            m_EquipBackgroundData = showParam as EquipBackgroundData;
        }
        if(null != m_EquipBackgroundData)
        {
            m_OperateType = m_EquipBackgroundData.m_OperateType;
            m_ShowParam  = m_EquipBackgroundData.m_ShowParam;
        }
        else
        {
            // The first list entry is parsed as the enum's integer value; for example a list
            // holding "3" sets m_OperateType to the member whose value is 3. Text that fails to
            // parse leaves the previous operation in place.
            List<string> param = showParam as List<string>;
            if (null != param &&  param.Count > 0)
            {
                int opType = 0;
                bool result = Int32.TryParse(param[0], out opType);
                if (result)
                {
                    m_OperateType = (EquipOperateType)opType;
                }
            }
        }
        
        // For a tab that is already pressed, its click handler runs directly and opens the
        // sub-window. Otherwise only the pressed flag is set here, and this method opens no window
        // itself.
        switch (m_OperateType)
        {
            // EOT_Null and any value without its own case, such as an out-of-range parsed number,
            // both fall back to the upgrade tab.
            case EquipOperateType.EOT_Null:
                {
                    if (null != m_UpgradeTab)
                    {
                        if (m_UpgradeTab.pressed)
                        {
                            OnClickUpgradeTab(m_UpgradeTab);
                        }
                        else
                        {
                            m_UpgradeTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Upgrade:
                {
                    if (null != m_UpgradeTab)
                    {
                        if (m_UpgradeTab.pressed)
                        {
                            OnClickUpgradeTab(m_UpgradeTab);
                        }
                        else
                        {
                            m_UpgradeTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Produce:
                {
                    if (null != m_ProduceTab)
                    {
                        if (m_ProduceTab.pressed)
                        {
                            OnClickProduceTab(m_ProduceTab);
                        }
                        else
                        {
                            m_ProduceTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Identify:
                {
                    if (null != m_IdentifyTab)
                    {
                        if (m_IdentifyTab.pressed)
                        {
                            OnClickIdentifyTab(m_IdentifyTab);
                        }
                        else
                        {
                            m_IdentifyTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Baptize:
                {
                    if (null != m_BaptizeTab)
                    {
                        if (m_BaptizeTab.pressed)
                        {
                            OnClickBaptizeTab(m_BaptizeTab);
                        }
                        else
                        {
                            m_BaptizeTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Resolve:
                {
                    if (null != m_ResolveTab)
                    {
                        if (m_ResolveTab.pressed)
                        {
                            OnClickResolveTab(m_ResolveTab);
                        }
                        else
                        {
                            m_ResolveTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Fix:
                {
                    if (null != m_FixTab)
                    {
                        if (m_FixTab.pressed)
                        {
                            OnClickFixTab(m_FixTab);
                        }
                        else
                        {
                            m_FixTab.pressed = true;
                        }
                    }
                }
                break;
            case EquipOperateType.EOT_Fumo:
                {
                    if (null != m_FumoTab)
                    {
                        if (m_FumoTab.pressed)
                        {
                            OnClickFumoTab(m_FumoTab);
                        }
                        else
                        {
                            m_FumoTab.pressed = true;
                        }
                    }
                }
                break;
            default:
                {
                    if (null != m_UpgradeTab)
                    {
                        if (m_UpgradeTab.pressed)
                        {
                            OnClickUpgradeTab(m_UpgradeTab);
                        }
                        else
                        {
                            m_UpgradeTab.pressed = true;
                        }
                    }
                }
                break;
        }

        // Dots are recomputed on every show because the events that refresh them are only heard
        // while the panel is listening.
        PlushProduceDot();
        PlushUpgradeDot();
        PlushFixDot();
        SetEventListen(true);
    }

    /// <summary>
    /// Sub-windows are closed before unsubscribing, mirroring the show order.
    /// </summary>
    public override void OnClose()
    {
        CloseAllWindow();
        SetEventListen(false);
    }

    /// <summary>
    /// Drops the tab and dot references held by the panel.
    /// </summary>
    public override void OnRemove()
    {
        m_UpgradeTab    = null;
        m_ProduceTab    = null;
        m_IdentifyTab   = null;
        m_BaptizeTab    = null;
        m_ResolveTab    = null;
        m_FumoTab       = null;
        m_UpgradeDot    = null;
        m_IdentifyDot   = null;
        m_BaptizeDot    = null;
        m_ResolveDot    = null;
        m_ProduceDot    = null;
        m_FixDot        = null;
        m_FumoDot       = null;
    }

    /// <summary>
    /// Creates the data object on first use and then writes the live operation and show parameter
    /// into it. The panel keeps the same instance it hands out, so OnShow can read it back when
    /// given that object.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        if(null == m_EquipBackgroundData)
        {
            m_EquipBackgroundData = new EquipBackgroundData();
        }
        m_EquipBackgroundData.m_OperateType = m_OperateType;
        m_EquipBackgroundData.m_ShowParam   = m_ShowParam;
        data = m_EquipBackgroundData;
    }
    #endregion

    #region 事件监听
    /// <summary>
    /// Registers or removes handlers for compose success, equip vita result and endurance refresh;
    /// the early return stops a second registration when OnShow runs while already listening.
    /// </summary>
    void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
            return;

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEComposeSuccess, new ClientEventManager.VoidDelegate(OnComposeSuccess));
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEEquipVitaResult, new ClientEventManager.VoidDelegate(OnEquipVitaResult));
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEEnduranceRefresh, new ClientEventManager.VoidDelegate(OnEnduranceRefresh));
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEComposeSuccess, new ClientEventManager.VoidDelegate(OnComposeSuccess));
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEEquipVitaResult, new ClientEventManager.VoidDelegate(OnEquipVitaResult));
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEEnduranceRefresh, new ClientEventManager.VoidDelegate(OnEnduranceRefresh));
            mEveListen = false;
        }       
    }

    /// <summary>
    /// Shows the produce dot when the atlas manager reports that some equipment can be produced; it
    /// also runs after each compose-success event.
    /// </summary>
    void PlushProduceDot()
    {        
        bool bProduce = Singleton<EquipAtlasManager>.GetInstance().IsCanProduceEquip();           
        if (null != m_ProduceDot)
        {
            m_ProduceDot.gameObject.SetActive(bProduce);
        }        
    }

    /// <summary>
    /// Same pattern for upgrade, driven by CEquipOperateManager and refreshed on equip vita
    /// results.
    /// </summary>
    void PlushUpgradeDot()
    {
        bool bProduce = Singleton<CEquipOperateManager>.GetInstance().IsCanUpgradeEquip();
        if (null != m_UpgradeDot)
        {
            m_UpgradeDot.gameObject.SetActive(bProduce);
        }  
    }

    /// <summary>
    /// Same pattern for repair, driven by CEquipFixManager and refreshed on endurance updates.
    /// </summary>
    void PlushFixDot()
    {
        bool bProduce = Singleton<CEquipFixManager>.GetInstance().IsEquipFixStateTipShow();
        if (null != m_FixDot)
        {
            m_FixDot.gameObject.SetActive(bProduce);
        }  
    }
    #endregion
    
    #region 成员方法
    /// <summary>
    /// Closes the sub-windows before the background panel itself, then clears the operate manager's
    /// current location.
    /// </summary>
    void OnClickCloseBtn()
    {
        CloseAllWindow();
        GameUIManager.instance.CloseWindowToRollback("equip_background_panel");
        Singleton<CEquipOperateManager>.GetInstance().m_CurrLoc = null;
    }

    void OnClickHelpBtn()
    {

    }

    /// <summary>
    /// Each tab handler follows the same order: close every sub-window, record the operation, then
    /// open exactly one panel by name.
    /// </summary>
    void OnClickUpgradeTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Upgrade;
        GameUIManager.instance.ShowWindow("equip_upgrade_panel", true, m_ShowParam);
    }

    void OnClickIdentifyTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Identify;
        GameUIManager.instance.ShowWindow("equip_identify_panel", true, m_ShowParam);
    }

    void OnClickBaptizeTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Baptize;
        GameUIManager.instance.ShowWindow("equip_baptize_panel", true, m_ShowParam);
    }

    /// <summary>
    /// Resolve, like fix and fumo below, opens without m_ShowParam.
    /// </summary>
    void OnClickResolveTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Resolve;
        GameUIManager.instance.ShowWindow("equip_resolve_panel", true);
    }

    void OnClickProduceTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Produce;
        GameUIManager.instance.ShowWindow("equip_produce_panel", true, m_ShowParam);
    }

    void OnClickFixTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Fix;
        GameUIManager.instance.ShowWindow("equip_repair_panel", true);
    }

    void OnClickFumoTab(ExUIWidget sender)
    {
        CloseAllWindow();
        m_OperateType = EquipOperateType.EOT_Fumo;
        GameUIManager.instance.ShowWindow("equip_fumo_panel", true);
    }

    /// <summary>
    /// Closes eight window names, including equip_inherit_panel, which no tab in this panel opens.
    /// </summary>
    void CloseAllWindow()
    {
        GameUIManager.instance.CloseWindowToRollback("equip_upgrade_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_identify_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_baptize_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_resolve_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_produce_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_repair_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_inherit_panel");
        GameUIManager.instance.CloseWindowToRollback("equip_fumo_panel");
    }

    /// <summary>
    /// Feature check for the upgrade tab: it returns whether UIController reports the Zhuling
    /// window as open, and on false it shows the message with that numeric id.
    /// </summary>
    bool OnClickUpgradeFuncOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.Zhuling);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(15);
        }
        return bOpen;
    }

    /// <summary>
    /// Same check for identify, using the JianDing window and its own message id.
    /// </summary>
    bool OnClickIdentifyFuncOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.JianDing);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(17);
        }
        return bOpen;
    }

    /// <summary>
    /// Same check for baptize, using the Xilian window.
    /// </summary>
    bool OnClickBaptizeFuncOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.Xilian);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(16);
        }
        return bOpen;
    }

    /// <summary>
    /// Same check for resolve, using the FenJie window.
    /// </summary>
    bool OnClickResolveFuncOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.FenJie);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(18);
        }
        return bOpen;
    }

    /// <summary>
    /// Same check for produce, using the HeCheng window.
    /// </summary>
    bool OnClickProduceFuncOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.HeCheng);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(19);
        }
        return bOpen;
    }

    /// <summary>
    /// Same check for the fumo tab, using the EquipAttach window.
    /// </summary>
    bool OnClickFumoOpen()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Common.Window.EquipAttach);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(138);
        }
        return bOpen;
    }
    #endregion

    #region 事件处理
    /// <summary>
    /// Each event handler ignores the event payload and only refreshes its one dot.
    /// </summary>
    void OnComposeSuccess(ClientEvent eve)
    {
        PlushProduceDot();
    }

    void OnEquipVitaResult(ClientEvent eve)
    {
        PlushUpgradeDot();
    }

    void OnEnduranceRefresh(ClientEvent eve)
    {
        PlushFixDot();
    }
    #endregion
}


/// <summary>
/// Holds an inventory location, null by default, and a selected item class that starts as UnKnown.
/// </summary>
public class EquipBaptizeData
{
    public INVENTORY.TInvLocation m_CurrLoc             = null;
    public TItemClass m_PopListSelect              = TItemClass.UnKnown;
}
