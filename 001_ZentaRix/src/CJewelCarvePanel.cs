/*
 * Drives the gem-carving window. Awake wires buttons, the exp slider, the material input and the
 * item slots. OnShow loads the gem rule sheet, fills the shared cutting tables and the attribute
 * list, builds the list view and subscribes to client events. When a GEGemCuttingChange event
 * delivers a DfnAddtion into node, UpdateInfo picks the cutting table for that gem's category and
 * reads the player's level and exp for it, then fills the labels, the bar and the material count.
 * The material buttons and the input keep CurBase within 0..MAXBASE and call BaseExpPreview to
 * show where the added exp would land; carve and reset send requests built from that state.
 */
using UnityEngine;
using System;
using System.Timers;
using System.Collections.Generic;
using ZentaRix;
using DalrotecNet;
using T3Sheets;
using FenteDex;
using T3StringManager;
using Common;

//	<2> class for window : JewelCarve
public class  CJewelCarvePanel : TempPanelBase
{
    //基座雕刻
    private UISlider mBaseCarveSlider = null;
    private UILabel mBaseCarveSliderLabel = null;
    private UILabel mBaseCarveSliderTitle = null;
    private UIInput mBaseInput = null;
    private UIGameItemEx2 mBaseItem = null;
    private UILabel mCurBaseEffect = null;
    private UILabel mNextBaseLevel = null;
    private UILabel mBaseUplevel = null;
    private UILabel mBaseUpLabel = null;

    /// <summary>
    /// Cutting table that UpdateInfo picks for the current node's category; it is one of the three
    /// static tables below, and both BaseExpPreview and GetResetNeedMaterials read its
    /// gemCuttingLevel array.
    /// </summary>
    private T3Sheets.DfnGemCutting mGeminfo = null;
    /// <summary>
    /// True while the four event handlers are registered, so SetEventListen adds or removes them
    /// only when the requested state differs.
    /// </summary>
    private bool mEveListen = false;
    //基础雕刻
    public static T3Sheets.DfnGemCutting mBaseGem = null;
    public static T3Sheets.DfnGemCutting mElementGem = null;
    public static T3Sheets.DfnGemCutting mIgnoreElementGem = null;

    /// <summary>
    /// Item sheet of the material the current level consumes; its GetGemCuttingExp is the exp one
    /// unit adds, used for previews and the reset cost.
    /// </summary>
    private T3Sheets.ItemSheet BaseItemSheet = null;
    /// <summary>
    /// Bag count of the consumed material, taken at the last UpdateInfo; it is the upper bound for
    /// CurBase, and zero makes every material button show a no-material message instead.
    /// </summary>
    private int MAXBASE = 0; 
    /// <summary>
    /// Number of material units the player has selected, kept between 0 and MAXBASE by the buttons
    /// and the input handler.
    /// </summary>
    private int CurBase = 0;
    public static T3Sheets.GemRuleSheet gemRuleSheet = null;
    private UIListView mGemViewList = null;

    /// <summary>
    /// Rows for the list view: FlushGemList appends base, element and ignore-element entries in
    /// that order, and OnClose clears the list, so each OnShow starts from empty.
    /// </summary>
    public static List<T3Sheets.DfnAddtion> mGemAttribute = new List<T3Sheets.DfnAddtion>();

    /// <summary>
    /// The player's cutting state for node.gemType (level, exp, gem type), fetched from
    /// GemSlotManager in UpdateInfo and read by the preview, reset and confirm handlers.
    /// </summary>
    ZentaRix.PBGemcuttingInfo baseInfo = null;

    /// <summary>
    /// Gem attribute entry currently displayed; only InitBaseUI sets it from event parameter 0, and
    /// UpdateInfo draws nothing while it is null.
    /// </summary>
    T3Sheets.DfnAddtion node = null;

    //当前宝石
    private UIGameItemEx2 mBaseGemOld = null;
    //宝石下一级
    private UIGameItemEx2 mBaseGemNew = null;
    private UILabel mGemOldLabel = null;
    private UILabel mGemNewLabel = null;

	/// <summary>
	/// Category of node, set by UpdateInfo; the material buttons use it to choose among three
	/// no-material message keys.
	/// </summary>
	private Common.TGemCuttingType gemCType;
    
