/*
 * Shows another character's gem-carving data: a list of gem types, a list of attribute strings,
 * and a detail area for the selected gem. OnShow loads the gem rule sheet, then fills the static
 * cutting tables and the combined gem list that the GemOtherCarve rows read, builds both list
 * views and starts listening for GEGemCuttingChange. A row click raises that event with its
 * DfnAddtion; InitBaseUI stores it in node, and UpdateInfo picks the cutting table, finds the
 * character's level and fills the labels. OnClose empties the gem list and stops listening, and
 * OnRemove drops the rest of the shared state.
 */
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;
using T3Sheets;
using T3StringManager;
using UnityEngine;


public class CPlayerGemPanel : GameUIPanelBase
{
    /// <summary>
    /// These static fields are shared with the list-row classes, which read them while they
    /// initialise. FlushGemList sets them and OnRemove clears them.
    /// </summary>
    public static DfnGemCutting mBaseGem = null;
    public static DfnGemCutting mElementGem = null;
    public static DfnGemCutting mIgnoreElementGem = null;
    public static GemRuleSheet gemRuleSheet = null;
    /// <summary>
    /// Holds the base, element and ignore-element gems in that order, and a row's index points into
    /// this list. FlushGemList only appends to it, so OnClose empties it before the next show.
    /// </summary>
    public static List<DfnAddtion> mGemAttribute = new List<DfnAddtion>();
    public static List<string> strlist = null;
    UIGameItemEx2 mBaseGemOld;
    UIListView mGemViewList;
    bool mEveListen = false;
    /// <summary>
    /// The gem that was selected last; InitBaseUI writes it and UpdateInfo reads it.
    /// </summary>
    DfnAddtion node;
    UILabel mLevel;
    UILabel mPower;
    UILabel mAttriLvLabel;
    UILabel mAttriLabel;
    UILabel mAttriLvValue;
    UILabel mAttriValue;
    UIListView mGemViewList1;
    private void Awake()
    {
        // Every control lives under Carve, so if Carve is missing the panel is left with no
        // controls.
        GameObject rootObj = ObjectCommon.GetChild(gameObject, "Anchor/Window/Carve", false);

        if (null == rootObj)
        {
            return;
        }
        UIButton helpBtn = ObjectCommon.GetChildUIButton(rootObj, "B_help");
        if (null != helpBtn)//帮助按钮
        {
            EventDelegate.Set(helpBtn.onClick, OnComposeHelpBtnClick, 0);
        }
        GameObject SmithingObj = ObjectCommon.GetChild(rootObj, "p2", false);
        if (null != SmithingObj)
        {
            GameObject mBaseGemOldobj = ObjectCommon.GetChild(SmithingObj, "j0/it0", false);
            if (null != mBaseGemOldobj)
            {
                mBaseGemOld = mBaseGemOldobj.AddComponent<UIGameItemEx2>();
            }
            mLevel = ObjectCommon.GetChildUILabel(SmithingObj, @"l0_value");
            mPower = ObjectCommon.GetChildUILabel(SmithingObj, @"l1_value");
            mAttriLvLabel = ObjectCommon.GetChildUILabel(SmithingObj, @"l2");
            mAttriLabel = ObjectCommon.GetChildUILabel(SmithingObj, @"l3");
            mAttriLvValue = ObjectCommon.GetChildUILabel(SmithingObj, @"l2_value");
            mAttriValue = ObjectCommon.GetChildUILabel(SmithingObj, @"l3_value");
            // ListView1 is only looked up when p2 exists; without p2 it stays null and
            // FlushAttriList builds nothing.
            mGemViewList1 = ObjectCommon.GetChildUIListView(rootObj, "ListView1");
        }
        mGemViewList = ObjectCommon.GetChildUIListView(rootObj, @"ListView");
    }
    public override void OnShow(object showParam = null)
    {
        // The sheet has to be loaded before FlushGemList runs, because FlushGemList returns
        // without doing anything while gemRuleSheet is null.
        gemRuleSheet = SheetManager.GetInstance().GetGemRuleSheet();
        FlushGemList();
        FlushAttriList();

        SetEventListen(true);
    }

    public override void OnClose()
    {
        if (mGemAttribute != null)
        {
            mGemAttribute.Clear();
        }

        SetEventListen(false);
    }

    public override void OnRemove()
    {
        mGemViewList1 = null;
        mAttriLvValue = null;
        mAttriValue = null;
        mAttriLvLabel = null;
        mAttriLabel = null;
        mPower = null;
        mLevel = null;
        mBaseGem = null;
        mElementGem = null;
        mIgnoreElementGem = null;
        if (mBaseGemOld != null)
        {
            mBaseGemOld.Clear();
        }
        mBaseGemOld = null;
        mGemViewList = null;
        gemRuleSheet = null;
        node = null;
        if (strlist != null)
        {
            strlist.Clear();
        }
        strlist = null;
    }

