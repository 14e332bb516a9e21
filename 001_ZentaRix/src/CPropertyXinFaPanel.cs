/*
 * Drives the panel for a character's inner skills (XinFa): a list of slot icons with attribute
 * rows for one category at a time, and an upgrade view for a single slot. OnReflectionInit wires
 * the tabs, buttons and damage-label press handlers, and attaches a XinFaIcon or XinFaAttr
 * component to each configured object. OnShow subscribes to two client events and asks
 * XinFaManager for data; the init event marks the attack tab pressed, and tab clicks fill the list
 * through ShowPanelByXinFaType. Clicking an icon reports its slot, which RefreshUpgradePanel
 * stores in m_CurSlot while it switches the right side to the upgrade view. The train button
 * requests an upgrade for that slot, and the upgrade event refreshes the matching icon and the
 * view and plays effects.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CPropertyXinFaPanel : GameUIPanelBase
{
    public int m_MaxCount = 5;//内功格子数
    public ExUITab m_AttackTab;
    public ExUITab m_DefenceTab;
    public ExUITab m_AddTab;
    public ExUITab m_DecreaseTab;
    public UILabel m_BattleScoreLab;//战力标签
    /// <summary>
    /// Paired by position with m_AttObjs and with the data list for the current type: entry i of
    /// the data fills icon i and attribute row i.
    /// </summary>
    public GameObject[] m_IconObjs;//内功图标对象
    public GameObject[] m_AttObjs;//内力属性对象
    //右边的面板     
    public GameObject m_Right1;//图标和属性
    public GameObject m_Right2;//提升界面


    public UIButton m_ReiviewBtn;//查看内功
    public UISprite m_SelectSpr;//选中的图标
    public UILabel m_CurName;//名字
    public UILabel m_CurBattleScore;//内功战力
    public UILabel m_Desc;//描述
    public UISlider m_Slider;//进度条
    public UILabel m_SliderLab;//进度条文字
    public UILabel m_CurLevel;//当前等级
    public UILabel m_NxtLevel;//下一级等级
    public UILabel m_CurDamage;//当前伤害
    public UILabel m_NxtDamage;//下一级伤害
    public GameObject m_CostItemObj;//消耗物品
    public UIButton m_TrainBtn;//训练
    public UIButton m_HelpBtn;//帮助按钮
    public UISprite m_Icon;//标题
    //特效
    public GameObject m_TrainEffObj;
    public GameObject m_UpgradeObj;
    public GameObject m_MulTimesObj2;
    public GameObject m_MulTimesObj3;
    public GameObject m_MulTimesObj4;
    //背景
    public UIButton m_BkgBtn;//返回背景
    /// <summary>
    /// The category last passed to ShowPanelByXinFaType. The review and background buttons use it
    /// to return from the upgrade view to the same list.
    /// </summary>
    private Common.XinFaType m_CurType = Common.XinFaType.eT_Attack;//当前的功能
    private List<XinFaIcon> m_Icons;
    private List<XinFaAttr> m_Attrs;
    private UIGameItemEx2 m_CostItem;
    private UIDynamicEffect m_TrainEffect;
    private UIDynamicEffect m_UgEffect;
    private UIDynamicEffect m_MTEffect2;
    private UIDynamicEffect m_MTEffect3;
    private UIDynamicEffect m_MTEffect4;
    /// <summary>
    /// Slot shown in the upgrade view. The train button and both damage-label tooltips read it, so
    /// it must be set by RefreshUpgradePanel before those act.
    /// </summary>
    private uint m_CurSlot = 0;
    /// <summary>
    /// Tracks whether the two event handlers are registered, so SetEventListener can tell whether
    /// there is anything to add or remove.
    /// </summary>
    private bool mEveListen = false;
    void SetEventListener(bool bListen)
    {
        // Makes repeated calls harmless: a second subscribe would register the handlers twice, and
        // an unsubscribe with nothing registered is skipped.
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            //内功
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEInitXinFa,OnRefreshPanel);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEXinFaUpgrade, OnXinFaUpgrade);
            mEveListen = true;
        }
        else
        {
            //内功
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEInitXinFa, OnRefreshPanel);
            FenteDex.Singleton<FenteDex.ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEXinFaUpgrade, OnXinFaUpgrade);
            mEveListen = false;
        }
    }
    public override void OnReflectionInit()
    {
        if (m_AttackTab != null)
        {
            m_AttackTab.OnClickHandler += OnClickAttackTab;
        }

        if (m_DefenceTab != null)
        {
            m_DefenceTab.OnClickHandler += OnClickDefenceTab;
        }

        if (m_AddTab != null)
        {
            m_AddTab.OnClickHandler += OnClickAddTab;
        }

        if (m_DecreaseTab != null)
        {
            m_DecreaseTab.OnClickHandler += OnClickDecreaseTab;
        }

        // Null entries are skipped, so m_Icons holds only the present objects. Its positions then
        // line up with m_Attrs and the data list, not with m_IconObjs.
        if (m_IconObjs != null)
        {
            m_Icons = new List<XinFaIcon>();
            for (int i = 0; i < m_IconObjs.Length; i++)
            {
                if (m_IconObjs[i] == null)
                {
                    continue;
                }
                GameObject icoObj = m_IconObjs[i];
                XinFaIcon icon = ObjectCommon.GetComponentAddIfNotExist<XinFaIcon>(icoObj);
                m_Icons.Add(icon);
            }
        }

        if (m_AttObjs != null)
        {
            m_Attrs = new List<XinFaAttr>();
            for (int i = 0; i < m_AttObjs.Length; i++)
            {
                if (m_AttObjs[i] == null)
                {
                    continue;
                }
                GameObject obj = m_AttObjs[i];
                XinFaAttr icon = ObjectCommon.GetComponentAddIfNotExist<XinFaAttr>(obj);
                m_Attrs.Add(icon);
            }
        }
        if (m_ReiviewBtn != null)
        {
            EventDelegate.Set(m_ReiviewBtn.onClick, OnClickReviewBtn);
        }
        m_CostItem = ObjectCommon.GetComponentAddIfNotExist<UIGameItemEx2>(m_CostItemObj);

        if (m_TrainBtn != null)
        {
            EventDelegate.Set(m_TrainBtn.onClick, OnClickTraibBtn);
        }
        if (m_HelpBtn != null)
        {
            EventDelegate.Set(m_HelpBtn.onClick, OnClickHelpBtn);
        }
        m_TrainEffect = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_TrainEffObj);
        m_UgEffect = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_UpgradeObj);
        m_MTEffect2 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_MulTimesObj2);
        m_MTEffect3 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_MulTimesObj3);
        m_MTEffect4 = ObjectCommon.GetComponentAddIfNotExist<UIDynamicEffect>(m_MulTimesObj4);
        if (m_BkgBtn != null)
        {
            EventDelegate.Set(m_BkgBtn.onClick, OnClickBkg);
        }
        // Holding a finger or mouse button on either damage label shows a tooltip with the
        // converted value, and releasing it closes the tooltip.
        if (m_CurDamage != null && m_CurDamage.gameObject != null)
        {
            UIEventListener lis = UIEventListener.Get(m_CurDamage.gameObject);
            if (lis != null)
            {
                // Assigning onPress replaces any earlier handler on that label rather than adding
                // another one.
                lis.onPress = OnPressCurDamage;
            }
        }

        if (m_NxtDamage != null && m_NxtDamage.gameObject != null)
        {
            UIEventListener lis = UIEventListener.Get(m_NxtDamage.gameObject);
            if (lis != null)
            {
                lis.onPress = OnPressNxtDamage;
            }
        }
    }
    /// <summary>
    /// The panel opens on m_Right1 with the attack title sprite. The list itself is filled only
    /// after a tab is handled, and the GEInitXinFa handler presses the attack tab.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        SetEventListener(true);
        InitPanel(true);
        if (m_Icon != null)
        {
            m_Icon.spriteName = FenteDex.Singleton<XinFaManager>.GetInstance().GetSpriteName(Common.XinFaType.eT_Attack);
        }
        FenteDex.Singleton<XinFaManager>.GetInstance().RequstXinFaData();
    }
    public override void OnClose()
    {
        // Only the event subscriptions are undone here. m_CurSlot, m_CurType and the filled
        // widgets keep their values for the next OnShow.
        SetEventListener(false);
    }
    /// <summary>
    /// Drops every widget reference and restores m_CurSlot and m_CurType to their initial values.
    /// The cost item is cleared before its reference is released.
    /// </summary>
    public override void OnRemove()
    {
        m_AttackTab = null;
        m_DefenceTab = null;
        m_AddTab = null;
        m_DecreaseTab = null;
        m_BattleScoreLab = null;
        m_IconObjs = null;
        m_Right1 = null;
        m_Right2 = null;
        m_AttObjs = null;
        m_ReiviewBtn = null;
        m_SelectSpr = null;
        m_CurName = null;
        m_CurBattleScore = null;
        m_Desc = null;
        m_Slider = null;
        m_SliderLab = null;
        m_CurLevel = null;
        m_NxtLevel = null;
        m_CurDamage = null;
        m_NxtDamage = null;
        m_CostItemObj = null;
        m_TrainBtn = null;
        m_TrainEffObj = null;
        m_UpgradeObj = null;
        m_MulTimesObj2 = null;
        m_MulTimesObj3 = null;
        m_MulTimesObj4 = null;
        m_TrainEffect = null;
        m_UgEffect = null;
        m_MTEffect2 = null;
        m_MTEffect3 = null;
        m_MTEffect4 = null;
        m_BkgBtn = null;
        m_Icon = null;
        m_Icons = null;
        m_Attrs = null;
        if (m_CostItem != null)
        {
            m_CostItem.Clear();
            m_CostItem = null;
        }
        m_CurSlot = 0;
        m_CurType = Common.XinFaType.eT_Attack;
    }
    void OnPressCurDamage(GameObject go,bool pressed)
    {
        XinFaData data = FenteDex.Singleton<XinFaManager>.GetInstance().GetXinFaDataBySlotId(m_CurSlot);
        if (data == null)
        {
            return;
        }
        // Shows the tooltip for the slot's current property value.
        OnPress(go, pressed, data.m_Role, data.m_Type, data.m_CurProperty,data.m_ConvertPara);
    }
    void OnPressNxtDamage(GameObject go, bool pressed)
    {
        XinFaData data = FenteDex.Singleton<XinFaManager>.GetInstance().GetXinFaDataBySlotId(m_CurSlot);
        if (data == null)
        {
            return;
        }
        int maxLevel = FenteDex.Singleton<XinFaManager>.GetInstance().GetSlotMaxLevel(data.m_Slot);
        // A max level of 0 is treated as uncapped. For example, with a max of 10 and level 10 no
        // next-level tooltip opens, while with a max of 0 this check never blocks.
        if (maxLevel > 0 && maxLevel <= data.m_Level)
        {
            return;
        }
        OnPress(go, pressed, data.m_Role, data.m_Type, data.m_NxtProperty, data.m_ConvertPara);
    }
    /// <summary>
    /// On press, builds the tooltip text and opens the shared tooltip window anchored to the
    /// pressed object; on release, it closes that window.
    /// </summary>
    void OnPress(GameObject go, bool pressed, Common.ERole role,Common.XinFaType type,uint damage,double para)
    {
        if (pressed)
        {
            // The converted value is damage times the parameter divided by 100, rounded to two
            // places. For example, damage 250 with a parameter of 3 gives 7.5.
            double val = damage * para * 0.01f;
            val = Math.Round(val, 2);
            string strRole = T3StringManager.StringManagerParser.instance().GetStaticStringVal(role.ToString());
            string strType = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Desc" + type.ToString());
            string strDamage = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaTips"),strRole,strType,val);
            // Packs role and type into one lookup key. For example, role value 2 and type value 3
            // give 23, which is passed to the tooltip as the string "23".
            int key = (int)role * 10 + (int)type;
            Bundle data = new Bundle();
            data.SetData<string>("key", key.ToString());
            data.SetData<GameObject>("targetObj", go);
            data.SetData<string>("xinfadamage", strDamage);
            GameUIManager.instance.ShowWindow("property_tips_panel", true, data);
        }
        else
        {
            GameUIManager.instance.CloseWindowToRollback("property_tips_panel");
        }
    }

    #region 按钮
    void OnClickAttackTab(ExUIWidget sender)
    {
        ShowPanelByXinFaType(Common.XinFaType.eT_Attack);
    }
    void OnClickDefenceTab(ExUIWidget sender)
    {
        ShowPanelByXinFaType(Common.XinFaType.eT_Defence);
    }
    void OnClickAddTab(ExUIWidget seder)
    {
        ShowPanelByXinFaType(Common.XinFaType.eT_AddControl);
    }
    void OnClickDecreaseTab(ExUIWidget sender)
    {
        ShowPanelByXinFaType(Common.XinFaType.eT_ReduceControl);
    }
    //查看内功
    void OnClickReviewBtn()
    {
        // Rebuilds the list for the current category, which also brings m_Right1 back in place of
        // the upgrade view.
        ShowPanelByXinFaType(m_CurType);
    }
    //训练
    void OnClickTraibBtn()
    {
        // Only sends the upgrade request for the selected slot; the panel changes when
        // OnXinFaUpgrade handles the upgrade event.
        FenteDex.Singleton<XinFaManager>.GetInstance().RequestXinFaUpgrade(m_CurSlot);
    }
    //帮助
    void OnClickHelpBtn()
    {
        FenteDex.Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("property_xinfa_panel");
    }
    //点击背景
    void OnClickBkg()
    {
        ShowPanelByXinFaType(m_CurType);
    }
    #endregion
    #region 事件
    void OnRefreshPanel(ClientEvent eve)
    {
        // The event's parameters are ignored; this only marks the attack tab as pressed.
        if (m_AttackTab != null)
        {
            m_AttackTab.pressed = true;
        }
    }
    /// <summary>
    /// Reads positional parameters: 0 is the updated slot data, 1 the training multiplier and 2
    /// whether the skill levelled up. Any missing parameter keeps its default of null, 0 or false.
    /// </summary>
    void OnXinFaUpgrade(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        int cnt = eve.GetParametersCout();
        XinFaData data = null;
        float muple = 0f;
        bool bUpg = false;
        if (cnt > 0)
        {
            data = eve.GetParameter<XinFaData>(0);
        }
        if (cnt > 1)
        {
            eve.GetParameterFloat(ref muple, 1);
        }
        if (cnt > 2)
        {
            eve.GetParameterBool(ref bUpg, 2);
        }
        // Without slot data or icons, no refresh and no effect is played.
        if (data == null || m_Icons == null)
        {
            return;
        }
        for (int i = 0; i < m_Icons.Count; i++)
        {
            XinFaIcon icon = m_Icons[i];
            if (icon == null)
            {
                continue;
            }
            // Only the first icon whose slot matches is updated. No callback is passed, so the
            // click handler set earlier stays in place.
            if (icon.m_Slot == data.m_Slot)//若是选中的
            {
                icon.SetIconInfo(data);
                break;
            }
        }
        // Switches to the upgrade view for the upgraded slot, which also sets m_CurSlot to that
        // slot.
        RefreshUpgradePanel(data.m_Slot);
        ShowEffect(m_TrainEffect);
        // A level-up effect takes precedence over the multiplier effects. A multiplier plays an
        // effect only when it is exactly 2, 3 or 4, so a multiplier of 1 shows just the training
        // effect.
        if(bUpg)
        {
            ShowEffect(m_UgEffect);
        }
        else
        {
            if (muple == 2f)
            {
                ShowEffect(m_MTEffect2);
            }
            else if (muple == 3f)
            {
                ShowEffect(m_MTEffect3);
            }
            else if (muple == 4f)
            {
                ShowEffect(m_MTEffect4);
            }
        }
    }
    void ShowEffect(UIDynamicEffect effect)
    {
        if (effect == null || effect.gameObject == null)
        {
            return;
        }
        // Closing, then reactivating and playing again restarts an effect that is still running,
        // so that repeated upgrades each show it from the start.
        effect.OnClose();
        NGUITools.SetActiveSelf(effect.gameObject, true);
        effect.OnPlay();
    }
    void OnClickXinFaIcon(uint slot)
    {
        // The upgrade view is refreshed before the icon list is checked, so it opens even when
        // there are no icons. Afterwards only the clicked slot's icon keeps its highlight effect.
        RefreshUpgradePanel(slot);
        if (m_Icons == null)
        {
            return;
        }
        for (int i = 0; i < m_Icons.Count; i++)
        {
            XinFaIcon icon = m_Icons[i];
            if (icon == null)
            {
                continue;
            }
            if (icon.m_Slot == slot)//若是选中的
            {
                icon.ShowEffect(true);
            }
            else
            {
                icon.ShowEffect(false);
            }
        }
    }
    #endregion
    #region 右边界面切换
    /// <summary>
    /// True shows m_Right1 and hides m_Right2; false does the reverse. The two are never shown
    /// together.
    /// </summary>
    void InitPanel(bool binit)
    {
        NGUITools.SetActiveSelf(m_Right1, binit);
        NGUITools.SetActiveSelf(m_Right2, !binit);
    }
    /// <summary>
    /// Returns to the list view, refreshes the total battle score label, and fills the rows with
    /// this category's data. m_CurType is recorded even when the fill returns early.
    /// </summary>
    void ShowPanelByXinFaType(Common.XinFaType type)
    {
        //左边界面
        InitPanel(true);
        if (m_BattleScoreLab != null)
        {
            m_BattleScoreLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaZhanLi"), FenteDex.Singleton<XinFaManager>.GetInstance().BattleScore);
        }

        List<XinFaData> dataList = FenteDex.Singleton<XinFaManager>.GetInstance().GetXinFaDataListByType(type);
        RefreshAllUIInfo(dataList, type);
        m_CurType = type;
    }
    void RefreshAllUIInfo(List<XinFaData> datalist, Common.XinFaType type)
    {
        if (datalist == null || m_Icons == null || m_Attrs == null)
        {
            return;
        }
        if (m_Icon != null)
        {
            m_Icon.spriteName = FenteDex.Singleton<XinFaManager>.GetInstance().GetSpriteName(type);
        }
        // The loop is bounded by the smallest of the three counts. For example, with 5 icons, 5
        // attribute rows and 3 data entries, only the first 3 are filled and rows 3 and 4 keep
        // their previous contents.
        for (int i = 0; i < m_Icons.Count && i < m_Attrs.Count&&i<datalist.Count; i++)
        {
            XinFaData data = datalist[i];
            if (data == null)
            {
                // A null data entry leaves that icon and row unchanged rather than clearing them.
                continue;
            }


            XinFaAttr attr = m_Attrs[i];
            if (attr != null)
            {
                attr.SetAttribute(data);
            }

            XinFaIcon icon = m_Icons[i];
            if (icon != null)
            {
                icon.SetIconInfo(data, OnClickXinFaIcon);
                // Removes any highlight left over from an earlier selection when the list is
                // rebuilt.
                icon.ShowEffect(false);
            }
        }
    }
    #endregion





    #region 内功升级界面

    void RefreshUpgradePanel(uint slot)
    {
        // The slot is stored before the lookup, so an unknown slot still changes m_CurSlot but
        // leaves the view as it was.
        m_CurSlot = slot;
        XinFaData data = FenteDex.Singleton<XinFaManager>.GetInstance().GetXinFaDataBySlotId(slot);
        if (data == null)
        {
            return;
        }
        InitPanel(false);
        if (m_BattleScoreLab != null)
        {
            m_BattleScoreLab.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaZhanLi"), FenteDex.Singleton<XinFaManager>.GetInstance().BattleScore);
        }
        if (m_SelectSpr != null)
        {
            m_SelectSpr.spriteName = data.m_Icon;
        }
        if (m_CurName != null)
        {
            m_CurName.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaName"), T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Type.ToString()), T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Role.ToString()));
        }


        if (m_CurBattleScore != null)
        {
            m_CurBattleScore.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaZhanLi"), data.m_BatScore);
        }

        if (m_Desc != null)
        {
            string roleName = T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Role.ToString());
            string xinfaName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Desc" + data.m_Type.ToString());
            m_Desc.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaDesc"), roleName, xinfaName);
        }

        if (m_CurLevel != null)
        {
            m_CurLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaLevel"), data.m_Level);
        }
        // Drives both "next" labels. For example, with a cap of 20, level 20 shows the max-level
        // text, while level 19 shows 20 and the next property value.
        int maxLevel = FenteDex.Singleton<XinFaManager>.GetInstance().GetSlotMaxLevel(data.m_Slot);
        if (m_NxtLevel != null)
        {
            if (maxLevel > 0 && maxLevel <= data.m_Level)
            {
                m_NxtLevel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaMaxLevel");
            }
            else
            {
                m_NxtLevel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaLevel"), data.m_Level + 1);
            }
        }
        // The bar uses the manager's max-level test rather than the slot cap, and at max it shows
        // a full bar with the text "Max".
        bool maxLev = FenteDex.Singleton<XinFaManager>.GetInstance().IsCatchMaxLevel(data);
        if (m_Slider != null)
        {
            // For example, 30 current exp out of 120 gives a progress of 0.25.
            float progress = (float)data.m_CurExp / (float)data.m_MaxExp;
            m_Slider.value = maxLev ? 1 : progress;
        }
        if (m_SliderLab != null)
        {
            m_SliderLab.text = maxLev ? "Max" : string.Format("{0}/{1}", data.m_CurExp, data.m_MaxExp);
        }
        if (m_CurDamage != null)
        {
            // The format key is built by appending the type name to "XinFaDanmage", so each
            // category has its own label text.
            m_CurDamage.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaDanmage"+data.m_Type), data.m_CurProperty);
        }
        if (m_NxtDamage != null)
        {
            if (maxLevel > 0 && maxLevel <= data.m_Level)
            {
                m_NxtDamage.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaMaxLevel");
            }
            else
            {
                m_NxtDamage.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaDanmage" + data.m_Type), data.m_NxtProperty);
            }
        }
        if (m_CostItem != null)
        {
            T3Sheets.ItemSheet itemSheet = null;
            uint itemCount = 0;
            // The required item sheet and count come from the slot data, and the owned count comes
            // from the bag. For example, needing 5 while holding 3 passes have 3 and need 5 to the
            // cost widget.
            data.GetCostSheetInfo(ref itemSheet, ref itemCount);
            int haveCnt = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetItemCount(itemSheet, TItemAssemble.enBag, false);
            m_CostItem.SetSheet(itemSheet, haveCnt, (int)itemCount,true);
        }
    }

    #endregion
}
/// <summary>
/// One slot button in the list. It remembers which slot it shows and reports that slot to the
/// callback given by the panel when it is clicked.
/// </summary>
public class XinFaIcon : MonoBehaviour
{
    UISprite m_Sprite;
    UISprite m_ClassSpr;
    UILabel m_Label;
    UIButton m_Btn;
    UIDynamicEffect m_Effect;

    /// <summary>
    /// Set by SetIconInfo; the panel matches it against upgraded or clicked slots.
    /// </summary>
    public uint m_Slot;
    public delegate void OnClickIcon(uint slot);
    OnClickIcon OnClick;

    /// <summary>
    /// Child widgets are found by fixed child names, so the prefab must use "icon", "Foreground",
    /// "l0" and "effect" for them to be filled.
    /// </summary>
    void Awake()
    {
        m_Sprite = ObjectCommon.GetChildUISprite(gameObject, "icon");
        m_ClassSpr = ObjectCommon.GetChildUISprite(gameObject, "Foreground");
        m_Label = ObjectCommon.GetChildUILabel(gameObject, "l0");
        m_Btn = this.GetComponent<UIButton>();
        m_Effect = ObjectCommon.GetChildComponent<UIDynamicEffect>(gameObject, "effect");

        if (m_Btn != null)
        {
            EventDelegate.Set(m_Btn.onClick, OnSelectIcon);
        }
    }
    /// <summary>
    /// Closes the effect first, so showing it restarts playback and hiding it stops it.
    /// </summary>
    public void ShowEffect(bool bShow)
    {
        if (m_Effect == null || m_Effect.gameObject == null)
        {
            return;
        }
        m_Effect.OnClose();
        NGUITools.SetActiveSelf(m_Effect.gameObject, bShow);
        if (bShow)
        {
            m_Effect.OnPlay();
        }
    }
    void OnSelectIcon()
    {
        // Clicks do nothing until SetIconInfo has been given a callback.
        if (OnClick == null)
        {
            return;
        }
        OnClick(m_Slot);
    }
    /// <summary>
    /// A null callback keeps the one already stored, so refreshing an icon after an upgrade does
    /// not disconnect its click handling.
    /// </summary>
    public void SetIconInfo(XinFaData data,OnClickIcon onclick = null)
    {
        if (data == null)
        {
            return;
        }
        m_Slot = data.m_Slot;
        if (onclick != null)
        {
            OnClick = onclick;
        }
        if (m_Sprite != null)
        {
            m_Sprite.spriteName = data.m_Icon;
        }
        // The quality class for this slot and level sets both the label colour and the frame
        // sprite.
        Common.TItemClass tempclass = FenteDex.Singleton<XinFaManager>.GetInstance().GetClassInfoByLevel(data.m_Slot,data.m_Level);
        if (m_Label != null)
        {
            m_Label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaIconLabel"), T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Role.ToString()), data.m_Level);
            m_Label.color = ClientCommon.GetFontColor(tempclass);
        }

        if (m_ClassSpr != null)
        {
            m_ClassSpr.spriteName = ClientCommon.GetItemClassSpriteName(tempclass);
        }
    }
    void OnDestory()
    {
        m_Sprite = null;
        m_ClassSpr = null;
        m_Label = null;
        m_Btn = null;
        m_Effect = null;
        m_Slot = 0;
        OnClick = null;
    }
}
/// <summary>
/// One attribute row in the list, showing a slot's name, level, converted property text and
/// experience bar.
/// </summary>
public class XinFaAttr : MonoBehaviour
{
    UILabel m_Name;
    UILabel m_Level;
    UILabel m_Desc;
    UISlider m_Slider;
    UILabel m_SliderLab;

    public uint m_Slot;
    void Awake()
    {
        // Child labels and the bar are looked up by path under "Lable" and "Bar", and any that are
        // missing are skipped in SetAttribute.
        m_Name = ObjectCommon.GetChildUILabel(gameObject, "Lable/l0");
        m_Level = ObjectCommon.GetChildUILabel(gameObject, "Lable/l2");
        m_Desc = ObjectCommon.GetChildUILabel(gameObject, "Lable/l4");
        m_Slider = ObjectCommon.GetChildUISlider(gameObject, "Bar");
        m_SliderLab = ObjectCommon.GetChildUILabel(gameObject, "Bar/Label");
    }

    public void SetAttribute(XinFaData data)
    {
        if (data == null)
        {
            return;
        }
        m_Slot = data.m_Slot;

        if (m_Name != null)
        {
            m_Name.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaName"), T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Type.ToString()), T3StringManager.StringManagerParser.instance().GetStaticStringVal(data.m_Role.ToString()));
        }

        if (m_Level != null)
        {
            m_Level.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("XinFaItemLevel"), data.m_Level);
        }

        if (m_Desc != null)
        {
            double val = 0d;
            
            // Uses the same conversion as the tooltip. For example, property 400 with a parameter
            // of 1.5 gives 6.
            val = data.m_CurProperty * data.m_ConvertPara * 0.01f;

            val = Math.Round(val, 2);

            // The per-category format receives both the raw property and the converted value.
            m_Desc.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AttrDesc" + data.m_Type.ToString()), data.m_CurProperty, val);
        }
        bool maxLev = FenteDex.Singleton<XinFaManager>.GetInstance().IsCatchMaxLevel(data);
        if (m_Slider != null)
        {
            float progress = 0;
            if (maxLev)
            {
                progress = 1;
            }
            else
            {
                // A max exp of 0 leaves progress at 0 instead of dividing by zero.
                if (data.m_MaxExp != 0)
                {
                    progress = (float)data.m_CurExp / (float)data.m_MaxExp;
                }
            }
            m_Slider.value = progress;
        }
        if (m_SliderLab != null)
        {
			// At max level the bar label reads "Max" instead of the exp fraction.
			if (maxLev)
			{
				m_SliderLab.text = "Max";
			}
			else
			{
				m_SliderLab.text = string.Format("{0}/{1}", data.m_CurExp, data.m_MaxExp);
			}
            
        }
    }
    void OnDestory()
    {
        m_Name = null;
        m_Level = null;
        m_Desc = null;
        m_Slider = null;
        m_SliderLab = null;
        m_Slot = 0;
    }
}