	/// <summary>
	/// Looks up child widgets by path under "p2" and binds their handlers; each lookup is
	/// null-checked, so a missing child leaves its field null and later updates skip that widget.
	/// </summary>
	void Awake()
	{
		UIButton helpBtn = ObjectCommon.GetChildUIButton(gameObject, "B_help");
		if (helpBtn != null)
		{
			// The 3 is the parameter the delegate passes to OnComposeHelpBtnClick, which forwards
			// it as the help window index.
			EventDelegate.Set(helpBtn.onClick, new EventDelegate.CallbackByParameter(OnComposeHelpBtnClick), 3);
		}
		
        UnityEngine.GameObject proPanel = ObjectCommon.GetChild(gameObject, "p2", false);
        if (null != proPanel)
        {
            UIButton mBaseDetailsBtn = ObjectCommon.GetChildUIButton(proPanel, "Btn0");
            if (null != mBaseDetailsBtn)
            {
                EventDelegate.Set(mBaseDetailsBtn.onClick, new EventDelegate.Callback(this.OnClickDetails));
            }
            UIButton mBaseCarveBtn = ObjectCommon.GetChildUIButton(proPanel, "Btn1");
            if (null != mBaseCarveBtn)
            {
                EventDelegate.Set(mBaseCarveBtn.onClick, new EventDelegate.Callback(this.OnClickBaseCarve));
            }
            //基础宝石雕刻
            mBaseCarveSlider = ObjectCommon.GetChildComponent<UISlider>(proPanel, "Bar0");
            if (null != mBaseCarveSlider)
            {
                mBaseCarveSliderLabel = ObjectCommon.GetChildUILabel(mBaseCarveSlider.gameObject, "Label");
                mBaseCarveSliderTitle = ObjectCommon.GetChildUILabel(mBaseCarveSlider.gameObject, "Title");
            }
            //增加材料数量
            UIButton mBaseAddBtn = ObjectCommon.GetChildUIButton(proPanel, "material/btn+");
            if (null != mBaseAddBtn)
            {
                EventDelegate.Set(mBaseAddBtn.onClick, new EventDelegate.Callback(this.OnClickAddBase));
            }
            //减少材料数量
            UIButton mBaseDelBtn = ObjectCommon.GetChildUIButton(proPanel, "material/btn-");
            if (null != mBaseDelBtn)
            {
                EventDelegate.Set(mBaseDelBtn.onClick, new EventDelegate.Callback(this.OnClickDelBase));
            }
            //全部
            UIButton mBaseAllBtn = ObjectCommon.GetChildUIButton(proPanel, "material/btn2");
            if (null != mBaseAllBtn)
            {
                EventDelegate.Set(mBaseAllBtn.onClick, new EventDelegate.Callback(this.OnClickAllBase));
            }
            //输入材料数量
            mBaseInput = ObjectCommon.GetChildUIInput(proPanel, "material/Input");
            if (null != mBaseInput)
            {
                EventDelegate.Set(mBaseInput.onChange, new EventDelegate.Callback(this.OnChangeBaseInput));
            }
            //宝石雕刻选择的材料
            UnityEngine.GameObject baseBlock = ObjectCommon.GetChild(proPanel, "j2/it0", false);
            if (null != baseBlock)
            {
                // The item component is added at runtime rather than found; OnRemove calls Clear
                // on it before dropping the reference.
                mBaseItem = baseBlock.AddComponent<UIGameItemEx2>();
                if (null != mBaseItem)
                {
                    mBaseItem.SetOnClicked(this.OnClickItemBtn);
                }
            }
            //当前雕刻等级宝石
            baseBlock = ObjectCommon.GetChild(proPanel, "material/j0/it0", false);
            if (null != baseBlock)
            {
                mBaseGemOld = baseBlock.AddComponent<UIGameItemEx2>();
            }
            mGemOldLabel = ObjectCommon.GetChildUILabel(proPanel,"material/j0/l1");
            //宝石下一雕刻等级
           baseBlock = ObjectCommon.GetChild(proPanel, "material/j1/it0", false);
            if (null != baseBlock)
            {
                mBaseGemNew = baseBlock.AddComponent<UIGameItemEx2>();
            }
            mGemNewLabel = ObjectCommon.GetChildUILabel(proPanel,"material/j1/l1");

            //基础宝石属性
            mCurBaseEffect = ObjectCommon.GetChildUILabel(proPanel, "l3");

            mNextBaseLevel = ObjectCommon.GetChildUILabel(proPanel, "l4");

            mBaseUplevel = ObjectCommon.GetChildUILabel(proPanel, "l5");

            mBaseUpLabel = ObjectCommon.GetChildUILabel(proPanel, "l2");

            UIButton baseReSetBtn = ObjectCommon.GetChildUIButton(proPanel, "reset");
            if (null != baseReSetBtn)
            {
                EventDelegate.Set(baseReSetBtn.onClick, new EventDelegate.Callback(this.OnChangeResetBtn));
            }
        }
        // The list view is looked up from the root, not from "p2", so it is found even when "p2"
        // is absent.
        mGemViewList = ObjectCommon.GetChildUIListView(gameObject, "ListView");
	}