    /// <summary>
    /// Comparing against mEveListen keeps InitBaseUI from being registered twice or removed when it
    /// was never added.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEGemCuttingChange, InitBaseUI);
        }
        else
        {
            ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEGemCuttingChange, InitBaseUI);
        }
        mEveListen = bListen;
    }
    void OnComposeHelpBtnClick(int index)
    {
        HelpPanelManager.GetInstance().ShowHelpWindow("player_diaozhuo_panel", index);
    }
    void FlushAttriList()
    {
        // The strings are kept in the static strlist so that the GemOtherCarveLabel rows can read
        // them; the list gets one row for each string.
        strlist = OtherCharManager.GetInstance().GetOtherGemAttList();
        if (strlist == null)
        {
            return;
        }
        if (null == mGemViewList1)
        {
            return;
        }
        mGemViewList1.Clear();
        mGemViewList1.AddItem<GemOtherCarveLabel>(strlist.Count, false);
    }
    /// <summary>
    /// Fills the three cutting tables and then adds each group's gems, skipping null entries. If
    /// any group's array is null, the method returns at that point, so the later groups are not
    /// added and the list view is not rebuilt.
    /// </summary>
    void FlushGemList()
    {
        if (gemRuleSheet == null)
        {
            return;
        }
        mBaseGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemCuttingBase);
        mElementGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemCuttingElement);
        mIgnoreElementGem = gemRuleSheet.GetGemCuttingInfo(TGemCuttingType.EGemIgnoreElement);
        DfnAddtion[] BaseGem = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemCuttingBase);
        if (BaseGem == null)
        {
            return;
        }
        for (int i = 0; i < BaseGem.Length; i++)
        {
            if (BaseGem[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(BaseGem[i]);
        }
        DfnAddtion[] ElementGem = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemCuttingElement);
        if (ElementGem == null)
        {
            return;
        }
        for (int i = 0; i < ElementGem.Length; i++)
        {
            if (ElementGem[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(ElementGem[i]);
        }
        DfnAddtion[] IgnoreElementGem = gemRuleSheet.GetGemAddtion(TGemCuttingType.EGemIgnoreElement);
        if (IgnoreElementGem == null)
        {
            return;
        }
        for (int i = 0; i < IgnoreElementGem.Length; i++)
        {
            if (IgnoreElementGem[i] == null)
            {
                continue;
            }
            mGemAttribute.Add(IgnoreElementGem[i]);
        }
        if (mGemViewList == null)
        {
            return;
        }
        if (mGemAttribute == null)
        {
            return;
        }
        mGemViewList.Clear();
        mGemViewList.AddItem<GemOtherCarve>(mGemAttribute.Count, false);
        // Selecting the first row lets that row raise the change event, which fills the detail
        // area with the first gem.
        mGemViewList.SetSelectByIndex(0);
    }
    void InitBaseUI(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() < 1)
        {
            return;
        }
        // The gem is read into the node field rather than a local variable, so the last selection
        // stays available to UpdateInfo.
        eve.GetParameter<DfnAddtion>(ref node, 0);
        if (node == null)
        {
            return;
        }
        UpdateInfo();
    }
    void UpdateInfo()
    {
        if (node == null)
        {
            return;
        }
        DfnGemCutting Gemcutting = null;
        // This uses the same category choice as the list rows: base and element gems use their own
        // tables, and every other category uses the ignore-element table.
        TGemCuttingType mType = gemRuleSheet.GetGemAddtion(node.gemType);
        if (mType == TGemCuttingType.EGemCuttingBase)
        {
            Gemcutting = mBaseGem;
        }
        else if (mType == TGemCuttingType.EGemCuttingElement)
        {
            Gemcutting = mElementGem;
        }
        else
        {
            Gemcutting = mIgnoreElementGem;
        }
        if (Gemcutting == null || Gemcutting.gemCuttingLevel == null)
        {
            return;
        }
        PBGemcuttingInfo info = OtherCharManager.GetInstance().GetGemInfo(node.gemType);
        if (info == null)
        {
            return;
        }
        DfnGemCuttingLevel mGemCuttingLevel = null;
        // If the character's level falls outside the table or points at a null entry, the method
        // returns before any label is touched.
        if (info.gemcutting_level < Gemcutting.gemCuttingLevel.Length
            && Gemcutting.gemCuttingLevel[info.gemcutting_level] != null)
        {
            mGemCuttingLevel = Gemcutting.gemCuttingLevel[info.gemcutting_level];
        }
        if (mGemCuttingLevel == null)
        {
            return;
        }
        if (null != mBaseGemOld)
        {
            mBaseGemOld.SetIconSprite(node.gemAtlas, node.gemSprite);
        }
        if (null != mLevel)
        {
            mLevel.text = info.gemcutting_level.ToString();
        }
        if (null != mPower)
        {
            mPower.text = OtherCharManager.GetInstance().GetGemPower(node.gemType).ToString();
        }
        if (null != mAttriLvLabel)
        {
            string GemName = GemSlotManager.GetInstance().GetGemAttStr((TGemType)node.gemType);
            // The ':' characters are removed from the attribute name before it goes into the
            // OtherBaseGemDes format string; both labels get the same text.
            GemName = GemName.Replace(":", string.Empty);
            mAttriLvLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("OtherBaseGemDes"), GemName);
        }
        if (null != mAttriLabel)
        {
            string GemName = GemSlotManager.GetInstance().GetGemAttStr((TGemType)node.gemType);
            GemName = GemName.Replace(":", string.Empty);
            mAttriLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("OtherBaseGemDes"), GemName);
        }
        if (null != mAttriLvValue)
        {
            mAttriLvValue.text = "+" + mGemCuttingLevel.buffAddition + "%";
        }
        if (null != mAttriValue)
        {
            // buffAddition is a percentage, so the gem's buff value is scaled by it and the result
            // is truncated to a uint. For example, a buffAddition of 15 with a buff value of 210
            // gives 31.5, which shows as "+31".
            float GemScale = (mGemCuttingLevel.buffAddition / 100.0f);
            uint GemValue = (uint)(OtherCharManager.GetInstance().GetGemBuffValue(node.gemType) * GemScale);
            mAttriValue.text = "+" + GemValue;
        }
    }
}
