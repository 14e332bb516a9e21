/*
 * Drives the mount rune panel, which has an inlay half (eight rune slots on the current mount, the
 * rune bag list, battle score and level) and a draw half (lottery tier highlight, one-draw and
 * ten-draw buttons with their costs, and the drawn-rune list). Awake finds every widget by child
 * path and wires the buttons. OnShow subscribes to client events, picks the half from the show
 * parameter, sets m_OnShow and calls OnFlushMountInfo, which reads the current MountUnit from
 * MountManager and redraws both halves. Draws, compose and slot actions go out as requests through
 * MountManager or MsgMount, and ClientEvent handlers redraw only the parts a result touches. State
 * is shared through the MountManager and RuneManager singletons: current mount slot, swallowed
 * rune slot, selected rune slot and owned rune list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;
using T3MsgHandle;
using Common;
using ZentaRix;
using static xyjClient;

public class CMountRunesPanel : GameUIPanelBase
{
    /// <summary>
    /// Eight rune slots on the mount, bound in Awake to the children "it0" to "it7";
    /// FlushInlayLeftUI and GetUnEquipRuneIndex loop over this count.
    /// </summary>
    private const int MAX_RUNT_ITEM_NUM = 8;
    /// <summary>
    /// Four lottery tiers under the children "P1" to "P4", each with a selection effect and a
    /// background sprite; FlushLotteryRune highlights the one at m_CurLotteryIndex - 1.
    /// </summary>
    private const int MAX_DRAWAWARD_RUNE_NUM = 4;
    /// <summary>
    /// Two result effects, "p5/effect1" and "p5/effect2"; PlayDrawAwardEffect uses index 0 for a
    /// single draw and index 1 for a ten draw.
    /// </summary>
    private const int MAX_SHOW_DRAWAWARD_RUNE_NUM = 2;
    /// <summary>
    /// Fixed number of DrawRuneItem rows that InitList adds to the draw list, whatever the bag
    /// size.
    /// </summary>
    private const int MAX_DRAWAWARD_ITEM_NUM = 16;
    private RuneSlotItem[] m_RuneItems = new RuneSlotItem[MAX_RUNT_ITEM_NUM];
    /// <summary>
    /// Both list views start as empty instances and are replaced in Awake only when their parent
    /// object is found.
    /// </summary>
    private UIListView m_InlayRuneList = new UIListView();
    private UIListView m_DrawRuneList = new UIListView();
    private UIDynamicEffect[] m_DrawAwardSelectEffects = new UIDynamicEffect[MAX_DRAWAWARD_RUNE_NUM];
    private UIDynamicEffect[] m_DrawAwardEffects = new UIDynamicEffect[MAX_SHOW_DRAWAWARD_RUNE_NUM];
    private UISprite[] m_DrawAwardBgSp = new UISprite[MAX_DRAWAWARD_RUNE_NUM];
    private UIButton m_DrawOneBtn;
    private ExUIRichLabel m_DrawOneCostLabel;
    private ExUIRichLabel m_DrawTenCostLabel;
    private UILabel m_BattleScoreLabel;
    private UILabel m_InlayLevelLabel;
    private GameObject m_InlayGo;
    private GameObject m_GetRedPointGo;
    private GameObject m_DrawAwardGo;

    private UISlicedSprite m_MountSprite;
    private GameObject m_DrawOneRedpoint;
    private UILabel m_CountLab;

    //ui var
    private int m_CurLotteryIndex = (int)TItemClass.Green;

    /// <summary>
    /// Current mount, re-read from MountManager on each OnFlushMountInfo; most draw and inlay
    /// methods return early or skip their work while it is null.
    /// </summary>
    private MountUnit m_CurMountUnit = null;

    /// <summary>
    /// True while the twelve handlers in SetEventListen are registered.
    /// </summary>
    private bool mEveListen = false;
    private int m_LotteryOneCost = 0;
    private int m_LotteryTenCost = 0;
    /// <summary>
    /// Set in SendRuneLoterryed when a draw request goes out, and read by RuneLotterySuccessRes to
    /// choose which result effect plays.
    /// </summary>
    private bool m_IsDrawTen = false;
    /// <summary>
    /// Compose cost taken from the last successful upgrade query response and shown in the
    /// confirmation built by SendOnkeyCompose.
    /// </summary>
    private uint m_SwallowCost = 0;
    /// <summary>
    /// Which half OnShow opens; OnClose resets it to e_RuneInlay, so a later OnShow without a
    /// parameter opens the inlay half.
    /// </summary>
    private ERuneShow m_RuneShow = ERuneShow.e_RuneInlay;

    /// <summary>
    /// Set by OnShow and cleared by OnClose; OnFlushMountInfo does nothing while it is false.
    /// </summary>
    bool m_OnShow = false;
    void Awake()
    {
        // Every lookup in Awake is null-checked, so a missing child leaves its field null and that
        // feature inactive instead of throwing. The inlay half lives under "fuwen1" and the draw
        // half under "fuwen2".
        UIButton helpButton = ObjectCommon.GetChildUIButton(this.gameObject, "P0/helpbtn");
        if (helpButton != null)
        {
            // The help handler takes an index argument; this binding passes 0, which
            // OnClickHelpBtn forwards to the help window.
            EventDelegate.Set(helpButton.onClick, OnClickHelpBtn, 0);
        }
        m_InlayGo = ObjectCommon.GetChild(this.gameObject, "fuwen1", false);
        if (m_InlayGo != null)
        {
            GameObject attributGO = ObjectCommon.GetChild(m_InlayGo, "p1", false);
            if (attributGO != null)
            {
                //初始化该界面左侧内容
                for (int i = 0; i < MAX_RUNT_ITEM_NUM; i++)
                {
                    m_RuneItems[i] = new RuneSlotItem();
                    // Slot i binds to the child "it" + i, so the array index, the child name and
                    // the slot index passed to FillGem are the same number.
                    m_RuneItems[i].Init(ObjectCommon.GetChild(attributGO, "it" + i));
                }

                UIButton attributBtn = ObjectCommon.GetChildUIButton(attributGO, "b_chakan");
                if (attributBtn != null)
                {
                    EventDelegate.Set(attributBtn.onClick, OnClickAttributBtn);
                }
                m_BattleScoreLabel = ObjectCommon.GetChildUILabel(attributGO, "zl");
                if (m_BattleScoreLabel != null)
                {
                    m_BattleScoreLabel.text = string.Empty;
                }
                m_InlayLevelLabel = ObjectCommon.GetChildUILabel(attributGO, "lv");
                if (m_InlayLevelLabel != null)
                {
                    m_InlayLevelLabel.text = string.Empty;
                }
                m_MountSprite = ObjectCommon.GetChildUISlicedSprite(attributGO, "Renwuguadian");
                // Registers the mount sprite with AvatarManager under "mount_runes_panel";
                // FlushMountFashionAvatarShow later draws the mount into it.
                Singleton<AvatarManager>.GetInstance().AddUserAvatarSprite(m_MountSprite, "mount_runes_panel", true);
            }
            GameObject fuwenPack = ObjectCommon.GetChild(m_InlayGo, "p2/fuwenPack", false);
            if (fuwenPack != null)
            {
                UIButton oneBtn = ObjectCommon.GetChildUIButton(fuwenPack, "b_one");
                if (oneBtn != null)
                {
                    EventDelegate.Set(oneBtn.onClick, OnClickOneKeyComposeBtn);
                }
                UIButton getBtn = ObjectCommon.GetChildUIButton(fuwenPack, "b_huoqu");
                if (getBtn != null)
                {
                    m_GetRedPointGo = ObjectCommon.GetChild(getBtn.gameObject, "getRedPoint", false);
                    // The get-rune red point starts hidden; FlushLotteryCost shows it whenever
                    // MountManager reports a free draw.
                    NGUITools.SetActiveSelf(m_GetRedPointGo, false);
                    EventDelegate.Set(getBtn.onClick, OnClickGetRuneBtn);
                }
                m_CountLab = ObjectCommon.GetChildUILabel(fuwenPack, "count");
            }
            m_InlayRuneList = ObjectCommon.GetChildUIListView(m_InlayGo, "inlay_list/ListView");
        }

        m_DrawAwardGo = ObjectCommon.GetChild(this.gameObject, "fuwen2", false);
        if (m_DrawAwardGo != null)
        {
            m_DrawRuneList = ObjectCommon.GetChildUIListView(m_DrawAwardGo, "list/ListView");
            GameObject lotteryGO = ObjectCommon.GetChild(m_DrawAwardGo, "p3", false);
            if (lotteryGO != null)
            {
                m_DrawOneBtn = ObjectCommon.GetChildUIButton(lotteryGO, "b_one");
                if (m_DrawOneBtn != null)
                {
                    m_DrawOneRedpoint = ObjectCommon.GetChild(m_DrawOneBtn.gameObject, "redpoint");
                    if (m_DrawOneRedpoint != null)
                    {
                        m_DrawOneRedpoint.SetActive(false);
                    }
                    EventDelegate.Set(m_DrawOneBtn.onClick, OnClickDrawOneBtn);
                }
                UIButton drawTenBtn = ObjectCommon.GetChildUIButton(lotteryGO, "b_ten");
                if (drawTenBtn != null)
                {
                    EventDelegate.Set(drawTenBtn.onClick, OnClickDrawTenBtn);
                }

                m_DrawOneCostLabel = ObjectCommon.GetChildExUIRichLabel(lotteryGO, "l1");
                if (m_DrawOneCostLabel != null)
                {
                    m_DrawOneCostLabel.text = string.Empty;
                }
                m_DrawTenCostLabel = ObjectCommon.GetChildExUIRichLabel(lotteryGO, "l2");
                if (m_DrawTenCostLabel != null)
                {
                    m_DrawTenCostLabel.text = string.Empty;
                }
                
                //选择的符文特效
                for (int i = 0; i < MAX_DRAWAWARD_RUNE_NUM; i++)
                {
                    // P{i + 1} for i from 0 to 3 gives P1 to P4; the effects start hidden and
                    // FlushLotteryRune turns on only the current tier's effect.
                    m_DrawAwardSelectEffects[i] = ObjectCommon.GetChildComponent<UIDynamicEffect>(lotteryGO, string.Format("P{0}/effect", i + 1));
                    if (m_DrawAwardSelectEffects[i] != null)
                    {
                        m_DrawAwardSelectEffects[i].gameObject.SetActive(false);
                    }
                    // bg
                    m_DrawAwardBgSp[i] = ObjectCommon.GetChildUISprite(lotteryGO, string.Format("P{0}/Background", i + 1));
                }
                //播放符文特效
                for (int i = 0; i < MAX_SHOW_DRAWAWARD_RUNE_NUM; i++)
                {
                    // Result effects start hidden and are shown only when PlayDrawAwardEffect
                    // plays one after a successful draw.
                    m_DrawAwardEffects[i] = ObjectCommon.GetChildComponent<UIDynamicEffect>(lotteryGO, string.Format("p5/effect{0}", i + 1));

                    if (m_DrawAwardEffects[i] != null)
                    {
                        m_DrawAwardEffects[i].gameObject.SetActive(false);
                    }
                }
            }

            GameObject getPack = ObjectCommon.GetChild(m_DrawAwardGo, "p4/Pack", false);
            if (getPack != null)
            {
                UIButton getBtn = ObjectCommon.GetChildUIButton(getPack, "b_getrune");
                if (getBtn != null)
                {
                    // This button sits in the draw half and switches back to the inlay half.
                    EventDelegate.Set(getBtn.onClick, OnClickBackToInlayBtn);
                }
            }
        }
    }

    public override void OnShow(object showParam = null)
    {
        // Handlers are subscribed before anything is drawn, and m_OnShow must be true before
        // OnFlushMountInfo runs, since that method returns at once while it is false.
        SetEventListen(true);
        //关闭符文选择界面
        if (GameUIManager.instance.IsPanelVisible("skill_select_panel"))
        {
            GameUIManager.instance.CloseWindowToRollback("skill_select_panel");
        }
        // A missing, non-string or empty parameter keeps the current m_RuneShow, which is
        // e_RuneInlay after OnClose; a parameter "1" casts to the ERuneShow value 1.
        string strShowParam = showParam as string;
        if (!string.IsNullOrEmpty(strShowParam))
        {
            int showValue;
            // If parsing fails, showValue is 0 (ERuneShow.e_DrawRune), which opens the draw view.
            int.TryParse(strShowParam, out showValue);
            m_RuneShow = (ERuneShow)showValue;
        }

        if (m_InlayGo != null)
        {
            // The inlay half shows only for e_RuneInlay, while the draw half below tests the
            // integer value 0; each half is set on its own from the same m_RuneShow.
            m_InlayGo.SetActive(m_RuneShow == ERuneShow.e_RuneInlay);
        }
        if (m_DrawAwardGo != null)
        {
            m_DrawAwardGo.SetActive((int)m_RuneShow == 0 ? true : false);
        }

        m_OnShow = true;
        OnFlushMountInfo();
    }
    public override void GetRollbackdata(ref object data)
    {

    }
    public override void OnRemove()
    {
        // Drops the widget and effect references, resets the swallowed slot and unsubscribes last.
        // Afterwards RuneChange and FlushInlayLeftUI return early because they check m_RuneItems
        // for null.
        if (m_RuneItems != null)
        {
            for (int i = 0; i < m_RuneItems.Length; i++)
            {
                m_RuneItems[i] = null;
            }
            m_RuneItems = null;
        }
        m_DrawOneRedpoint = null;
        m_GetRedPointGo = null;
        m_DrawRuneList = null;
        m_InlayRuneList = null;
        m_DrawOneBtn = null;
        m_DrawOneCostLabel = null;
        m_DrawTenCostLabel = null;
        m_BattleScoreLabel = null;
        m_InlayLevelLabel = null;
        m_InlayGo = null;
        m_DrawAwardGo = null;
        m_CountLab = null;

        // Same reset as in OnClose, so a later FlushInlayRuneList passes -1 to MoveTo instead of a
        // stale slot id.
        Singleton<MountManager>.GetInstance().m_SwallowedRuneSlotId = -1;

        if (m_DrawAwardSelectEffects != null)
        {
            for (int i = 0; i < m_DrawAwardSelectEffects.Length; i++)
            {
                m_DrawAwardSelectEffects[i] = null;
            }
            m_DrawAwardSelectEffects = null;
        }
        if (m_DrawAwardEffects != null)
        {
            for (int i = 0; i < m_DrawAwardEffects.Length; i++)
            {
                m_DrawAwardEffects[i] = null;
            }
            m_DrawAwardEffects = null;
        }
        m_MountSprite = null;
        // Unsubscribing happens only here; OnClose leaves the handlers registered.
        SetEventListen(false);
    }

    public override void OnClose()
    {
        // Handlers stay registered while closed; the m_OnShow flag stops OnMountInfoReady from
        // rebuilding the panel, but handlers such as FlushRuneBagPage still update the widgets.
        m_OnShow = false;
        m_RuneShow = ERuneShow.e_RuneInlay;
        Singleton<MountManager>.GetInstance().m_SwallowedRuneSlotId = -1;
    }

    private void SetEventListen(bool bListen)
    {
        // Registers or removes the twelve ClientEvent handlers as a set. This check makes a
        // repeated call with the same value a no-op, so OnShow can call it on every show without
        // adding the handlers again. Every AddProcessFunction has a matching RemoveProcessFunction
        // below, and the two lists have to change together when a handler is added.
        // FlushRuneBagPage serves three events.
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMMountFashionStatusChanged, OnFlushMountFashionShow);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMRuneEquipOrUnEquip, RuneEquipOrUnEquip);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneLotterySuccess, RuneLotterySuccessRes);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneOpenSlotSuccess, RuneOpenSlotSuccess);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneOneKeyComposeRes, RuneOneKeyComposeSuccess);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemAdd, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enGEItemRemove, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneChange, RuneChange);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFlushBagPage, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMountRuneUpgradeQuery, OnRuneUpgradeQueryResponse);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEMMountCanCombine, OnMountInfoReady);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERuneDrawFreeTime, OnRuneDrawFreeChange);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMMountFashionStatusChanged, OnFlushMountFashionShow);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneLotterySuccess, RuneLotterySuccessRes);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMRuneEquipOrUnEquip, RuneEquipOrUnEquip);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneOpenSlotSuccess, RuneOpenSlotSuccess);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneOneKeyComposeRes, RuneOneKeyComposeSuccess);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemAdd, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.enGEItemRemove, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneChange, RuneChange);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFlushBagPage, FlushRuneBagPage);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMountRuneUpgradeQuery, OnRuneUpgradeQueryResponse);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEMMountCanCombine, OnMountInfoReady);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERuneDrawFreeTime, OnRuneDrawFreeChange);
            mEveListen = false;
        }
    }

    //数据初始化
    private void OnFlushMountInfo()
    {
        // Rebuilds both halves from the current mount; OnShow calls it, and so does
        // OnMountInfoReady while the panel is shown.
        if (!m_OnShow)
        {
            return;
        }

        // RuneManager's rune list is sorted before any list below is rebuilt or refreshed; most
        // event handlers here sort again before they redraw.
        Singleton<RuneManager>.GetInstance().SortRuneList();
        // If no mount sits in the current slot, m_CurMountUnit becomes null and m_CurLotteryIndex
        // keeps its previous value, so the draw half still shows the last tier.
        m_CurMountUnit = Singleton<MountManager>.GetInstance().GetMountUnitBySlotID(Singleton<MountManager>.GetInstance().m_CurMountSlotId);
        if (m_CurMountUnit != null)
        {
            FlushMountFashionAvatarShow((int)m_CurMountUnit.m_ShowIndex);
            m_CurLotteryIndex = m_CurMountUnit.m_CurLotterySlotId;
        }

        //inlay
        InitList();
        FlushDrawUI();
        FlushRuneInlayUI();
    }
    #region 描绘
    //初始化
    private void InitList()
    {
        //清符文可填
        if (m_DrawRuneList != null)
        {
            // Clearing before AddItem means each call rebuilds the draw list with exactly
            // MAX_DRAWAWARD_ITEM_NUM rows instead of appending more.
            m_DrawRuneList.Clear();
            m_DrawRuneList.AddItem<DrawRuneItem>(MAX_DRAWAWARD_ITEM_NUM);
        }
        if (m_InlayRuneList != null)
        {
            InvBase runeBag = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enRune);
            if (runeBag != null)
            {
                //清符文包
                m_InlayRuneList.Clear();
                // One row per bag slot up to the bag's maximum, so rows exist for empty slots as
                // well; the list then scrolls to RuneManager's m_SelectIndex.
                int runeListNum = runeBag.GetSlotMaxCount();

                m_InlayRuneList.AddItem<InlayRuneItem>(runeListNum);
                m_InlayRuneList.MoveTo(Singleton<RuneManager>.GetInstance().m_SelectIndex);

                //flush count
                if (m_CountLab != null && Singleton<RuneManager>.GetInstance().m_OwenRuneList != null)
                {
                    int iCount = Singleton<RuneManager>.GetInstance().m_OwenRuneList.Count;
                    // Owned runes over the current slot count, e.g. 12 runes in a 40-slot bag
                    // gives "12/40"; FlushRuneBagPage writes the same text.
                    m_CountLab.text = String.Format("{0}/{1}", iCount, runeBag.GetSlotCount());
                }
            }
        }
    }
    //描绘擦拭块
    private void FlushDrawUI()
    {
        // Cost labels first, then the tier highlight, then the drawn-rune rows; each reads
        // m_CurLotteryIndex or list data at call time, so the tier must already be up to date.
        FlushLotteryCost();
        FlushLotteryRune();
        //抽奖符文列表
        FlushDrawRuneList();
    }
    private void ShowMessage()
    {
        // Posts one clause line per distinct drawn rune, each naming the rune in its class style
        // and the current tier; it returns quietly when nothing was drawn.
        List<ItemSheet> list = GetClassUpTopThreeRuneNames();
        if (list == null)
        {
            return;
        }

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == null)
            {
                continue;
            }
            string strShow = Singleton<StrMgrEx>.GetInstance().GetStr("MOUNTLOTTERYLIST", GetRuneName(list[i]), GetLoterryClassName());
            Singleton<MessageCodeMgr>.GetInstance().ShowClauseText(strShow);
        }
    }
    //查看符文名称
    private string GetRuneName(ItemSheet runeSheet)
    {
        // Wraps the sheet's name in the style tag for its class, e.g. a Blue rune named X becomes
        // "[S=SClassBlue]X[/S]"; a null sheet or a class not listed gives an empty string.
        if (runeSheet == null)
        {
            return string.Empty;
        }
        string strDes = string.Empty;
        switch (runeSheet.ItemClass)
        {
            case TItemClass.White:
                {
                    strDes = String.Format("[S=SClassWhite]{0}[/S]", runeSheet.m_Name);
                    break;
                }
            case TItemClass.Green:
                {
                    strDes = String.Format("[S=SClassGreen]{0}[/S]", runeSheet.m_Name);
                    break;
                }
            case TItemClass.Blue:
                {
                    strDes = String.Format("[S=SClassBlue]{0}[/S]", runeSheet.m_Name);
                    break;
                }
            case TItemClass.Purple:
                {
                    strDes = String.Format("[S=SClassPurple]{0}[/S]", runeSheet.m_Name);
                    break;
                }
            case TItemClass.Orange:
                {
                    strDes = String.Format("[S=SClassOrange]{0}[/S]", runeSheet.m_Name);
                    break;
                }
            case TItemClass.Red:
                {
                    strDes = String.Format("[S=SClassRed]{0}[/S]", runeSheet.m_Name);
                    break;
                }

            default:
                break;
        }
        return strDes;
    }
    //获取抽奖级别
    private string GetLoterryClassName()
    {
        // The style comes from m_CurLotteryIndex and the text from the static string
        // "LoterryClass" + index. For an index outside Green to Orange the format stays empty and
        // String.Format returns "", so the tier name is left out of the message.
        string strFormat = string.Empty;
        switch (m_CurLotteryIndex)
        {
            case (int)TItemClass.Green:
                {
                    strFormat = "[S=SClassGreen]{0}[/S]";
                    break;
                }
            case (int)TItemClass.Blue:
                {
                    strFormat = "[S=SClassBlue]{0}[/S]";
                    break;
                }
            case (int)TItemClass.Purple:
                {
                    strFormat = "[S=SClassPurple]{0}[/S]";
                    break;
                }
            case (int)TItemClass.Orange:
                {
                    strFormat = "[S=SClassOrange]{0}[/S]";
                    break;
                }
            default:
                break;
        }
        return String.Format(strFormat, T3StringManager.StringManagerParser.instance().GetStaticStringVal("LoterryClass" + m_CurLotteryIndex)); ;
    }
    //随机摇出前几名相同基础符文名称（数量根据策划设计而定）
    private List<ItemSheet> GetClassUpTopThreeRuneNames()
    {
        //获取十倍数的符文
        if (m_CurMountUnit == null || m_CurMountUnit.m_LotteryRuneList == null || m_CurMountUnit.m_LotteryRuneList.Count == 0)
        {
            return null;
        }
        // Gives null when there is no mount or nothing was drawn; otherwise the distinct non-null
        // sheets in draw order, using List.Contains so a rune drawn several times appears once,
        // and it stops adding once the count passes Setting.RuneLotteryMessageShowNum.
        List<ItemSheet> retList = new List<ItemSheet>();
        List<ItemSheet> intList = m_CurMountUnit.m_LotteryRuneList;
        for (int i = 0; i < intList.Count; i++)
        {
            if (intList[i] == null)
            {
                continue;
            }
            if (retList.Contains(intList[i]))
            {
                continue;
            }
            retList.Add(intList[i]);
            if (retList.Count > Setting.RuneLotteryMessageShowNum)
            {
                break;
            }
        }
        return retList;
    }

    //描绘消耗
    private void FlushLotteryCost()
    {
        // Both costs for the current tier are cached here; DrawRune passes them to WantConsume, so
        // they have to be refreshed whenever the tier changes.
        m_LotteryOneCost = Singleton<MountManager>.GetInstance().LotteryCostNum(m_CurLotteryIndex, false);
        m_LotteryTenCost = Singleton<MountManager>.GetInstance().LotteryCostNum(m_CurLotteryIndex, true);
        if (m_DrawOneCostLabel != null)
        {
            // Free draws left are the total minus the done count from TimeManager. Example: total
            // 3 and done 1 gives the free-times text with 2 and 3; done 3 gives the priced text. A
            // total of 0 shows the free-times text with 0 of 0.
            int haveTime = Singleton<TimeManager>.GetInstance().GetDoneTime(0, 47);
            int totalTime = Singleton<TimeManager>.GetInstance().GetTotalTime(0, 47);
            int leftFreeTime = totalTime - haveTime;
            if (totalTime > 0 && haveTime >= totalTime)
            {
                m_DrawOneCostLabel.text = FlushLotteryCost(m_LotteryOneCost);
            }
            else
            {
                m_DrawOneCostLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("free_times"), leftFreeTime, totalTime);
            }
        }
        if (m_DrawTenCostLabel != null)
        {
            m_DrawTenCostLabel.text = FlushLotteryCost(m_LotteryTenCost);
        }
        // Both red points follow MountManager's free-draw count, not the TimeManager counter
        // above.
        bool isFreeValid = Singleton<MountManager>.GetInstance().GetFreeDrawRuneMountCnt() != 0;
        if (m_GetRedPointGo != null)
        {
            NGUITools.SetActiveSelf(m_GetRedPointGo, isFreeValid);
        }
        if (m_DrawOneRedpoint != null)
        {
            NGUITools.SetActiveSelf(m_DrawOneRedpoint, isFreeValid);
        }
    }
    //抽奖符文消耗
    private string FlushLotteryCost(int price)
    {
        //判定是否充足(类型，显示价格，消耗铜钱)
        TConsumeFunction type = TConsumeFunction.RuneLoterry;
        // The manager's own price text (itemPrice) is used only when a no-notice entry exists for
        // RuneLoterry, that entry is on, and VItemManager reports the price as affordable. Every
        // other path shows the lingqi icon and the price, in red when the player's lingqi is below
        // it; e.g. a price of 200 with 150 lingqi gives a red 200, and with no user entity lingqi
        // counts as 0.
        bool isKeyInTable = Singleton<AffrimManager>.GetInstance().IsHaveNoNoticeKey(type);
        if (isKeyInTable)
        {
            bool isAffirmNoNotice = Singleton<AffrimManager>.GetInstance().GetNoNoticeState(type);
            if (isAffirmNoNotice)
            {
                string itemPrice = string.Empty;
                bool isEnough = Singleton<VItemManager>.GetInstance().GetWantConsumePrice(type, price, ref itemPrice);
                if (isEnough)
                {
                    return itemPrice;
                }
                else
                {
                    int curLingqi = 0;
                    UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
                    if (userEntity != null)
                    {
                        curLingqi = (int)userEntity.GetLingQiValue();
                    }
                    if (curLingqi >= 0 && curLingqi < price)
                    {
                        return string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", (int)price);
                    }
                    else
                    {
                        return "[I=1,34,34]#ui_icon_1:lingqi[/I]" + (int)price;
                    }
                }
            }
            else
            {
                int curLingqi = 0;
                UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
                if (userEntity != null)
                {
                    curLingqi = (int)userEntity.GetLingQiValue();
                }
                if (curLingqi >= 0 && curLingqi < price)
                {
                    return string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", (int)price);
                }
                else
                {
                    return "[I=1,34,34]#ui_icon_1:lingqi[/I]" + (int)price;
                }
            }
        }
        else
        {
            int curLingqi = 0;
            UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (userEntity != null)
            {
                curLingqi = (int)userEntity.GetLingQiValue();
            }
            if (curLingqi >= 0 && curLingqi < price)
            {
                return string.Format("{0}[S=TextRed]{1}[/S]", "[I=1,34,34]#ui_icon_1:lingqi[/I]", (int)price);
            }
            else
            {
                return "[I=1,34,34]#ui_icon_1:lingqi[/I]" + (int)price;
            }
        }
    }
    //描绘符文选择(选择索引)
    private void PlayDrawAwardEffect(int index)
    {
        // Out-of-range or missing effects are ignored. The effect is closed before it is
        // reactivated and played, and index 0 pairs with the single-draw sound and index 1 with
        // the ten-draw sound.
        if (m_DrawAwardEffects == null || index >= m_DrawAwardEffects.Length || m_DrawAwardEffects[index] == null)
        {
            return;
        }

        m_DrawAwardEffects[index].OnClose();
        m_DrawAwardEffects[index].gameObject.SetActive(true);
        m_DrawAwardEffects[index].OnPlay();

        if (index == 0)
        {
            Singleton<AudioManager>.GetInstance().PlayAudioSimple(Setting.LoterryOneAudio, -1f);
        }
        else if (index == 1)
        {
            Singleton<AudioManager>.GetInstance().PlayAudioSimple(Setting.LoterryTenAudio, -1f);
        }
    }
    //描绘符文抽奖
    private void FlushLotteryRune()
    {
        // Tier slots are numbered from m_CurLotteryIndex - 1. Example: index 3 highlights slot 2
        // (child P3); index 5 gives 4, which fails the length check and returns with the previous
        // highlight left in place; values below 1 clamp to slot 0.
        int iLotteryIndex = m_CurLotteryIndex - 1;

        if (m_DrawAwardSelectEffects == null || iLotteryIndex >= m_DrawAwardSelectEffects.Length
            || m_DrawAwardBgSp == null)
        {
            return;
        }
        if (iLotteryIndex < 0)
        {
            iLotteryIndex = 0;
        }

        for (int i = 0; i < m_DrawAwardSelectEffects.Length; i++)
        {
            if (m_DrawAwardSelectEffects[i] == null)
                continue;
            m_DrawAwardSelectEffects[i].gameObject.SetActive(i == iLotteryIndex ? true : false);
            // OnPlay runs on every effect, including the ones just deactivated.
            m_DrawAwardSelectEffects[i].OnPlay();
        }
        for(int i=0;i<m_DrawAwardBgSp.Length;i++)
        {
            if (m_DrawAwardBgSp[i] == null)
                continue;
            // "qian" marks the current tier's background and "qianhui" marks all the others.
            if(i != iLotteryIndex)
                m_DrawAwardBgSp[i].spriteName = "qianhui";
            else
                m_DrawAwardBgSp[i].spriteName = "qian";
        }
    }
    //描绘符文包
    private void FlushInlayRuneList()
    {
        if (m_InlayRuneList == null)
        {
            return;
        }
        // Refreshes rows in place without recreating them, then scrolls to MountManager's
        // swallowed rune slot id, which is -1 after OnClose, OnRemove or a return to the inlay
        // half.
        m_InlayRuneList.ChangeAllItem();
        m_InlayRuneList.MoveTo(Singleton<MountManager>.GetInstance().m_SwallowedRuneSlotId);
    }
    //描绘抽奖符文包
    private void FlushDrawRuneList()
    {
        if (m_DrawRuneList == null)
        {
            return;
        }
        // Refreshes in place; the row count stays as InitList set it.
        m_DrawRuneList.ChangeAllItem();
    }
    //描绘镶嵌符文槽
    private void FlushInlayLeftUI()
    {
        if (m_CurMountUnit == null || m_CurMountUnit.m_RuneList == null || m_RuneItems == null)
        {
            return;
        }
        // Each of the 8 slots gets the rune whose m_SlotIndex equals the slot, or null, and a
        // locked flag of slot >= m_MaxCanEquipRuneCnt. Example: with 5 allowed, slots 0 to 4 are
        // open and slots 5 to 7 locked.
        int iMaxCanEquipRuneCnt = m_CurMountUnit.m_MaxCanEquipRuneCnt;
        // Publishes to RuneManager the first slot from 0 to 7 that holds no rune, or -1 when all
        // are filled or there is no mount.
        Singleton<RuneManager>.GetInstance().m_CanEquipRuneSlotIndex = GetUnEquipRuneIndex(); ;
        RuneUnit runeUnit = null;
        for (int i = 0; i < MAX_RUNT_ITEM_NUM; i++)
        {
            if (m_RuneItems[i] == null)
            {
                continue;
            }
            runeUnit = null;
            for (int j = 0; j < m_CurMountUnit.m_RuneList.Count; j++)
            {
                if (m_CurMountUnit.m_RuneList[j] == null)
                {
                    continue;
                }
                if (i != m_CurMountUnit.m_RuneList[j].m_SlotIndex)
                {
                    continue;
                }
                runeUnit = m_CurMountUnit.m_RuneList[j];
                break;
            }
            m_RuneItems[i].FillGem(i, !(i < iMaxCanEquipRuneCnt), runeUnit);
        }
    }
    //获取可装符文下标
    private int GetUnEquipRuneIndex()
    {
        if (m_CurMountUnit == null || m_CurMountUnit.m_RuneList == null)
        {
            return -1;
        }

        // Scans slots in ascending order and returns the first empty one, so the lowest empty slot
        // wins.
        for (int i = 0; i < MAX_RUNT_ITEM_NUM; i++)
        {
            if (!IsEquipRuneInSlot(i))
            {
                return i;
            }
        }
        return -1;
    }
    //槽位是否有装备符文
    private bool IsEquipRuneInSlot(int index)
    {
        if (m_CurMountUnit == null || m_CurMountUnit.m_RuneList == null)
        {
            return false;
        }

        // Linear scan: true when any non-null rune has this m_SlotIndex, false when there is no
        // mount or no match.
        for (int i = 0; i < m_CurMountUnit.m_RuneList.Count; i++)
        {
            if (m_CurMountUnit.m_RuneList[i] == null)
            {
                continue;
            }
            if (index == m_CurMountUnit.m_RuneList[i].m_SlotIndex)
            {
                return true;
            }
        }
        return false;
    }
    //镶嵌符文界面相关
    private void FlushRuneInlayUI()
    {
        // Bag list and slot row first, then the labels; the labels keep their last text while
        // m_CurMountUnit is null.
        FlushInlayRuneList();
        FlushInlayLeftUI();
        if (m_BattleScoreLabel != null && m_CurMountUnit != null)
        {
            int battleScore = m_CurMountUnit.m_MountBattleScore;
            m_BattleScoreLabel.text = battleScore.ToString();
        }
        if (m_InlayLevelLabel != null && m_CurMountUnit != null)
        {
            m_InlayLevelLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("levelSign"), m_CurMountUnit.m_level.ToString());
        }
    }
    private void QueryRuneCost()
    {
        // With fewer than two sorted entries nothing is sent. If none of the entries is class Blue
        // or lower by TItemClass's declared order, compose is sent at once without a cost query;
        // otherwise an upgrade query goes out and OnRuneUpgradeQueryResponse continues the flow
        // with the returned cost.
        List<INVENTORY.TInvLocation> sortedList = Singleton<MountManager>.GetInstance().GetSortedList();
        if (sortedList == null || sortedList.Count < 2)
        {
            return;
        }
        bool hasUpgradeRune = false;
        foreach (INVENTORY.TInvLocation location in sortedList)
        {
            if (location == null)
            {
                continue;
            }
            GameItemSlot itemSlot = Singleton<PlayerInvManager>.GetInstance().GetItem(location);
            if (itemSlot == null)
            {
                continue;
            }
            ItemSheet itemSheet = itemSlot.GetSheet();
            if (itemSheet == null)
            {
                continue;
            }
            if (itemSheet.ItemClass <= TItemClass.Blue)
            {
                hasUpgradeRune = true;
                break;
            }
        }
        if (!hasUpgradeRune)
        {
            Singleton<MountManager>.GetInstance().SendOneKeyCompose();
            return;
        }
        //有能压缩的发送询问消息
        List<uint> itemIdList = new List<uint>();
        MsgMount.SendRuneUpgradeQueryRequest(Singleton<MountManager>.GetInstance().m_CurMountSlotId, 0, 3, itemIdList);
    }
    //吃完全部符文一键压缩
    private void SendOnkeyCompose()
    {
        // Only asks for confirmation; the confirm callback SendOneKeyCompose (capital K) sends the
        // request. With no owned runes a message is shown and nothing is asked.
        if (Singleton<RuneManager>.GetInstance().m_OwenRuneList == null || Singleton<RuneManager>.GetInstance().m_OwenRuneList.Count == 0)
        {
            Singleton<MessageCodeMgr>.Instance.ShowMessage("RuneComposeNumNone");
            return;
        }
        int unbindMoneyNum = Singleton<MoneyManger>.GetInstance().GetMoneyValue(TConsumeType.UnBoundMoney);
        string needMoneyStr = string.Empty;
        // m_SwallowCost comes from the last query response; when unbound money is lower, e.g. a
        // cost of 500 with 300 money, the amount is styled red.
        if (unbindMoneyNum < m_SwallowCost)
        {
            needMoneyStr = String.Format("[S=SLackRed]{0}[/S]", m_SwallowCost);
        }
        else
        { needMoneyStr = m_SwallowCost.ToString(); }

        string content = String.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("AutoSwallowAllRune"), "[I=1,34,34]#ui_icon_1:tongqian[/I]" + needMoneyStr);
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(content, SendOneKeyCompose, null, TConsumeFunction.None);
        return;
    }
    #endregion

    #region 事件相关
    //描绘坐骑符文样式
    private void OnFlushMountFashionShow(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        // Without a parameter the fashion slot stays 0.
        int fashionSlotId = 0;
        if (eve.GetParametersCout() > 0)
        {
            eve.GetParameterInt32(ref fashionSlotId, 0);
        }
        FlushMountFashionAvatarShow(fashionSlotId);
    }
    //抽奖成功 
    private void RuneLotterySuccessRes(ClientEvent eve)
    {
        // The result effect plays first, and the tier is re-read before FlushDrawUI so costs and
        // highlight use the new tier. ShowMessage has to run before the list is cleared because it
        // reads m_LotteryRuneList; clearing afterwards keeps the next success from repeating these
        // names.
        PlayDrawAwardEffect(m_IsDrawTen ? 1 : 0);
        //服务端会重新更新m_CurMountUnit.m_CurLotterySlotId
        if (m_CurMountUnit != null)
        {
            m_CurLotteryIndex = m_CurMountUnit.m_CurLotterySlotId;
        }
        FlushDrawUI();
        ShowMessage();
        if (m_CurMountUnit != null && m_CurMountUnit.m_LotteryRuneList != null)
        {
            m_CurMountUnit.m_LotteryRuneList.Clear();
        }
    }
    //符文装备or卸下
    private void RuneEquipOrUnEquip(ClientEvent eve)
    {
        // Equipping or unequipping changes both the slots and the bag, so the list is sorted and
        // the whole inlay half redrawn.
        Singleton<RuneManager>.GetInstance().SortRuneList();
        FlushRuneInlayUI();
    }
    //刷新整个背包
    private void FlushRuneBagPage(ClientEvent eve)
    {
        // Serves item add, item remove and bag flush events; it refreshes existing rows and the
        // count without rebuilding rows, so the row count stays as InitList set it.
        Singleton<RuneManager>.GetInstance().SortRuneList();

        //flush ui
        if (m_InlayRuneList != null)
        {
            m_InlayRuneList.ChangeAllItem();
        }
        InvBase runeBag = Singleton<PlayerInvManager>.GetInstance().GetInventory(INVENTORY.TInventory.enRune);
        if (m_CountLab != null && Singleton<RuneManager>.GetInstance().m_OwenRuneList != null && runeBag != null)
        {
            int iCount = Singleton<RuneManager>.GetInstance().m_OwenRuneList.Count;
            m_CountLab.text = String.Format("{0}/{1}", iCount, runeBag.GetSlotCount());
        }
    }

    private void OnRuneUpgradeQueryResponse(ClientEvent eve)
    {
        // ret_code 1 counts as success; any other code is shown as a message keyed by its number.
        // On success the cost is stored, and the confirmation is skipped while
        // "feijian_fuwen_level_panel" is visible.
        PBMsgRuneLevelUpQueryResponse response = eve.GetParameter<PBMsgRuneLevelUpQueryResponse>(0);
        if (response == null)
        {
            return;
        }
        if (response.ret_code != 1)
        {
            Singleton<MessageCodeMgr>.Instance.ShowMessage(response.ret_code.ToString());
            return;
        }
        m_SwallowCost = response.cost_num;
        if (GameUIManager.instance.IsPanelVisible("feijian_fuwen_level_panel"))
        {
            return;
        }
        SendOnkeyCompose();
    }

    private void OnMountInfoReady(ClientEvent eve)
    {
        // Acts only while the panel is shown, because OnFlushMountInfo checks m_OnShow.
        OnFlushMountInfo();
    }

    private void OnRuneDrawFreeChange(ClientEvent eve)
    {
        // A change in free draws touches only the cost labels and red points.
        FlushLotteryCost();
    }
    #endregion
    private void RuneOpenSlotSuccess(ClientEvent eve)
    {
        // Opening a slot raises the slot limit, so only the slot row is redrawn; the bag list is
        // left as it is.
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RUNE_OPEN_SLOT_SUCCESS");
        Singleton<RuneManager>.GetInstance().SortRuneList();
        FlushInlayLeftUI();
    }
    private void RuneOneKeyComposeSuccess(ClientEvent eve)
    {
        // MountManager updates first, then the list is sorted and the bag rows refreshed; the slot
        // row and the count label are not touched here.
        Singleton<MountManager>.GetInstance().OnItemChanged();
        Singleton<RuneManager>.GetInstance().SortRuneList();
        FlushInlayRuneList();
    }
    //符文选择
    private void RuneChange(ClientEvent eve)
    {
        if (m_RuneItems == null)
        {
            return;
        }
        for (int i = 0; i < m_RuneItems.Length; i++)
        {
            // Calls GemSelect on every slot item whose GetSlotId equals RuneManager's
            // m_SelectRuneSlotIndex; other items are not changed here.
            if (m_RuneItems[i] == null || m_RuneItems[i].GetSlotId != Singleton<RuneManager>.GetInstance().m_SelectRuneSlotIndex)
            {
                continue;
            }
            m_RuneItems[i].GemSelect();
        }
    }

    #region 界面事件
    private void OnClickHelpBtn(int index)
    {
        Singleton<HelpPanelManager>.GetInstance().ShowHelpWindow("mount_panel", index);
    }
    private void OnClickAttributBtn()
    {
        // help_panel receives a list holding the item info and true; the content is the mount's
        // equipped-rune stat text.
        HelpContentInfo.HelpItemInfo itemInfo = new HelpContentInfo.HelpItemInfo();
        if (itemInfo == null || m_CurMountUnit == null)
        {
            return;
        }
        itemInfo.Title = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Mount_XQ_Title");
        itemInfo.Content = m_CurMountUnit.GetEquipRuneProStr();
        List<object> list = new List<object>();
        list.Add(itemInfo);
        list.Add(true);
        GameUIManager.instance.ShowWindow("help_panel", true, list);
    }
    //一键压缩
    private void OnClickOneKeyComposeBtn()
    {
        // Compose begins with a cost check and query, not a direct send; see QueryRuneCost.
        QueryRuneCost();
    }
    private void SendOneKeyCompose()
    {
        Singleton<MountManager>.GetInstance().SendOneKeyCompose();
    }
    private void OnCallCompose()
    {
        // Passed to WantConsume as its second callback; it only refreshes the cost labels and red
        // points.
        FlushLotteryCost();
    }
    //获取符文
    private void OnClickGetRuneBtn()
    {
        // Switches halves directly without changing m_RuneShow, so a later OnShow without a
        // parameter still uses m_RuneShow.
        if (m_DrawAwardGo != null)
        {
            m_DrawAwardGo.SetActive(true);
        }
        if (m_InlayGo != null)
        {
            m_InlayGo.SetActive(false);
        }
        FlushDrawUI();
    }
    //抽奖符文
    private void OnClickDrawOneBtn()
    {
        // When TimeManager reports free time left, the single draw is sent at once with no cost
        // confirmation; otherwise it goes through DrawRune.
        int leftFreeTime = Singleton<TimeManager>.GetInstance().GetLeftTime(0, 47);
        if (leftFreeTime > 0)
        {
            SendRuneLoterryed(false);
        }
        else
        {
            DrawRune(false);
        }
    }
    private void DrawRune(bool isTen)
    {
        TConsumeFunction type = TConsumeFunction.RuneLoterry;
        // With the no-notice state on, the request goes out directly; otherwise WantConsume gets
        // the cached cost, and the closure captures isTen for its confirm path.
        bool isAffirmNoNotice = Singleton<AffrimManager>.GetInstance().GetNoNoticeState(type);
        if (isAffirmNoNotice)
        {
            SendRuneLoterryed(isTen);
        }
        else
        {
            VoidDelegate okDelegate = delegate()
            {
                SendRuneLoterryed(isTen);
            };
            Singleton<VItemManager>.GetInstance().WantConsume(type, isTen ? m_LotteryTenCost : m_LotteryOneCost, okDelegate, OnCallCompose);
        }
    }
    private void SendRuneLoterryed(bool isTen)
    {
        // Stored before the request so the success handler plays the matching effect; a second
        // request sent before the first reply overwrites it.
        m_IsDrawTen = isTen;
        MsgMount.SendRuneLotteryRequest(isTen);
    }
    private void OnClickDrawTenBtn()
    {
        DrawRune(true);
    }
    private void OnClickBackToInlayBtn()
    {
        if (m_DrawAwardGo != null)
        {
            m_DrawAwardGo.SetActive(false);
        }
        if (m_InlayGo != null)
        {
            m_InlayGo.SetActive(true);
        }
        // Resetting the swallowed slot before FlushRuneInlayUI makes the bag list scroll with -1.
        Singleton<MountManager>.GetInstance().m_SwallowedRuneSlotId = -1;
        FlushRuneInlayUI();
    }
    private void FlushMountFashionAvatarShow(int fashionSlotId)
    {
        // Without a mount nothing is drawn; otherwise the sprite is activated and the avatar built
        // from the mount's sheet and the given fashion slot.
        if (m_CurMountUnit == null)
        {
            return;
        }
        if (m_MountSprite != null)
        {
            m_MountSprite.gameObject.SetActive(true);
        }
        Singleton<AvatarManager>.GetInstance().CreateMountAvatar(m_MountSprite, m_CurMountUnit.m_Sheet, fashionSlotId);
    }
    #endregion
}