    //界面打开
    public override void OnShow(System.Object showParam = null)
    {		
        // The rule sheet is stored before FlushGemList runs, because FlushGemList returns at once
        // when gemRuleSheet is null.
        gemRuleSheet = SheetManager.GetInstance().GetGemRuleSheet();

        FlushGemList();

		// Handlers are registered after the list is built, so refresh events arriving later always
		// find the list view filled.
		SetEventListen(true);
	}

    //界面关闭
    public override void OnClose()
	{
        // Emptying the list here matters because FlushGemList appends on every OnShow; without it,
        // reopening would repeat every row.
        if (mGemAttribute != null)
        {
            for (int i = 0; i < mGemAttribute.Count; i++)
            {
                if (mGemAttribute[i] == null)
                {
                    continue;
                }
                mGemAttribute[i] = null;
            }
            mGemAttribute.Clear();
        }

		// Unregistering on close stops refresh events from redrawing the hidden window.
		SetEventListen(false);
	}

    //界面销毁
    public override void OnRemove()
    {        
        // Drops every widget and data reference, including the static tables and the rule sheet,
        // so a later OnShow reloads them from SheetManager.
        mBaseCarveSlider = null;
        mBaseCarveSliderLabel = null;
        mBaseCarveSliderTitle = null;
        mBaseInput = null;
        if (mBaseItem != null)
        {
            mBaseItem.Clear();
        }
        mBaseItem = null;
        mCurBaseEffect = null;
        mNextBaseLevel = null;
        mBaseUplevel = null;

        mBaseGem = null;
        mElementGem = null;
        mIgnoreElementGem = null;
        BaseItemSheet = null;
        MAXBASE = 0; 
        CurBase = 0;
        mBaseUpLabel = null;
        mGemViewList = null;
        gemRuleSheet = null;

        mGeminfo = null;
        baseInfo = null;
        node = null;

        if (mBaseGemOld != null)
        {
            mBaseGemOld.Clear();
        }
        mBaseGemOld = null;

        if (mBaseGemNew != null)
        {
            mBaseGemNew.Clear();
        }
        mBaseGemNew = null;
        
        mGemOldLabel = null;
        mGemNewLabel = null;
    }

