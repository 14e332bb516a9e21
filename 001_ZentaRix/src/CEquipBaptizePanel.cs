/*
 * Runs the equipment refinement panel: it lists the player's equipment filtered by item class,
 * shows the selected item's current and preview extra properties, score change and costs, and
 * sends refine, replace and single-refine requests. OnShow takes the selected location from
 * CEquipOperateManager or from rollback data and starts event listening, which OnClose stops. The
 * popup's change callback, OnChangeEquipType, rebuilds the list through PushEquipListByType and
 * PushEquipList. A GEEquipBaptizeItemChanged event brings a location to OnItemClick, which asks
 * the server for enchant info. Each successful response replaces m_PBEchInfo and redraws through
 * FlushAllEnchantInfo and PlushInfo. The normal/high mode flag m_IsHighCheck, the chosen cost
 * entry m_EchOnePropItemCost and m_TEchOneType together decide which costs, preview and glow
 * effects are shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3StringManager;
using T3MsgHandle;
using Common;
using Properties;
using T3Sheets;
using ZentaRix;

/// <summary>
/// 装备洗炼界面
/// </summary>
class CEquipBaptizePanel : GameUIPanelBase
{

    /// <summary>
    /// Tween on the replace-effect object. After a successful replace response whose last_type is
    /// Enchant_Null it is rewound and played, and its finish calls OnEffectFinish.
    /// </summary>
    private TweenPosition m_ReplaceEffTweenPos = null;

    //列表componet
    public UIPopupList m_EquipPopupList;				//装备筛选列表

    public UIListView m_EquipList;						//装备条目列表

    //没装备提示框
    public GameObject m_TipWindow;						//提示窗

    public GameObject m_Window;							//操作窗口

    //当前装备属性组件
    public GameObject m_CurrItem;						//装备显示图标
    /// <summary>
    /// Found or added on m_CurrItem in OnReflectionInit. FlushItem draws the selected location into
    /// it.
    /// </summary>
    private UIGameItemEx2 m_CurrUIItem;

    public UILabel m_CurrItemScore;						//装备评分

    public UILabel m_CurrItemEffectTitle;				//属性变化标题

    public ExUIRichLabel m_CurrItemEffect;				//属性变化值

    public UILabel m_CurProNum;							//当前装备属性条目数量

    public UILabel m_NextProNum;						//预览装备属性条目数量

    public GameObject m_P1;								// 存储真实属性控件的节点


    /// <summary>
    /// Filled by SetProList from pro_cur. Label i shows property i, and slots after the last
    /// property, up to the class maximum, show the lock text.
    /// </summary>
    public ExUIRichLabel[] m_CurPropertys;				//当前装备属性描述组件（装备评估后的属性显示）

	public GameObject[] m_CurEffectObj;					// 双当前属性发光特效节点

	/// <summary>
	/// Built in OnReflectionInit with the same length as m_CurEffectObj, so index i matches
	/// property label i. A slot stays null wherever its object is null, and every loop over it
	/// skips nulls.
	/// </summary>
	private UIDynamicEffect[] m_CurEffect;				// 当前属性发亮特效组件

    /// 评估界面组件
    public GameObject m_P2;								// 存储测试属性控件的节点

    /// <summary>
    /// Filled from pro_ech by PlushNextPro. It is visible only while m_P2 is active.
    /// </summary>
    public ExUIRichLabel[] m_NextPropertys;				//预览装备属性描述组件（评估前的装备属性描述）

	public GameObject[] m_NextEffectObj;				// 双预览属性发光特效节点

	/// <summary>
	/// Parallel to m_NextEffectObj in the same way as m_CurEffect. SetNextEffect lights at most one
	/// entry.
	/// </summary>
	private UIDynamicEffect[] m_NextEffect;				// 预览属性发亮特效组件

    public ExUIRichLabel m_LingqiValue;					//洗炼灵气价格

    public ExUIRichLabel m_MoneyValue;					//洗炼铜钱价格

    //额外洗炼物品显示组件
	public ExUICheckbox m_HighBox;						//高级洗炼复选框

    public UIButton m_EnchantBtn;						//普通/高级洗炼按钮
	/// <summary>
	/// Mirrors the high checkbox. It chooses which costs PlushInfo shows and which request
	/// OnEnchantClicked sends. Both glow methods do nothing while it is false. OnClickHighBox flips
	/// it, and FlushAllEnchantInfo or SetDefaultHighExpendItem can force it.
	/// </summary>
	private bool		m_IsHighCheck = false;			// 是否选中了好级洗练

    public GameObject m_HighExpendItem;					//高级洗炼额外道具

    /// <summary>
    /// Shows the chosen cost item's sheet with the owned count and the count the cost needs.
    /// Clicking it opens the cost selection window.
    /// </summary>
    private UIGameItemEx2 mHighExpendUIItem;

    private UIDynamicEffect m_ItemBaptizeEffect;		//装备洗炼特效；

    public GameObject m_ItemBaptizeReplaceEffectGo;		//装备置换洗炼特效:

    private UIDynamicEffect m_ItemBaptizeReplaceEffect;

    /// <summary>
    /// Latest enchant info from the server, replaced by each successful response. PlushInfo and
    /// FlushAllEnchantInfo return early while it is null, so nothing is drawn before the first
    /// reply.
    /// </summary>
    private ZentaRix.PBMsgEchInfo m_PBEchInfo = null;

    /// <summary>
    /// Currently selected equipment location. OnItemClick also writes it back to
    /// CEquipOperateManager, so other equipment panels see the same selection.
    /// </summary>
    private INVENTORY.TInvLocation m_CurrLoc;			// 当前装备索引位置；

    /// <summary>
    /// Public static, so it outlives any panel instance. It is replaced by the list the manager
    /// returns each time the class filter changes.
    /// </summary>
    public static List<INVENTORY.TInvLocation> mCurrentInvList = new List<INVENTORY.TInvLocation>();

    /// <summary>
    /// Cost entry chosen for high refining. Its PropTypeId is sent with the single-refine request,
    /// and its CostUBM is shown as the money price.
    /// </summary>
    private DfnEnchantOneCost m_EchOnePropItemCost = null;

    /// <summary>
    /// Set only in OnSelectItemHandle, by casting the chosen entry's PropTypeId. It stays ET_None
    /// until a cost is chosen, and both glow methods return while it is ET_None.
    /// </summary>
    private TEchOneType m_TEchOneType = TEchOneType.ET_None;

    //逻辑
    private Common.TItemClass m_PopListSelect = Common.TItemClass.UnKnown;

    /// <summary>
    /// Maps each localized popup string to an item class. OnChangeEquipType indexes it with the
    /// popup's value, so the popup items must be exactly these keys.
    /// </summary>
    private Dictionary<string, Common.TItemClass> mEquipPopupDataList = new Dictionary<string, Common.TItemClass>();

    /// <summary>
    /// Tracks whether the handlers are registered, so SetEventListen never adds or removes them
    /// twice.
    /// </summary>
    bool mEveListen = false;

    /// <summary>
    /// Reused as the rollback object. GetRollbackdata creates it only when it is missing.
    /// </summary>
    private EquipBaptizeData m_EquipBaptizeData = null;

    /// <summary>
    /// One-time setup: ensure the item components exist, cache the effect and tween components,
    /// fill the class popup and sync the high checkbox. The effect arrays are built to line up by
    /// index.
    /// </summary>
    public override void OnReflectionInit()
    {
        base  .OnStart();

        if (m_CurrItem != null)
        {
            // The component is added only when absent, so one already on the prefab is reused and
            // never duplicated.
            if (m_CurrItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_CurrItem.AddComponent<UIGameItemEx2>();
            }
            m_CurrUIItem = m_CurrItem.GetComponent<UIGameItemEx2>();

            // The refine effect sits under a child of the icon object named "playEffect".
            m_ItemBaptizeEffect = ObjectCommon.AddChildComponent<UIDynamicEffect>(m_CurrItem, "playEffect");
        }

        if (m_ItemBaptizeReplaceEffectGo != null)
        {
            m_ItemBaptizeReplaceEffect = m_ItemBaptizeReplaceEffectGo.GetComponent<UIDynamicEffect>();
            m_ReplaceEffTweenPos = m_ItemBaptizeReplaceEffectGo.GetComponent<TweenPosition>();
        }

        // Clear before Add, since Dictionary.Add throws on a key that already exists. Two
        // localized strings that resolve to the same text would also throw here.
        mEquipPopupDataList.Clear();
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("AllEquip"), Common.TItemClass.UnKnown);
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("GreenEquip"), Common.TItemClass.Green);
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("BlueEquip"), Common.TItemClass.Blue);
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("PurpleEquip"), Common.TItemClass.Purple);
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("OrangeEquip"), Common.TItemClass.Orange);
        mEquipPopupDataList.Add(StringManagerParser.instance().GetStaticStringVal("RedEquip"), Common.TItemClass.Red);
        
        if (m_EquipPopupList != null)
        {
            InitPopupListData(m_EquipPopupList, mEquipPopupDataList);
            // From now on every popup change rebuilds the equipment list for the selected class.
            EventDelegate.Add(m_EquipPopupList.onChange, OnChangeEquipType);
        }

        if (m_HighExpendItem != null)
        {
            if (m_HighExpendItem.GetComponent<UIGameItemEx2>() == null)
            {
                m_HighExpendItem.AddComponent<UIGameItemEx2>();
            }
            mHighExpendUIItem = m_HighExpendItem.GetComponent<UIGameItemEx2>();
            mHighExpendUIItem.SetOnClicked(OnClickHighExpendItem);
        }

        if (m_HighBox != null)
        {
            // The box starts unchecked, and the flag is copied from it so both agree before any
            // info arrives.
            m_HighBox.isChecked = false;
            m_HighBox.onClickEvent = OnClickHighBox;
			m_IsHighCheck	= m_HighBox.isChecked;
        }

		if( null != m_CurEffectObj ) { 
			// Built with the same length as the object array, so indexes match.
			m_CurEffect	= new UIDynamicEffect[ m_CurEffectObj.Length ];
			for( int i=0;i<m_CurEffectObj.Length;++i ) { 

				if( null == m_CurEffectObj[i] ) { 
					continue;
				}
				m_CurEffect[i]	= m_CurEffectObj[i].GetComponent<UIDynamicEffect>();

			}
		}

		if( null != m_NextEffectObj ) { 
			m_NextEffect	= new UIDynamicEffect[ m_NextEffectObj.Length ];
			for( int i=0;i<m_NextEffectObj.Length;++i ) { 
				if( null == m_NextEffectObj[i] ) { 
					continue;
				}
				m_NextEffect[i]	= m_NextEffectObj[i].GetComponent<UIDynamicEffect>();
			}
		}

    }

    //初始化背包物品其它Popup组件
    private void InitPopupListData(UIPopupList popList, Dictionary<string, Common.TItemClass> dict)
    {
        // Items are cleared first and then added in the dictionary's enumeration order, so the
        // popup holds exactly the dictionary keys.
        popList.items.Clear();

        foreach (string value in dict.Keys)
        {
            popList.items.Add(value);
        }
    }

    //打开界面
    public override void OnShow(object showParam = null)
    {
        // The manager's shared location is the default. Rollback data passed as showParam
        // overrides both location and filter.
        m_CurrLoc = CEquipOperateManager.GetInstance().m_CurrLoc;

        if (showParam != null)
        {
            // A showParam of any other type becomes null through "as", and is handled the same as
            // having no data.
            m_EquipBaptizeData = showParam as EquipBaptizeData;
        }
        else
        {
            m_EquipBaptizeData = null;
        }

        if (m_EquipBaptizeData != null)
        {
            m_CurrLoc = m_EquipBaptizeData.m_CurrLoc;
            m_PopListSelect = m_EquipBaptizeData.m_PopListSelect;
        }


        // With no location, or with the UnKnown filter, the popup shows all equipment. Otherwise
        // the popup follows the selected item's own class. If that item's sheet cannot be found,
        // the popup value is left unchanged.
        if (m_CurrLoc == null)
        {
            m_EquipPopupList.value = StringManagerParser.instance().GetStaticStringVal("AllEquip");
        }
        else
        {
            if (m_PopListSelect == Common.TItemClass.UnKnown)
            {
                m_EquipPopupList.value = StringManagerParser.instance().GetStaticStringVal("AllEquip");
            }
            else
            {
                ItemSheet item = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
                if (item != null)
                {
                    m_EquipPopupList.value = ClientCommon.GetPopupListValue(item.ItemClass);
                }
            }
        }
        // Listening starts only after the location and popup are set, so responses find the
        // current state.
        SetEventListen(true);
    }

    //关闭界面
    public override void OnClose()
    {
		// Removing the handlers stops server responses and bag changes from redrawing a hidden
		// panel.
		SetEventListen(false);
    }

    //清理资源
    public override void OnRemove()
    {
        // Drops references to scene objects. The two item components are cleared before being
        // released, and each array is emptied before it is set to null.
        m_ItemBaptizeReplaceEffectGo = null;
        m_ItemBaptizeEffect = null;

        m_EquipPopupList = null;
        m_EquipList = null;

        m_TipWindow = null;
        m_Window = null;

        m_CurrItem = null;

        if (m_CurrUIItem != null)
        {
            m_CurrUIItem.Clear();
        }
        m_CurrUIItem = null;
        m_CurrItemScore = null;
        m_CurrItemEffectTitle = null;
        m_CurrItemEffect = null;

        m_CurProNum = null;
        m_NextProNum = null;

        m_P1 = null;

        if (m_CurPropertys != null)
        {
            Array.Clear(m_CurPropertys, 0, m_CurPropertys.Length);
            m_CurPropertys = null;
        }
        if ( null != m_CurEffectObj ) { 
					Array.Clear( m_CurEffectObj, 0, m_CurEffectObj.Length );
					m_CurEffectObj	= null;
				}
		if( null != m_CurEffect ) { 
					Array.Clear( m_CurEffect, 0, m_CurEffect.Length );
					m_CurEffect	= null;
			}

        m_P2 = null;

        if (m_NextPropertys != null)
        {
            Array.Clear(m_NextPropertys, 0, m_NextPropertys.Length);
            m_NextPropertys = null;
        }
		if ( null != m_NextEffectObj ) { 
					Array.Clear( m_NextEffectObj, 0, m_NextEffectObj.Length ); 
					m_NextEffectObj	= null;
				}
		if( null != m_NextEffect ) { 
					Array.Clear( m_NextEffect, 0, m_NextEffect.Length );
					m_NextEffect	= null;
			}


        m_LingqiValue = null;
        m_MoneyValue = null;

        m_PBEchInfo = null;

        m_HighBox = null;
        m_HighExpendItem = null;

        if (mHighExpendUIItem != null)
        {
            mHighExpendUIItem.Clear();
        }
        mHighExpendUIItem = null;

        m_ReplaceEffTweenPos = null;
    }

    //保存回滚数据
    public override void GetRollbackdata(ref object data)
    {
        // Saves the location and the class filter, which OnShow restores when the panel is shown
        // again with this object.
        if (m_EquipBaptizeData == null)
        {
            m_EquipBaptizeData = new EquipBaptizeData();
        }
        m_EquipBaptizeData.m_CurrLoc = m_CurrLoc;
        m_EquipBaptizeData.m_PopListSelect = m_PopListSelect;
        data = m_EquipBaptizeData;
    }

    //监听消息处理函数
    private void SetEventListen(bool bListen)
    {
        // Adds and removes the same method groups for each event ID, so the two branches must stay
        // in step. Both bag add and bag remove go to UpdateEquipList.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            // 背包改变
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, UpdateEquipList);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, UpdateEquipList);

            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemEchInfoRet, OnReceiveEcchantOneInfoResponse);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemEchRet, OnReceiveReplaceEchOneResponse);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.enGEItemEchOneRet, OnReceiveEchOneResponse);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEEquipBaptizeItemChanged, OnItemClick);
            mEveListen = true;
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, UpdateEquipList);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, UpdateEquipList);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemEchInfoRet, OnReceiveEcchantOneInfoResponse);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemEchRet, OnReceiveReplaceEchOneResponse);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.enGEItemEchOneRet, OnReceiveEchOneResponse);
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEEquipBaptizeItemChanged, OnItemClick);
            mEveListen = false;
        }
    }

    /// <summary>
    /// 根据品质请求背包列表
    /// </summary>
    /// <param name="type"></param>
    private void PushEquipListByType(Common.TItemClass type)
    {
        // The manager fills invList by reference. The result is stored in the static list and then
        // rendered.
        List<INVENTORY.TInvLocation> invList = null;
        PlayerInvManager.CItemFilterParam filterParam = null;
        CEquipOperateManager.GetInstance().PushEquipListByType(type, true, ref invList, ref filterParam);
        mCurrentInvList = invList;
        PushEquipList(invList);
    }

    /// <summary>
    /// 渲染背包物品列表
    /// </summary>
    /// <param name="list"></param>
    private void PushEquipList(List<INVENTORY.TInvLocation> list)
    {
        // An empty or null list shows the tip window and hides the operating window. Otherwise one
        // row per entry is added and a row is selected.
        if (m_EquipList == null)
        {
            return;
        }
        m_EquipList.Clear();
        if (list == null || list.Count <= 0)
        {
            if (m_TipWindow != null)
            {
                m_TipWindow.SetActive(true);
            }

            if (m_Window != null)
            {
                m_Window.SetActive(false);
            }

            return;
        }

        if (m_TipWindow != null)
        {
            m_TipWindow.SetActive(false);
        }

        if (m_Window != null)
        {
            m_Window.SetActive(true);
        }
        int count = list.Count;
        m_EquipList.AddItem<CEquipBaptizeItem>(count);
        // Without a location the first row is selected. For example, with five rows and the
        // current item at index 3, the list scrolls to 3 and selects it. If the item is not in the
        // list, selection falls back to row 0.
        if (m_CurrLoc == null)
        {
            m_EquipList.SetSelectByIndex(0);
        }
        else
        {
            bool bIsFinded = false;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] == null)
                {
                    continue;
                }
                // Matches by InvType and Slot rather than by reference, because the list holds
                // separate location objects.
                if (list[i].InvType == m_CurrLoc.InvType && list[i].Slot == m_CurrLoc.Slot)
                {
                    bIsFinded = true;
                    m_EquipList.MoveTo(i);
                    m_EquipList.SetSelectByIndex(i);
                    break;
                }
            }

            if (!bIsFinded)
            {
                m_EquipList.SetSelectByIndex(0);
            }
        }
    }


    //刷新界面
    private void PlushInfo()
    {
        // Full redraw. It needs a location, enchant info, the item and its sheet. It then draws
        // icon, score, costs and current properties, then the preview, then the glow effects,
        // which read the state set before them.
        if (m_CurrLoc == null)
        {
            return;
        }
        if (m_PBEchInfo == null)
        {
            return;
        }
        GameItemSlot item = PlayerInvManager.GetInstance().GetItem(m_CurrLoc);
        if (item == null)
        {
            return;
        }
        ItemSheet iSheet = item.GetSheet();
        if (iSheet == null)
        {
            return;
        }

        FlushItem(m_CurrLoc);
        FlushScore(m_PBEchInfo.score_cur);
        // Normal mode shows cost_my as money and cost_lq as lingqi. High mode shows the chosen
        // entry's CostUBM as money with zero lingqi, or zeros when no entry is chosen.
        if (!m_IsHighCheck)
        {
            FlushPrice(m_PBEchInfo.cost_my);
            FlushLingqi(m_PBEchInfo.cost_lq);
        }
        else
        {
            if (m_EchOnePropItemCost != null)
            {
                FlushPrice(m_EchOnePropItemCost.CostUBM);
                FlushLingqi(0);
            }
            else
            {
                FlushPrice(0);
                FlushLingqi(0);
            }
        }

        PlushCurrPro(m_PBEchInfo, iSheet.ItemClass);

        //没有洗练
        if (null == m_PBEchInfo.pro_ech || null == m_PBEchInfo.pro_ech.properties || m_PBEchInfo.pro_ech.properties.Count <= 0)
        {
            if (m_CurrItemEffectTitle != null)
            {
                m_CurrItemEffectTitle.gameObject.SetActive(false);
            }
            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.gameObject.SetActive(false);
            }
            if (m_P2 != null)
            {
                m_P2.SetActive(false);
            }

            if (m_NextProNum != null)
            {
                m_NextProNum.text = string.Empty;
            }

            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.text = string.Format("+{0}", 0);
                m_CurrItemEffect.color = UnityEngine.Color.white;
            }
        }
        else
        {
            //显示洗练数据
            if (m_CurrItemEffectTitle != null)
            {
                m_CurrItemEffectTitle.gameObject.SetActive(true);
            }
            if (m_CurrItemEffect != null)
            {
                m_CurrItemEffect.gameObject.SetActive(true);
                // The change is score_ech minus score_cur. With cur 120 and ech 150 it shows
                // "+30↑" in green. With cur 150 and ech 120 it shows "-30↓" in red. Equal scores
                // give a white "+0".
                if (m_PBEchInfo.score_ech > m_PBEchInfo.score_cur)
                {
                    m_CurrItemEffect.text = string.Format("+{0}↑", m_PBEchInfo.score_ech - m_PBEchInfo.score_cur);
                    m_CurrItemEffect.color = PkgSetting.UpGreen;
                }
                else if (m_PBEchInfo.score_ech == m_PBEchInfo.score_cur)
                {
                    m_CurrItemEffect.text = string.Format("+{0}", 0);
                    m_CurrItemEffect.color = UnityEngine.Color.white;
                }
                else
                {
                    m_CurrItemEffect.text = string.Format("-{0}↓", m_PBEchInfo.score_cur - m_PBEchInfo.score_ech);
                    m_CurrItemEffect.color = PkgSetting.DownRed;
                }
            }
            // The preview block is shown only when last_type fits the current mode: always for
            // Enchant_Null, Enchant_XiLian in normal mode, and ChongZhu, JingLian or XiLing in
            // high mode with ET_EchLock, ET_EchUnLock or ET_EchValue respectively. Otherwise it
            // stays hidden even when pro_ech has entries.
            if ((m_PBEchInfo.last_type == ELastEnchantType.Enchant_Null)
             || (m_PBEchInfo.last_type == ELastEnchantType.Enchant_XiLian && !m_IsHighCheck)
             || (m_PBEchInfo.last_type == ELastEnchantType.Enchant_ChongZhu && m_TEchOneType == TEchOneType.ET_EchLock && m_IsHighCheck)
             || (m_PBEchInfo.last_type == ELastEnchantType.Enchant_JingLian && m_TEchOneType == TEchOneType.ET_EchUnLock && m_IsHighCheck)
             || (m_PBEchInfo.last_type == ELastEnchantType.Enchant_XiLing && m_TEchOneType == TEchOneType.ET_EchValue && m_IsHighCheck))
            {
                if (m_P2 != null)
                {
                    m_P2.SetActive(true);
                }
                PlushNextPro(m_PBEchInfo, iSheet.ItemClass);
            }
            else
            {
                if (m_P2 != null)
                {
                    m_P2.SetActive(false);
                }
            }
        }
        //此处处理控件发绿的逻辑;
        SetCurEffect();
        SetNextEffect();
    }

    //刷新属性
    private void FlushAllEnchantInfo(Common.EchType enType)
    {
        // Called after every successful response. A pending ChongZhu, JingLian or XiLing result
        // forces high mode and selects the matching cost. In that branch the redraw happens only
        // through OnSelectItemHandle when a matching entry is found.
        if (m_CurrLoc == null)
        {
            return;
        }
        if (m_PBEchInfo == null)
        {
            return;
        }
        if (m_PBEchInfo.last_type != ELastEnchantType.Enchant_Null && m_PBEchInfo.last_type != ELastEnchantType.Enchant_XiLian)
        {
            //设置高级洗炼默认道具
            SetDefaultHighExpendItem(m_PBEchInfo.last_type);
        }
        else
        {
            // A pending XiLian result switches the panel back to normal mode.
            if (m_PBEchInfo.last_type == ELastEnchantType.Enchant_XiLian)
            {
                if (m_HighBox != null)
                {
                    m_HighBox.isChecked = false;
                }
                m_IsHighCheck = false;
            }
            // The kept cost entry is looked up again by PropTypeId in this item's list, so the
            // counts and cost shown belong to the current item. Every lookup failure still ends in
            // PlushInfo.
            if (m_EchOnePropItemCost != null)
            {
                ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
                if (itemSheet == null)
                {
                    PlushInfo();
                    return;
                }
                DfnItemEnchantOneCost dfn = itemSheet.GetItemEnchantOneCost();
                if (dfn == null || dfn.CostList == null)
                {
                    PlushInfo();
                    return;
                }

                List<DfnEnchantOneCost> costList = GetEnchantOneCostList(dfn);
                if (costList == null || costList.Count <= 0)
                {
                    PlushInfo();
                    return;
                }
                for (int i = 0; i < costList.Count; ++i)
                {
                    if (costList[i] == null)
                    {
                        continue;
                    }
                    if (m_EchOnePropItemCost.PropTypeId == costList[i].PropTypeId)
                    {
                        OnSelectItemHandle(costList[i]);
                        break;
                    }
                }
            }
            PlushInfo();
        }
    }

    //刷新图标
    private void FlushItem(INVENTORY.TInvLocation tInv)
    {
        // The mask and lock are cleared before SetInfo, so the icon always shows the item as
        // usable.
        if (tInv == null || null == m_CurrUIItem)
        {
            return;
        }
        m_CurrUIItem.SetMask(false);
        m_CurrUIItem.SetLock(false);
        m_CurrUIItem.SetInfo(tInv);
    }

    private void FlushScore(int score)
    {
        if (m_CurrItemScore == null)
        {
            return;
        }
        m_CurrItemScore.text = score.ToString();
    }

    //设置铜钱价格
    private void FlushPrice(int price)
    {
        // The price turns red only when the bound money balance is non-negative and below it. For
        // example, a balance of 500 against a price of 800 shows red, and 800 against 800 does
        // not.
        if (m_MoneyValue == null)
        {
            return;
        }
        long current = MoneyManger.GetInstance().GetMoneyValue(T3MoneyType.BOUND_MONEY);
        if (current >= 0 && current < price)
        {
            m_MoneyValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:tongqian[/I]", price);
        }
        else
        {
            m_MoneyValue.text = "[I=1,34,34]#ui_icon_1:tongqian[/I]" + price;
        }
    }

    //设置灵气价格
    private void FlushLingqi(int price)
    {
        // When the Enchant consume function has a no-notice key whose state is on, VItemManager
        // may supply the whole text. If it returns false, or in the other two paths, the player's
        // lingqi is truncated to int and compared. For example, 30 against a price of 50 shows
        // red.
        if (m_LingqiValue == null)
        {
            return;
        }

        Common.TConsumeFunction func = Common.TConsumeFunction.Enchant;
        bool bHave = AffrimManager.GetInstance().IsHaveNoNoticeKey(func);
        if (bHave)
        {
            bool noNotice = AffrimManager.GetInstance().GetNoNoticeState(func);
            if (noNotice)
            {
                string value = string.Empty;
                bool bOK = VItemManager.GetInstance().GetWantConsumePrice(func, price, ref value);
                if (bOK)
                {
                    m_LingqiValue.text = value;
                }
                else
                {
                    int lingqi = 0;
                    UserEntity entity = EntityManager.GetInstance().GetUserEntity();
                    if (entity != null)
                    {
                        lingqi = (int)entity.GetLingQiValue();
                    }

                    if (lingqi >= 0 && lingqi < price)
                    {
                        m_LingqiValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", price);
                    }
                    else
                    {
                        m_LingqiValue.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price;
                    }
                }
            }
            else
            {
                int lingqi = 0;
                UserEntity entity = EntityManager.GetInstance().GetUserEntity();
                if (entity != null)
                {
                    lingqi = (int)entity.GetLingQiValue();
                }

                if (lingqi >= 0 && lingqi < price)
                {
                    m_LingqiValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", price);
                }
                else
                {
                    m_LingqiValue.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price;
                }
            }
        }
        else
        {
            int lingqi = 0;
            UserEntity entity = EntityManager.GetInstance().GetUserEntity();
            if (entity != null)
            {
                lingqi = (int)entity.GetLingQiValue();
            }

            if (lingqi >= 0 && lingqi < price)
            {
                m_LingqiValue.text = string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", price);
            }
            else
            {
                m_LingqiValue.text = "[I=1,34,34]#ui_icon_1:lingqi[/I]" + price;
            }
        }
    }

    //刷新当前属性
    private void PlushCurrPro(ZentaRix.PBMsgEchInfo m_PBEvaluateInfo, Common.TItemClass mclass)
    {
        // The count label is formatted from "EquipAddProNum" with the property count and the class
        // maximum. For example, 3 properties on a class allowing 5 gives the arguments 3 and 5. It
        // is blanked when there are none.
        if (null == m_PBEvaluateInfo || m_PBEvaluateInfo.pro_cur == null || m_PBEvaluateInfo.pro_cur.properties == null || m_PBEvaluateInfo.pro_cur.properties.Count == 0)
        {
            if (m_CurProNum != null)
            {
                m_CurProNum.text = string.Empty;
            }
        }
        else
        {
            if (m_CurProNum != null)
            {
                m_CurProNum.text = string.Format(StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"), m_PBEvaluateInfo.pro_cur.properties.Count,
                AdditionalPropertySheetManager.GetInstance().GetCountMaxByItemClass(mclass));
            }
        }
        // A missing pro_cur passes a null list here. SetProList skips a null list.
        SetProList(m_CurPropertys, (m_PBEvaluateInfo == null || m_PBEvaluateInfo.pro_cur == null) ? null : m_PBEvaluateInfo.pro_cur.properties, mclass, AdditionalPropertySheetManager.GetInstance().GetCountMaxByItemClass(mclass));

    }

    //刷新预览属性
    private void PlushNextPro(ZentaRix.PBMsgEchInfo m_PBEvaluateInfo, Common.TItemClass mclass)
    {

        // Same as PlushCurrPro, but for the preview list from pro_ech.
        if (null == m_PBEvaluateInfo || m_PBEvaluateInfo.pro_ech == null || m_PBEvaluateInfo.pro_ech.properties == null || m_PBEvaluateInfo.pro_ech.properties.Count == 0)
        {
            if (m_NextProNum != null)
            {
                m_NextProNum.text = string.Empty;
            }
        }
        else
        {
            if (m_NextProNum != null)
            {
                m_NextProNum.text = string.Format(StringManagerParser.instance().GetStaticStringVal("EquipAddProNum"), m_PBEvaluateInfo.pro_ech.properties.Count,
                   AdditionalPropertySheetManager.GetInstance().GetCountMaxByItemClass(mclass));
            }
        }
        SetProList(m_NextPropertys, m_PBEvaluateInfo.pro_ech.properties, mclass,AdditionalPropertySheetManager.GetInstance().GetCountMaxByItemClass(mclass) );
    }

    //设置文本框
    private void SetProList(ExUIRichLabel[] label, List<PBProperty> curProList, Common.TItemClass mclass, int maxNum)
    {
        // Every label is first reset to empty text in the class colour. Property i then fills
        // label i, and properties past the label count are ignored.
        if (null == label || curProList == null)
        {
            return;
        }

        int length = label.Length;

        //复位
        for (int i = 0; i < length; ++i)
        {
            if (label[i] != null)
            {
                label[i].text = string.Empty;
                label[i].color = ClientCommon.GetFontColor(mclass);
            }
        }

        CharPropertyType type;
        int value = 0;
        for (int i = 0; i < length; ++i)
        {
            if (i >= curProList.Count || curProList[i] == null)
            {
                continue;
            }

            type = (CharPropertyType)curProList[i].funcType;
            value = curProList[i].value;

            // Modes 1 and 2 use PropertyManager's value string. Modes 3 and 4 show value/100 as a
            // percent, so 1250 becomes 12.5%. Any other mode leaves the label blank.
            if (curProList[i].funcMode == 1 || curProList[i].funcMode == 2)
            {
                // Indexes below the class lock count get the fixed sign, and later indexes get the
                // unfixed sign. With a lock count of 2, entries 0 and 1 are fixed and 2 onward are
                // unfixed.
                if (i >= ItemCommonConf.GetAddPrpLockCount(mclass))
                {
                    label[i].text = StringManagerParser.instance().GetStaticStringVal("UnfixedPropSign")
                        + string.Format("{0} +{1}({2}{3})", PropertyManager.GetInstance().GetPropertyName(type, value),
                         PropertyManager.GetInstance().GetPropertyValueStr(type, value), curProList[i].quality,
                         StringManagerParser.instance().GetStaticStringVal("Star"));
                }
                else
                {
                    label[i].text = StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + string.Format("{0} +{1}({2}{3})", PropertyManager.GetInstance().GetPropertyName(type, value),
                        PropertyManager.GetInstance().GetPropertyValueStr(type, value), curProList[i].quality,
                        StringManagerParser.instance().GetStaticStringVal("Star"));
                }
            }
            else if (curProList[i].funcMode == 3 || curProList[i].funcMode == 4)
            {
                if (i >= ItemCommonConf.GetAddPrpLockCount(mclass))
                {
                    label[i].text = StringManagerParser.instance().GetStaticStringVal("UnfixedPropSign")
                        + string.Format("{0} +{1}%({2}{3})", PropertyManager.GetInstance().GetPropertyName(type, value),
                        value / 100f, curProList[i].quality, StringManagerParser.instance().GetStaticStringVal("Star"));
                }
                else
                {
                    label[i].text = StringManagerParser.instance().GetStaticStringVal("FixedPropSign")
                        + string.Format("{0} +{1}%({2}{3})", PropertyManager.GetInstance().GetPropertyName(type, value),
                        value / 100f, curProList[i].quality, StringManagerParser.instance().GetStaticStringVal("Star"));
                }
            }
        }

        // Slots from the property count up to maxNum show the lock text. With 3 properties, a
        // maximum of 5 and 6 labels, labels 3 and 4 show the lock text and label 5 stays empty.
        if (maxNum > curProList.Count)
        {
            for (int j = curProList.Count; j < maxNum; j++)
            {
                if (j >= label.Length)
                {
                    continue;
                }
                if (label[j] == null)
                {
                    continue;
                }
                label[j].text = StringManagerParser.instance().GetStaticStringVal("equip_baptize_lock");
            }
        }

    }

    private void OnChangeEquipType()
    {
        // Throws KeyNotFoundException if the popup value is not one of the dictionary keys.
        Common.TItemClass type = mEquipPopupDataList[m_EquipPopupList.value];
        m_PopListSelect = type;
        PushEquipListByType(type);
    }

    /// <summary>
    /// High mode sends a single refine with the chosen entry's PropTypeId, and does nothing without
    /// a chosen entry. Normal mode sends directly when the no-notice state is on. Otherwise it
    /// passes cost_lq to VItemManager with SendEnchant as the callback.
    /// </summary>
    private void OnEnchantClicked()
    {
        if (m_IsHighCheck)
        {
            if (m_EchOnePropItemCost != null)
            {
                MsgItem.SendSingleEnchant(m_CurrLoc, m_EchOnePropItemCost.PropTypeId);
            }
        }
        else
        {
            if (m_PBEchInfo == null)
            {
                return;
            }
            int lingqi_c = m_PBEchInfo.cost_lq;
            TConsumeFunction func = TConsumeFunction.Enchant;
            bool isNeet = AffrimManager.GetInstance().GetNoNoticeState(func);
            if (isNeet)
            {
                if (m_CurrLoc == null)
                {
                    return;
                }
                MsgItem.SendEnchantItem(m_CurrLoc, 1);
            }
            else
            {
                VItemManager.GetInstance().WantConsume(func, lingqi_c, SendEnchant);
            }
        }
    }

    /// <summary>
    /// Runs as the consume-confirm callback, so the location is checked again at that time.
    /// </summary>
    private void SendEnchant()
    {
        if (m_CurrLoc == null)
        {
            return;
        }
        MsgItem.SendEnchantItem(m_CurrLoc, 1);
    }

    /// <summary>
    /// Sends the same enchant request with mode 2 instead of the 1 used for normal refining.
    /// </summary>
    private void OnReplaceEnchantClicked()
    {
        if (m_CurrLoc != null)
        {
            MsgItem.SendEnchantItem(m_CurrLoc, 2);
        }
    }

    //高级洗练
    private void OnClickHighBox()
    {
        // The flag flips on each click instead of being read from the box. Unchecking redraws at
        // once. Checking redraws if a cost item is already shown, and otherwise selects the first
        // entry whose item the player owns, which redraws through OnSelectItemHandle. If none is
        // owned, nothing is redrawn.
        m_IsHighCheck = !m_IsHighCheck;
        if (!m_IsHighCheck)
        {
            PlushInfo();
            return;
        }
        if (mHighExpendUIItem == null)
        {
            return;
        }
        ItemSheet sheet = mHighExpendUIItem.GetSheet();
        if (sheet != null)
        {
            PlushInfo();
            return;
        }
        if (m_CurrLoc == null)
        {
            return;
        }
        ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
        if (itemSheet == null)
        {
            return;
        }
        DfnItemEnchantOneCost dfn = itemSheet.GetItemEnchantOneCost();
        if (dfn == null || dfn.CostList == null)
        {
            return;
        }
        List<DfnEnchantOneCost> costList = GetEnchantOneCostList(dfn);
        if (costList == null || costList.Count <= 0)
        {
            return;
        }
        int tmpCount = 0;
        for (int i = 0; i < costList.Count; ++i)
        {
            if (costList[i] == null)
            {
                continue;
            }
            tmpCount = PlayerInvManager.GetInstance().GetItemCount(costList[i].CostItem, TItemAssemble.enBagEquip);
            if (tmpCount > 0)
            {
                OnSelectItemHandle(costList[i]);
                break;
            }
        }
    }

    //设置高级洗炼默认道具
    private void SetDefaultHighExpendItem(ZentaRix.ELastEnchantType type)
    {
        // Forces high mode for a pending ChongZhu, JingLian or XiLing result. It then selects the
        // first entry in the cost list with PropTypeId 1, 2 or 3 respectively, and
        // OnSelectItemHandle redraws.
        if (m_CurrLoc == null)
        {
            return;
        }
        if (type == ELastEnchantType.Enchant_Null || type == ELastEnchantType.Enchant_XiLian)
        {
            return;
        }
        if (m_HighBox != null)
        {
            m_HighBox.isChecked = true;
        }
        m_IsHighCheck = true;

        ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
        if (itemSheet == null)
        {
            return;
        }
        DfnItemEnchantOneCost dfn = itemSheet.GetItemEnchantOneCost();
        if (dfn == null || dfn.CostList == null)
        {
            return;
        }
        List<DfnEnchantOneCost> costList = GetEnchantOneCostList(dfn);
        if (costList == null || costList.Count <= 0)
        {
            return;
        }

        if (type == ELastEnchantType.Enchant_ChongZhu)
        {
            for (int i = 0; i < costList.Count; ++i)
            {
                if (costList[i] == null)
                {
                    continue;
                }
                if (costList[i].PropTypeId == 1)
                {
                    OnSelectItemHandle(costList[i]);
                    break;
                }
            }
            return;
        }
        else if (type == ELastEnchantType.Enchant_JingLian)
        {
            for (int i = 0; i < costList.Count; ++i)
            {
                if (costList[i] == null)
                {
                    continue;
                }
                if (costList[i].PropTypeId == 2)
                {
                    OnSelectItemHandle(costList[i]);
                    break;
                }
            }
            return;
        }
        else if (type == ELastEnchantType.Enchant_XiLing)
        {
            for (int i = 0; i < costList.Count; ++i)
            {
                if (costList[i] == null)
                {
                    continue;
                } if (costList[i].PropTypeId == 3)
                {
                    OnSelectItemHandle(costList[i]);
                    break;
                }
            }
            return;
        }
    }

    //获得高级洗炼道具列表
    private List<DfnEnchantOneCost> GetEnchantOneCostList(DfnItemEnchantOneCost m2Sitem)
    {
        // Returns null when the definition, its CostList or the client Setting is missing.
        // Otherwise it returns a new list keeping only entries whose CostItem equals one of the
        // three Setting names.
        if (m2Sitem == null || m2Sitem.CostList == null || xyjClient.Setting == null)
        {
            return null;
        }

        List<DfnEnchantOneCost> costList = new List<DfnEnchantOneCost>();
        for (int i = 0; i < m2Sitem.CostList.Length; ++i)
        {
            if (m2Sitem.CostList[i] == null)
            {
                continue;
            }
            if (m2Sitem.CostList[i].CostItem == xyjClient.Setting.LockDfnEnchantOneName ||
               m2Sitem.CostList[i].CostItem == xyjClient.Setting.UnLockDfnEnchantOneName ||
               m2Sitem.CostList[i].CostItem == xyjClient.Setting.ValueDfnEnchantOneName)
            {
                costList.Add(m2Sitem.CostList[i]);
            }
        }
        // The Lock and UnLock entries are appended only when no kept entry has their PropTypeId
        // and their CostItem is one of the three names. For example, CostList entries with
        // PropTypeId 1 and 3 plus an UnLock entry with 2 give the order 1, 3, 2.
        if (m2Sitem.LockDfnEnchantOneCost != null)
        {
            bool bIsFinded = false;
            for (int i = 0; i < costList.Count; ++i)
            {
                if (costList[i] == null)
                {
                    continue;
                }
                if (costList[i].PropTypeId == m2Sitem.LockDfnEnchantOneCost.PropTypeId)
                {
                    bIsFinded = true;
                    break;
                }
            }
            if (!bIsFinded)
            {
                if (m2Sitem.LockDfnEnchantOneCost.CostItem == xyjClient.Setting.LockDfnEnchantOneName ||
                    m2Sitem.LockDfnEnchantOneCost.CostItem == xyjClient.Setting.UnLockDfnEnchantOneName ||
                    m2Sitem.LockDfnEnchantOneCost.CostItem == xyjClient.Setting.ValueDfnEnchantOneName)
                {
                    costList.Add(m2Sitem.LockDfnEnchantOneCost);
                }
            }
        }

        if (m2Sitem.UnLockDfnEnchantOneCost != null)
        {
            bool bIsFinded = false;
            for (int i = 0; i < costList.Count; ++i)
            {
                if (costList[i] == null)
                {
                    continue;
                }
                if (costList[i].PropTypeId == m2Sitem.UnLockDfnEnchantOneCost.PropTypeId)
                {
                    bIsFinded = true;
                    break;
                }
            }
            if (!bIsFinded)
            {
                if (m2Sitem.UnLockDfnEnchantOneCost.CostItem == xyjClient.Setting.LockDfnEnchantOneName ||
                    m2Sitem.UnLockDfnEnchantOneCost.CostItem == xyjClient.Setting.UnLockDfnEnchantOneName ||
                    m2Sitem.UnLockDfnEnchantOneCost.CostItem == xyjClient.Setting.ValueDfnEnchantOneName)
                {
                    costList.Add(m2Sitem.UnLockDfnEnchantOneCost);
                }
            }
        }
        return costList;
    }

    /// <summary>
    /// The list and the current choice must be set on CommonSelectManager before InitSelectInfo and
    /// ShowWindow. The chosen entry comes back through OnSelectItemHandle.
    /// </summary>
    private void OnClickHighExpendItem(UIGameItemEx2 currentSelect)
    {
        if (m_CurrLoc == null)
        {
            return;
        }
        ItemSheet itemSheet = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
        if (itemSheet == null)
        {
            return;
        }
        DfnItemEnchantOneCost dfn = itemSheet.GetItemEnchantOneCost();
        if (dfn == null || dfn.CostList == null)
        {
            return;
        }
        List<DfnEnchantOneCost> costList = GetEnchantOneCostList(dfn);
        if (costList == null || costList.Count <= 0)
        {
            return;
        }
        CommonSelectManager.GetInstance().mDfnEnchantOneCostList = costList;
        CommonSelectManager.GetInstance().mCurrDfnEnchantOneCost = m_EchOnePropItemCost;
        CommonSelectManager.GetInstance().InitSelectInfo(CommonSelectType.CSTEnchantOneCostItem, OnSelectItemHandle, "cst_default_title", true);
        GameUIManager.instance.ShowWindow("skill_select_panel");
    }

    //关闭选择界面面板的回调；
    private void OnSelectItemHandle(object param = null)
    {
        // The entry is stored before the sheet check, so an entry whose item sheet is missing is
        // still kept but leaves the icon and type unchanged. A valid entry updates the icon counts
        // and m_TEchOneType, then redraws.
        if (param == null)
        {
            return;
        }
        m_EchOnePropItemCost = param as DfnEnchantOneCost;
        if (m_EchOnePropItemCost == null)
        {
            return;
        }
        ItemSheet sheet = SheetManager.GetInstance().GetItemSheet(m_EchOnePropItemCost.CostItem);
        if (sheet == null)
        {
            return;
        }
        int count = PlayerInvManager.GetInstance().GetItemCount(m_EchOnePropItemCost.CostItem, TItemAssemble.enBagEquip);
        if (mHighExpendUIItem != null)
        {
            mHighExpendUIItem.SetSheet(sheet, count, m_EchOnePropItemCost.CostCount);
        }
        m_TEchOneType = (TEchOneType)m_EchOnePropItemCost.PropTypeId;
        PlushInfo();
    }

    //当前装备属性发绿
		private void SetCurEffect() 
    {
			// Every glow is closed first, so turning off high mode or clearing the type leaves
			// none lit. The lock count comes from the item class. With a lock count of 2, 4
			// properties and 6 effects: ET_EchLock lights 0 and 1, ET_EchUnLock lights 2 and 3,
			// and ET_EchValue lights 0 to 3.
			if( null == m_CurEffect ) { 
				return;
			}
			for( int i=0;i<m_CurEffect.Length;++i ) { 

				if( null == m_CurEffect[i] ) { 
					continue;
				}
				m_CurEffect[i].OnClose();
			}
			if( false == m_IsHighCheck ) { 
				return ;
			}

        if (m_CurEffect == null || m_CurrLoc == null || m_PBEchInfo == null || m_PBEchInfo.pro_cur == null || m_PBEchInfo.pro_cur.properties == null || m_TEchOneType == TEchOneType.ET_None)
        {
            return;
        }

        ItemSheet m_ItemSheet = PlayerInvManager.GetInstance().GetItemSheet(m_CurrLoc);
        if (m_ItemSheet == null)
        {
            return;
        }
        int lockNum = ItemCommonConf.GetAddPrpLockCount(m_ItemSheet.ItemClass);
        switch (m_TEchOneType)
        {
            case TEchOneType.ET_EchLock:
                {
                    for (int i = 0; i < lockNum; ++i)
                    {
                        if (i >= m_PBEchInfo.pro_cur.properties.Count || i >= m_CurEffect.Length || m_CurEffect[i] == null)
                        {
                            continue;
                        }

                        m_CurEffect[i].OnPlay(-1);
                    }
                    // Effects from the lock count onward are closed, covering slots beyond the
                    // properties as well.
                    if (m_CurEffect.Length > lockNum)
                    {
                        for (int i = lockNum; i < m_CurEffect.Length; ++i)
                        {
                            if (m_CurEffect[i] == null)
                            {
                                continue;
                            }
                            m_CurEffect[i].OnClose();

                        }
                    }
                }
                break;
            case TEchOneType.ET_EchUnLock:
                {
                    for (int i = 0; i < lockNum; ++i)
                    {
                        if (i >= m_PBEchInfo.pro_cur.properties.Count || i >= m_CurEffect.Length || m_CurEffect[i] == null)
                        {
                            continue;
                        }

                        m_CurEffect[i].OnClose();
                    }
                    if (m_PBEchInfo.pro_cur.properties.Count > lockNum)
                    {
                        for (int i = lockNum; i < m_PBEchInfo.pro_cur.properties.Count; ++i)
                        {
                            if (i >= m_CurEffect.Length || m_CurEffect[i] == null)
                            {
                                continue;
                            }

                            m_CurEffect[i].OnPlay(-1);
                        }
                    }
                    // Slots past the last property are closed so that only existing unlocked
                    // properties glow.
                    if (m_CurEffect.Length > m_PBEchInfo.pro_cur.properties.Count)
                    {
                        for (int i = m_PBEchInfo.pro_cur.properties.Count; i < m_CurEffect.Length; ++i)
                        {
                            if (m_CurEffect[i] == null)
                            {
                                continue;
                            }
                            m_CurEffect[i].OnClose();
                        }
                    }
                }
                break;
            case TEchOneType.ET_EchValue:
                {
                    for (int i = 0; i < m_PBEchInfo.pro_cur.properties.Count; ++i)
                    {
                        if (i >= m_CurEffect.Length || m_CurEffect[i] == null)
                        {
                            continue;
                        }
                        m_CurEffect[i].OnPlay(-1);
                    }
                }
                break;
            default:
                break;
        }
    }

    //测试属性发绿
    private void SetNextEffect() 
    {
			// Every preview glow is closed first, and in high mode only the first index where
			// current and preview differ is lit. For example, if entries 0 match and entries 1
			// differ in value, only index 1 glows.
			if( null == m_NextEffect ) { 
				return;
			}
			for( int i=0;i<m_NextEffect.Length;++i ) { 

				if( null == m_NextEffect[i] ) { 
					continue;
				}
				m_NextEffect[i].OnClose();
			}
			if( false == m_IsHighCheck ) { 
				return ;
			}

			if (m_NextEffect == null || m_CurrLoc == null || m_PBEchInfo == null || m_PBEchInfo.pro_cur == null 
       || m_PBEchInfo.pro_cur.properties == null || m_PBEchInfo.pro_ech == null || m_PBEchInfo.pro_ech.properties == null || m_TEchOneType == TEchOneType.ET_None)
        {
            return;
        }
        int count = m_PBEchInfo.pro_cur.properties.Count;
        for (int i = 0; i < count; ++i)
        {
            if (i >= m_PBEchInfo.pro_cur.properties.Count || i >= m_PBEchInfo.pro_ech.properties.Count)
            {
                continue;
            }
            if (m_PBEchInfo.pro_cur.properties[i] == null || m_PBEchInfo.pro_ech.properties[i] == null)
            {
                continue;
            }
            // A property counts as changed when mode, type, value or quality differs. The loop
            // stops at the first change, so later changes never glow.
            if (m_PBEchInfo.pro_cur.properties[i].funcMode != m_PBEchInfo.pro_ech.properties[i].funcMode ||
                m_PBEchInfo.pro_cur.properties[i].funcType != m_PBEchInfo.pro_ech.properties[i].funcType ||
                m_PBEchInfo.pro_cur.properties[i].value != m_PBEchInfo.pro_ech.properties[i].value ||
                m_PBEchInfo.pro_cur.properties[i].quality != m_PBEchInfo.pro_ech.properties[i].quality)
            {
                if (i < m_NextEffect.Length && m_NextEffect[i] != null)
                {
                    m_NextEffect[i].OnPlay(-1);
                }
                break;
            }
        }
    }


    //接收装备被点击的消息；
    private void OnItemClick(ClientEvent eve)
    {
        // Parameter 0 must be a location. It becomes the panel's and the manager's selection, and
        // an info request is sent. The reply reaches OnReceiveEcchantOneInfoResponse.
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        INVENTORY.TInvLocation item = null;
        eve.GetParameter<INVENTORY.TInvLocation>(ref item, 0);
        if (item == null)
        {
            return;
        }

        if (item != null)
        {
            m_CurrLoc = item;
				//设置给装备操作全局唯一资源；
				CEquipOperateManager.GetInstance().m_CurrLoc = m_CurrLoc;
            MsgItem.SendEnchantInfoItem(m_CurrLoc);
        }
    }

    /// <summary>
    /// 装备背包更新
    /// </summary>
    /// <param name="eve"></param>
    private void UpdateEquipList(ClientEvent eve)
    {
        // After a bag add or remove, the kept cost entry is applied again so the owned count and
        // the panel refresh. The equipment list itself is not rebuilt here.
        if (m_EchOnePropItemCost == null)
        {
            return;
        }
        OnSelectItemHandle(m_EchOnePropItemCost);
    }

    //接收请求装备信息的响应
    private void OnReceiveEcchantOneInfoResponse(ClientEvent eve)
    {
        // A ret_code of 1 means success and stores the new info. Any other code is shown through
        // MessageCodeMgr by its string form.
        if (eve == null)
        {
            return;
        }
        PBMsgEchInfoResponse ret = eve.GetParameter<PBMsgEchInfoResponse>(0);
        if (ret == null || ret.ech_info == null)
        {
            return;
        }
        if (ret.ret_code == 1)
        {
            m_PBEchInfo = ret.ech_info;
            FlushAllEnchantInfo(Common.EchType.enEchInfo);
        }
        else
        {
            MessageCodeMgr.GetInstance().ShowMessage(ret.ret_code.ToString());
        }
    }

    //接收装备置换响应
    private void OnReceiveReplaceEchOneResponse(ClientEvent eve)
    {
        // On success the info is stored and the panel refreshed. An Enchant_Null last_type plays
        // the replace effect and its tween, and any other last_type plays the item refine effect.
        if (eve == null)
        {
            return;
        }
        PBMsgEchResponse ret = eve.GetParameter<PBMsgEchResponse>(0);
        if (ret == null)
        {
            return;
        }
        if (ret.ret_code == 1)
        {
            m_PBEchInfo = ret.ech_info;
            FlushAllEnchantInfo(Common.EchType.enReplace);
            if (m_PBEchInfo.last_type == ELastEnchantType.Enchant_Null)
            {
                if (m_ItemBaptizeReplaceEffect != null)
                {
                    m_ItemBaptizeReplaceEffect.OnPlay(-1);
                }
                if (m_ReplaceEffTweenPos != null)
                {
                    m_ReplaceEffTweenPos.ResetToBeginning();
                    m_ReplaceEffTweenPos.PlayForward();
                    // Set replaces earlier onFinished delegates, so repeated replaces do not stack
                    // OnEffectFinish calls.
                    EventDelegate.Set(m_ReplaceEffTweenPos.onFinished, OnEffectFinish);
                }
            }
            else
            {
                if (m_ItemBaptizeEffect != null)
                {
                    m_ItemBaptizeEffect.OnPlay(-1);
                }
            }
        }
        else
        {
            MessageCodeMgr.GetInstance().ShowMessage(ret.ret_code.ToString());
        }
    }



    //接收单洗响应
    private void OnReceiveEchOneResponse(ClientEvent eve)
    {
        // A failure shows the code and leaves the stored info unchanged. On success the effect
        // plays, the info is stored, the success message is shown, and the panel refreshes.
        if (eve == null)
        {
            return;
        }
        PBMsgEchOneResponse ret = eve.GetParameter<PBMsgEchOneResponse>(0);
        if (ret == null || ret.ech_info == null)
        {
            return;
        }
        if (ret.ret_code != 1)
        {
            MessageCodeMgr.GetInstance().ShowMessage(ret.ret_code.ToString());
            return;
        }
        if (m_ItemBaptizeEffect != null)
        {
            m_ItemBaptizeEffect.OnPlay(-1);
        }
        m_PBEchInfo = ret.ech_info;
        MessageCodeMgr.GetInstance().ShowMessage("BAPTIZE_SUCCESS");
        FlushAllEnchantInfo(Common.EchType.enEnchant);
    }

    /// <summary>
    /// Runs when the replace tween finishes. It plays the refine effect on the icon and closes the
    /// replace effect.
    /// </summary>
    private void OnEffectFinish()
    {

        if (m_ItemBaptizeEffect != null)
        {
            m_ItemBaptizeEffect.OnPlay(-1);
        }
        if (m_ItemBaptizeReplaceEffect != null)
        {
            m_ItemBaptizeReplaceEffect.OnClose();
        }

    }
}