    /// <summary>
    /// Registers or removes the handlers as a set: refresh, item-add and reset-success events all
    /// go to FlushUI, while the change event goes to InitBaseUI because it carries a new node.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }
        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGemCuttingRefresh, FlushUI);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGemCuttingChange, InitBaseUI);
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.enGEItemAdd, FlushUI);
            //宝石雕刻重置成功
            ClientEventManager.GetInstance().AddProcessFunction(Common.GameEventID.GEGemCuttingResetSuccess, FlushUI);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGemCuttingRefresh, FlushUI);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGemCuttingChange, InitBaseUI);
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.enGEItemAdd, FlushUI);
            //宝石雕刻重置成功
            ClientEventManager.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGemCuttingResetSuccess, FlushUI);
        }

        mEveListen = bListen;
    }

    private void OnComposeHelpBtnClick(int index)
    {
        HelpPanelManager.GetInstance().ShowHelpWindow("jewel_panel", index);
    }

    /// <summary>
    /// Redraws the current node with its existing state and asks the list view to refresh all its
    /// items; the event itself is not read.
    /// </summary>
    private void FlushUI(ClientEvent eve)
    {
        UpdateInfo();
        if (null != mGemViewList)
        {
            mGemViewList.ChangeAllItem();
        }
    }

    /// <summary>
    /// Needs at least one parameter; parameter 0 is written into node by reference, and a null
    /// result stops before any redraw.
    /// </summary>
    private void InitBaseUI(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        //获取当前界面要刷新的宝石类型
        eve.GetParameter<T3Sheets.DfnAddtion>(ref node, 0);

        if (node == null)
        {
            return;
        }
        UpdateInfo();
    }

    /// <summary>
    /// Stops at the first missing piece (node, table, player info, level entry) and leaves the
    /// widgets as they were; past those checks it fills each widget that exists.
    /// </summary>
    private void UpdateInfo()
    {
        if (node == null)
        {
            return;
        }

        //该宝石的类型
		gemCType = gemRuleSheet.GetGemAddtion(node.gemType);
		// Any category other than base or element falls through to the ignore-element table.
		if (gemCType == Common.TGemCuttingType.EGemCuttingBase)
        {
            mGeminfo = mBaseGem;
        }
        else if (gemCType == Common.TGemCuttingType.EGemCuttingElement)
        {      
            mGeminfo = mElementGem;
        }
        else
        {
            mGeminfo = mIgnoreElementGem;
        }
        if (mGeminfo == null || mGeminfo.gemCuttingLevel == null)
        {
            return;
        }

        //该宝石的雕刻信息
        baseInfo = GemSlotManager.GetInstance().GetGemInfo(node.gemType);
        if (baseInfo == null)
        {
            return;           
        }

        T3Sheets.DfnGemCuttingLevel power = null;
        // The player's level is used directly as the index into gemCuttingLevel; for example,
        // level 3 with 5 entries reads entry 3, while level 5 would leave power null and stop the
        // update.
        if (baseInfo.gemcutting_level < mGeminfo.gemCuttingLevel.Length && mGeminfo.gemCuttingLevel[baseInfo.gemcutting_level] != null)
        {
            power = mGeminfo.gemCuttingLevel[baseInfo.gemcutting_level];
        }
        if (power == null)
        {
            return;
        }

        //雕刻信息
        //宝石图标
        if (null != mBaseGemOld)
        {
            mBaseGemOld.SetIconSprite(node.gemAtlas, node.gemSprite);
        }
        if (null != mBaseGemNew)
        {
            mBaseGemNew.SetIconSprite(node.gemAtlas, node.gemSprite);
        }

        //当前宝石雕刻等级标识
        if (null != mGemOldLabel)
        {
            mGemOldLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + baseInfo.gemcutting_level.ToString();
        }

        //下一级标识
        if (null != mGemNewLabel)
        {
            //未到最大级
            if ((baseInfo.gemcutting_level + 1) < mGeminfo.gemCuttingLevel.Length)
            {
                // The next-level label advances only while another entry exists; with 5 entries at
                // level 4, 4 + 1 is not below 5, so both labels show level 4.
                mGemNewLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + (baseInfo.gemcutting_level + 1).ToString();
            }
            else
            {
                mGemNewLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + baseInfo.gemcutting_level.ToString();
            }
        }

        if (null != mBaseCarveSliderTitle)
        {
            mBaseCarveSliderTitle.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BuildLv"), baseInfo.gemcutting_level.ToString());
        }

        if (null != mBaseCarveSliderLabel)
        {
            // The label shows current exp over the current entry's nextLevelExp, for example
            // "30/120".
            mBaseCarveSliderLabel.text = string.Format("{0}/{1}", baseInfo.gemcutting_exp.ToString(), power.nextLevelExp.ToString());
        }
        if (null != mBaseCarveSlider)
        {
            // A zero requirement fills the bar instead of dividing by zero; otherwise exp 30 of
            // 120 gives 0.25.
            if (power.nextLevelExp == 0)
            {
                mBaseCarveSlider.value = 1;
            }
            else
            {
                //当前经验
				float value = ((float)baseInfo.gemcutting_exp / (float)power.nextLevelExp);
                mBaseCarveSlider.value = value;
            }
        }

        //材料数量
        MAXBASE = PlayerInvManager.GetInstance().GetItemCount(power.consumeSheet, TItemAssemble.enBagEquip, false);

        // The sheet is kept in BaseItemSheet even when null, so the carve and preview paths see
        // the same material as the count.
        T3Sheets.ItemSheet itsheet = SheetManager.GetInstance().GetItemSheet(power.consumeSheet);
        BaseItemSheet = itsheet;

        //材料
        if (mBaseItem != null && itsheet != null)
        {
            // Shows the material icon with the owned count.
            mBaseItem.SetSheet(itsheet, MAXBASE, true);
        }

        if (null != mBaseInput)
        {
            // Preselects one unit when any is owned, so the first preview already shows one unit's
            // exp.
            if (MAXBASE > 0)
            {
                CurBase = 1;
                mBaseInput.value = CurBase.ToString();
            }
            else
            {
                CurBase = 0;
                mBaseInput.value = CurBase.ToString();
            }
        }
        if (BaseItemSheet != null)
        {
            // Preview exp is units times per-unit exp, for example 1 × 10 = 10 added on top of the
            // current exp.
            int expAdd = CurBase * BaseItemSheet.GetGemCuttingExp();
            BaseExpPreview(expAdd);
        }

        //当前级属性
        if (null != mCurBaseEffect)
        {
            // Colons are stripped from the attribute name before it fills the "BaseGemDes" format
            // together with the level's buffAddition.
            string attrStrName = GemSlotManager.GetInstance().GetGemAttStr((Common.TGemType)node.gemType);
            attrStrName = attrStrName.Replace(":", string.Empty);
            mCurBaseEffect.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BaseGemDes"), power.buffAddition.ToString(), attrStrName);
        }
        //下一级属性
        T3Sheets.DfnGemCuttingLevel npower = null;        
        // The entry after the current level drives the next-level text; at the last entry it stays
        // null and the label shows the full-level string.
        if ((baseInfo.gemcutting_level + 1) < mGeminfo.gemCuttingLevel.Length && mGeminfo.gemCuttingLevel[baseInfo.gemcutting_level + 1] != null)
        {
            npower = mGeminfo.gemCuttingLevel[baseInfo.gemcutting_level + 1];
        }
        if (null != mNextBaseLevel)
        {
            if (npower == null)
            {
                mNextBaseLevel.text = StringManagerParser.instance().GetStaticStringVal("FullLevel");
            }
            else
            {
                string attrStrName = GemSlotManager.GetInstance().GetGemAttStr((Common.TGemType)node.gemType);
                attrStrName = attrStrName.Replace(":", string.Empty);
                mNextBaseLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BaseGemDes"), npower.buffAddition.ToString(), attrStrName);
            }
        }
        //下一级预览条件
        if (null != mBaseUplevel)
        {
            if (npower != null)
            {
                mBaseUplevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("GemUpNeed"),
                                                    GemSlotManager.GetInstance().GetBaseGemAllNum(npower.requestGemLevel).ToString(),
                                                    npower.requestGemNum.ToString(),
                                                    npower.requestGemLevel.ToString());

                // When the count of base gems at the requested level meets the requested number,
                // the requirement labels are hidden; for example, needing 3 at level 5 while
                // owning 2 shows them in red.
                if (GemSlotManager.GetInstance().GetBaseGemAllNum(npower.requestGemLevel) >= npower.requestGemNum)
                {
                    mBaseUplevel.gameObject.SetActive(false);
                    if (null != mBaseUpLabel)
                    {
                        mBaseUpLabel.gameObject.SetActive(false);
                    }
                    mBaseUplevel.color = PkgSetting.MainText;
                }
                else
                {
                    mBaseUplevel.gameObject.SetActive(true);
                    if (null != mBaseUpLabel)
                    {
                        mBaseUpLabel.gameObject.SetActive(true);
                    }
                    mBaseUplevel.color = Color.red;
                }

            }
            else
            {
                // Without a next entry there is no requirement to show, so both labels are hidden.
                mBaseUplevel.gameObject.SetActive(false);
                if (null != mBaseUpLabel)
                {
                    mBaseUpLabel.gameObject.SetActive(false);
                }
            }

        }
    }

    //刷新属性列表
    private void FlushGemList()
    {
        // Loads the three static cutting tables, then gathers the attribute entries of each
        // category into mGemAttribute and builds one list row per entry.
        if (null == gemRuleSheet)
        {
            return;
        }
        mBaseGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemCuttingBase);
        mElementGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemCuttingElement);
        mIgnoreElementGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemIgnoreElement);

        //基础宝石属性列表
        T3Sheets.DfnAddtion[] inof = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemCuttingBase);
        // Null entries in each category array are skipped; a null array returns at once, so later
        // categories and the list view build are not reached.
        if (inof == null)
        {
            return ;
        }        
        for (int i = 0; i < inof.Length; i++)
        {
            if (inof[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(inof[i]);
        }

        //元素宝石属性列表
       T3Sheets.DfnAddtion[] einfo = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemCuttingElement);
        if (einfo == null)
        {
            return ;
        }        
        for (int i = 0; i < einfo.Length; i++)
        {
            if (einfo[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(einfo[i]);
        }

        //无视属性宝石属性列表
        T3Sheets.DfnAddtion[] ifinfo = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemIgnoreElement);
        if (ifinfo == null)
        {
            return;
        }
        for (int i = 0; i < ifinfo.Length; i++)
        {
            if (ifinfo[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(ifinfo[i]);
        }
        
        //创建列表的UI
        if (mGemViewList == null)
        {
            return;
        }
        // mGemAttribute is initialised at declaration and only ever cleared, never set to null, by
        // the code shown.
        if(mGemAttribute == null)
        {
            return;
        }
        //更新宝石属性列表      
        mGemViewList.Clear();
        // Rebuilds the view with one GemCarve item per collected entry, after Clear removes the
        // old rows.
        mGemViewList.AddItem<GemCarve>(mGemAttribute.Count, false);
        // Selects the first row.
        mGemViewList.SetSelectByIndex(0);
    }

    //基础雕刻宝石雕刻效果详情
    private void OnClickDetails()
    {
        // Sends the detail request first, then opens the help panel with the "BaseGemAdd" title
        // and empty content.
        T3MsgHandle.MsgGem.SendBaseCuttingDetailRequest();
        FenteDex.HelpContentInfo.HelpItemInfo info1 = new FenteDex.HelpContentInfo.HelpItemInfo();
        if (info1 == null) { return; }
        info1.Title = StringManagerParser.instance().GetStaticStringVal("BaseGemAdd");
        info1.Content = string.Empty;

        List<object> infoList = new List<object>();
        infoList.Add(info1);
        GameUIManager.instance.ShowWindow("help_panel", true, infoList);
    }

    //基础雕刻
    private void OnClickBaseCarve()
    {
        // Requires a material sheet with an ID and a selected node; the request needs both the
        // sheet ID and node.gemType.
        if (BaseItemSheet == null || BaseItemSheet.sheetID == null || node == null)
        {
            return;
        }
        // No owned material: the message key depends on gemCType, with element as the fallback
        // branch.
        if (MAXBASE == 0) 
        {
			if (gemCType == Common.TGemCuttingType.EGemCuttingBase)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterial");
            }
			else if(gemCType == Common.TGemCuttingType.EGemIgnoreElement)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx2");
            }
            else
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx");
            }
            return;
		}

		// Material is owned but none is selected, which is possible after the minus button or an
		// input of 0.
		if (CurBase == 0)
        {
			MessageCodeMgr.GetInstance().ShowMessage("GemCuttingAddMaterial");
            return;
		}

        // A single struct is sent, carrying the material sheet ID and CurBase as the count.
        List<PBGemcuttingStruct> vmaterials = new List<PBGemcuttingStruct>();
        vmaterials.Clear();
        PBGemcuttingStruct goods = new PBGemcuttingStruct();
        goods.goods_sheet = BaseItemSheet.sheetID.ID;
        goods.goods_num = (uint)CurBase;
        vmaterials.Add(goods);

        // The result returns through events such as GEGemCuttingRefresh, which redraw through
        // FlushUI.
        T3MsgHandle.MsgGem.SendBaseGemcuttingRequest(vmaterials, node.gemType);
    }

    //增加
    private void OnClickAddBase()
    {
        // Same no-material check and messages as the carve button, shared by all three count
        // buttons.
        if (MAXBASE == 0)
        {
			if (gemCType == Common.TGemCuttingType.EGemCuttingBase)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterial");
            }
			else if(gemCType == Common.TGemCuttingType.EGemIgnoreElement)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx2");
            }
            else
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx");
            }
            return;
        }

        // Adds one and caps at MAXBASE; with 4 owned, pressing at 4 stays 4 but still refreshes
        // the preview.
        CurBase++;
        if (CurBase > MAXBASE)
        {
            CurBase = MAXBASE;
        }
        if (null != mBaseInput)
        {
            mBaseInput.value = CurBase.ToString();
        }
        if (BaseItemSheet == null)
        {
            return;
        }
        int expAdd = CurBase * BaseItemSheet.GetGemCuttingExp();
        BaseExpPreview(expAdd);
    }

/// <summary>
/// 减少材料数量
/// </summary>
    private void OnClickDelBase()
    {
        if (MAXBASE == 0)
        {
			if (gemCType == Common.TGemCuttingType.EGemCuttingBase)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterial");
            }
			else if(gemCType == Common.TGemCuttingType.EGemIgnoreElement)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx2");
            }
            else
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx");
            }
            return;
        }

        // Subtracts one and floors at 0.
        CurBase--;
        if (CurBase < 0)
        {
            CurBase = 0;
        }
        if (null != mBaseInput)
        {
            mBaseInput.value = CurBase.ToString();
        }
        if (BaseItemSheet == null)
        {
            return;
        }
        // The preview is recomputed from the new total, not adjusted by one unit, so it stays
        // consistent with the input text.
        int expAdd = CurBase * BaseItemSheet.GetGemCuttingExp();
        BaseExpPreview(expAdd);
    }

    //全部
    private void OnClickAllBase()
    {
        if (MAXBASE == 0)
        {
			if (gemCType == Common.TGemCuttingType.EGemCuttingBase)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterial");
            }
			else if(gemCType == Common.TGemCuttingType.EGemIgnoreElement)
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx2");
            }
            else
            {
				MessageCodeMgr.GetInstance().ShowMessage("GemCuttingNullMaterialEx");
            }
            return;
        }

        // Selects the whole owned stack.
        CurBase = MAXBASE;
        if (null != mBaseInput)
        {
            mBaseInput.value = CurBase.ToString();
        }
        if (BaseItemSheet == null)
        {
            return;
        }
        int expAdd = CurBase * BaseItemSheet.GetGemCuttingExp();
        BaseExpPreview(expAdd);
    }

    //  输入材料			
    private void OnChangeBaseInput()
    {
        // A failed parse leaves count at 0; values above MAXBASE are capped, and the result is
        // written back to the input, so "abc" becomes 0 and "99" with 7 owned becomes 7.
        if (null != mBaseInput)
        {
            int count = 0;
            int.TryParse(mBaseInput.value, out count);			
            if (count > MAXBASE)
            {
                CurBase = MAXBASE;
            }
            else
            {
                CurBase = count;
            }
            mBaseInput.value = CurBase.ToString();
        }
        if (BaseItemSheet == null)
        {
            return;
        }
        int expAdd = CurBase * BaseItemSheet.GetGemCuttingExp();
        BaseExpPreview(expAdd);
    }

    //材料物品提示
    private void OnClickItemBtn(UIGameItemEx2 current)
    {
        if (current == null)
        {
            return;
        }
        // The tooltip is built from the sheet the slot holds, which UpdateInfo set to the consumed
        // material.
        T3Sheets.ItemSheet itsheet = current.GetSheet();
        if (itsheet == null)
        {
            return;
        }
        CommonTipsManager.GetInstance().ShowItemToolTip(itsheet, ShowTipsType.STT_ItemSheet);
    }

    /// <summary>
    /// Builds the reset confirmation text: the refund is the ceiling of the materials in all spent
    /// exp times the rate from GetCuttingStoneRate(0); for example, 25 materials at rate 0.8 give
    /// 20, shown with the rate as 80.
    /// </summary>
    private void OnChangeResetBtn()
    {
        if (gemRuleSheet == null)
        {
            Common.DebugLog.LogError("gemRuleSheet is null");
            return;
        }
        if (BaseItemSheet == null)
        {
            return;
        }
        float rate = gemRuleSheet.GetCuttingStoneRate(0);
        float materialNum = GetResetNeedMaterials()*rate;
        int needNum = (int)Mathf.Ceil(materialNum);

        string str = string.Format(StringManagerParser.instance().GetStaticStringVal("gem_cutting_reset"),rate*100,needNum,BaseItemSheet.GetNameWithColor());
        // The request is sent only from OnSureOnClick, after the player confirms.
        AffrimManager.Instance.ShowAffrimWindow(str, OnSureOnClick, null, Common.TConsumeFunction.None);
    }

    private void OnSureOnClick()
    {
        if (baseInfo == null)
        {
            return;
        }
        // Resets the gem type held in baseInfo; success arrives as GEGemCuttingResetSuccess, which
        // FlushUI handles.
        T3MsgHandle.MsgGem.SendGemCuttingReset(baseInfo.gem_type);
    }

    //获取重置需要的材料数目
    private int GetResetNeedMaterials()
    {
        // Converts all exp spent on this gem into material units.
        if (mGeminfo == null || mGeminfo.gemCuttingLevel == null || baseInfo == null || BaseItemSheet == null)
        {
            return 0;
        }
        T3Sheets.DfnGemCuttingLevel[] levels = mGeminfo.gemCuttingLevel;
        int totalExpNum = 0;
        for (int i = 0; i < levels.Length; i++ )
        {
            if (levels[i] == null)
            {
                continue;
            }
            // Only levels already passed count toward the refund. Each entry adds its cost when
            // the current level is above its cuttingLevel. The exp inside the current level is
            // added after the loop.
            if (baseInfo.gemcutting_level > levels[i].cuttingLevel)
            {
                // Each entry whose cuttingLevel is below the player's level adds its full
                // nextLevelExp.
                totalExpNum += levels[i].nextLevelExp;
            }
        }

        // Adds the exp already earned inside the current level.
        totalExpNum += (int)baseInfo.gemcutting_exp;

        int expperone = BaseItemSheet.GetGemCuttingExp();
        // A zero per-unit exp returns 0 instead of dividing.
        if (expperone == 0)
        {
            return 0;
        }
        // Integer division floors; with 100 + 200 + 300 passed plus 50 current, 650 exp at 20 per
        // unit gives 32 units.
        int materialNum = totalExpNum / expperone;

        return materialNum;
    }
    //经验条预览	
    private void BaseExpPreview(int curExp)
    {
        // Walks entries from the current level, summing nextLevelExp, and stops at the first entry
        // whose running total exceeds current plus added exp; that entry is where the bar lands
        // and which level labels show.
        if (mGeminfo == null || mGeminfo.gemCuttingLevel == null)
        {
            return;
        }
        if (baseInfo == null)
        {
            return;
        }

        //当前经验为:baseInfo.gemcutting_exp
        //累加增加的经验:curExp
        //下一级经验:mGeminfo.gemCuttingLevel[baseInfo.gemcutting_level + 1].nextLevelExp

        long allNeedExp = 0;
        //总经验
        int totalExp = curExp + (int)baseInfo.gemcutting_exp;
        //等级
        T3Sheets.DfnGemCuttingLevel gemCuttingLevel = null;
        // Last nonzero nextLevelExp seen in the walk, used for the "x/x" label once the exp passes
        // every entry; allNeedExp is the running sum of nextLevelExp and totalExp is the current
        // plus added exp.
        int nexLevelExp = 0;
        for (int i = (int)baseInfo.gemcutting_level; i < mGeminfo.gemCuttingLevel.Length; i++)
        {
            gemCuttingLevel = mGeminfo.gemCuttingLevel[i];
			if (gemCuttingLevel == null) continue;
			if (gemCuttingLevel.nextLevelExp > 0)
			{
				nexLevelExp = (int)gemCuttingLevel.nextLevelExp;
			}
            allNeedExp += gemCuttingLevel.nextLevelExp;
            // Worked case: exp 30 plus 100 added gives 130; entries needing 120 then 200 give
            // running sums 120 (not exceeded) and 320, so the bar lands in the second entry with
            // 130 − 120 = 10 of 200.
            if (totalExp < allNeedExp)
            {
                if (null != mBaseCarveSlider)
                {
                    // Zero total shows an empty bar without computing a fraction.
                    if (totalExp == 0)
                    {
                        mBaseCarveSlider.value = 0;
                    }
                    else
                    {
						float value = (float)(totalExp - (allNeedExp - gemCuttingLevel.nextLevelExp)) / (float)gemCuttingLevel.nextLevelExp;
                        mBaseCarveSlider.value = value;
                    }
                }
                if (null != mBaseCarveSliderLabel)
                {
                    if (totalExp == 0)
                    {
                        mBaseCarveSliderLabel.text = string.Format("{0}/{1}", 0, gemCuttingLevel.nextLevelExp);
                    }
                    else
                    {
                        mBaseCarveSliderLabel.text = string.Format("{0}/{1}", totalExp - (allNeedExp - gemCuttingLevel.nextLevelExp), gemCuttingLevel.nextLevelExp);
                    }
                }

                if (null != mGemNewLabel)
                {
                    // Shows the level after the landing entry, or the landing entry itself when it
                    // is the last.
                    if ((i+1) < mGeminfo.gemCuttingLevel.Length)
                    {
                        mGemNewLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + (i + 1).ToString();
                    }
                    else
                    {
                        mGemNewLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + i.ToString();
                    }
                }

                //下一级属性
                T3Sheets.DfnGemCuttingLevel npower = null;
                if((i+1) < mGeminfo.gemCuttingLevel.Length && mGeminfo.gemCuttingLevel[i + 1] != null)
                {
                    npower = mGeminfo.gemCuttingLevel[i + 1];
                }
                if (null != mNextBaseLevel)
                {
                    if (npower == null)
                    {
                        mNextBaseLevel.text = StringManagerParser.instance().GetStaticStringVal("FullLevel");
                    }
                    else
                    {
                        string attrStrName = GemSlotManager.GetInstance().GetGemAttStr((Common.TGemType)node.gemType);
                        attrStrName = attrStrName.Replace(":", string.Empty);
                        mNextBaseLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BaseGemDes"), npower.buffAddition.ToString(), attrStrName);
                    }
                }
                // Only the first landing entry is drawn; the full-bar branch below runs only when
                // the exp exceeds every remaining entry.
                return;
            }
        }
        // gemCuttingLevel holds the last entry visited, so it is null when that final entry is
        // null or when the level is already past the table's end.
        if (gemCuttingLevel == null)
        {
            return;
        }
        // The exp exceeds all remaining entries, so the bar is full and the labels show the last
        // entry's level and bonus.
        if (null != mBaseCarveSlider)
        {
            mBaseCarveSlider.value = 1;
        }
        if (null != mBaseCarveSliderLabel)
        {
                mBaseCarveSliderLabel.text = string.Format("{0}/{1}", nexLevelExp, nexLevelExp);
        }

        if (null != mGemNewLabel)
        {
                mGemNewLabel.text = StringManagerParser.instance().GetStaticStringVal("LBD_Level") + gemCuttingLevel.cuttingLevel.ToString();
        }

        if (null != mNextBaseLevel)
        {
                string attrStrName = GemSlotManager.GetInstance().GetGemAttStr((Common.TGemType)node.gemType);
                attrStrName = attrStrName.Replace(":", string.Empty);
                mNextBaseLevel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("BaseGemDes"), gemCuttingLevel.buffAddition.ToString(), attrStrName);
        }
    }
}
