/*
 * Shows two panels of equipment-set bonus rows: the lower panel (p1) and the upper panel (p2), six
 * attribute rows each. OnShow clears both panels and stores the source type. It then asks
 * PlayerInvManager for the current and next set entries. Depending on which of those exist, it
 * fills each panel with an entry's attribute names, values, title and an owned/required count. It
 * also colours each panel as lit or dimmed. The source type picks between pet and player data and
 * chooses the count text format.
 */
using System;
using UnityEngine;
using T3Sheets;
using Common;
using GcGlobal;
using GamePreload;
using LitJson;
using ZentaRix;
using FenteDex;
using UpdateGlobal;
using T3MsgHandle;
using UIIFDefine;

public class CEquipSuitPanel : GameUIPanelBase
{
    /// <summary>
    /// Number of attribute rows per panel; the four row arrays and the Awake lookup loop all use
    /// this size.
    /// </summary>
    private const int MAXLABEL = 6;
    private UILabel     mLowTitle;
    private UILabel     mLowNum;
    private UILabel     mUpTitle;
    private UILabel     mUpNum;
    private UISprite    mUpBg;
    /// <summary>
    /// Keeps its value between showings; OnShow only overwrites it when a parameter is passed.
    /// </summary>
    private EquipSuitType m_EquipSuitFrom;

    private UILabel[] mLowLabel = new UILabel[MAXLABEL];
    private UILabel[] mLowvalue = new UILabel[MAXLABEL];
    private UILabel[] mUpLabel = new UILabel[MAXLABEL];
    private UILabel[] mUpvalue = new UILabel[MAXLABEL];

    public CEquipSuitPanel() { }

    /// <summary>
    /// Resolves every label under "Anchor/Window" once. If the window is missing it returns early,
    /// so all labels stay null; every setter below checks for null and then does nothing.
    /// </summary>
    private void Awake()
    {
       
        GameObject widow = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == widow)
        {
            return;
        }
        UIButton closeSuitBtn = ObjectCommon.GetChildUIButton(widow, "guanbi");
        if (null != closeSuitBtn)
        {
            EventDelegate.Set(closeSuitBtn.onClick, OnClickCloseBtn);
        }

        // Row i uses child names numbered from 1, so i = 0 binds "p1/Label1" and "p1/l1".
        for (int i = 0; i < MAXLABEL; i++)
        {
            mLowLabel[i] = ObjectCommon.GetChildUILabel(widow, "p1/Label" + (i+1));
            mLowvalue[i] = ObjectCommon.GetChildUILabel(widow, "p1/l" + (i + 1));
            mUpLabel[i] = ObjectCommon.GetChildUILabel(widow, "p2/Label" + (i + 1));
            mUpvalue[i] = ObjectCommon.GetChildUILabel(widow, "p2/l" + (i + 1));
        }
        mLowTitle = ObjectCommon.GetChildUILabel(widow, "p1/L0");
        mLowNum = ObjectCommon.GetChildUILabel(widow, "p1/l0");
        mUpTitle = ObjectCommon.GetChildUILabel(widow, "p2/L0");
        mUpNum = ObjectCommon.GetChildUILabel(widow, "p2/l0");
        mUpBg = ObjectCommon.GetChildUISprite(widow, "p2/left");
    }

    #region GameUIPanelBase Override
    /// <summary>
    /// Clearing runs first so rows that the later fill skips do not show stale text from the
    /// previous showing.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        ClearCur();
        ClearNext();
        if (showParam != null)
        {
            m_EquipSuitFrom = (EquipSuitType)showParam;
        }
        SetCountInfo();
    }
    /// <summary>
    /// Drops the label references. Calls made afterwards reach only the null checks in the setters
    /// and change nothing.
    /// </summary>
    public override void OnRemove()
    {
        System.Array.Clear(mLowLabel, 0, MAXLABEL);
        System.Array.Clear(mLowvalue, 0, MAXLABEL);
        System.Array.Clear(mUpLabel, 0, MAXLABEL);
        System.Array.Clear(mUpvalue, 0, MAXLABEL);
        mLowTitle = null;
        mLowNum = null;
        mUpTitle = null;
        mUpNum = null;
        mUpBg = null; 
    }
    public override void OnClose()
    { }
    #endregion

    #region SetAttInfo

    private void ClearCur()
    {
        SetLabelValue(mLowLabel, string.Empty);
        SetLabelValue(mLowvalue, string.Empty);
        if (null != mLowTitle)
            mLowTitle.text = string.Empty;
        if (null != mLowNum)
            mLowNum.text = string.Empty;
    }

    /// <summary>
    /// Besides blanking the text, this puts the upper background back to its "weijihuo" sprite, the
    /// same one used when the upper panel is dimmed.
    /// </summary>
    private void ClearNext()
    {
        SetLabelValue(mUpLabel, string.Empty);
        SetLabelValue(mUpvalue, string.Empty);
        if (null != mUpTitle)
            mUpTitle.text = string.Empty;
        if (null != mUpNum)
            mUpNum.text = string.Empty;
        if (null != mUpBg)
            mUpBg.spriteName = "weijihuo";
    }

    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("equip_suitsx_panel");
    }

    /// <summary>
    /// Takes one of three paths when the lookup succeeds. With no current entry, the lower panel
    /// shows the next entry and the upper panel shows the one after it, both dimmed. With both
    /// entries, the lower panel is lit with the current one and the upper panel is dimmed with the
    /// next. With only a current entry, both panels are lit: the lower one shows GetUpProprety's
    /// result for it and the upper one shows the current entry.
    /// </summary>
    private void SetCountInfo()
    {
        DfnEquipSuit curSuit = null;
        DfnEquipSuit nextSuit = null;
        bool bRet = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetEquipSuitProprety(ref curSuit, ref nextSuit, m_EquipSuitFrom);
        // If the lookup fails, both panels stay blank.
        if (!bRet)
        {
            ClearCur();
            ClearNext();
            return;
        }

        // If the lookup succeeds but returns two nulls, no branch matches and the panels keep the
        // blank state set by OnShow.
        if (curSuit == null && nextSuit != null)
        {
            SetCurLabelStatus(false);
            SetNextLabelStatus(false);

            SetCurLabelValue(nextSuit);
            DfnEquipSuit nexNextSuit = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetNextProprety(nextSuit, m_EquipSuitFrom);
            SetNexLabelValue(nexNextSuit);
        }
        else if (curSuit != null && nextSuit != null)
        {
            SetCurLabelStatus(true);
            SetNextLabelStatus(false);

            SetCurLabelValue(curSuit);
            SetNexLabelValue(nextSuit);
        }
        else if (curSuit != null && nextSuit == null)
        {
            SetCurLabelStatus(true);
            SetNextLabelStatus(true);

            DfnEquipSuit upNum = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetUpProprety(curSuit, m_EquipSuitFrom);
            SetCurLabelValue(upNum);
            SetNexLabelValue(curSuit);
        }
    }

    /// <summary>
    /// Applies lit (true) or dimmed (false) colours to the lower rows and title. The count label
    /// always gets EquipSuitNum, whatever the state.
    /// </summary>
    private void SetCurLabelStatus(bool state )
    {
        SetLabelColor(mLowLabel, state);
        SetLabelColor(mLowvalue, state);
        if (null != mLowTitle)
        {
            mLowTitle.color = state ? PkgSetting.EquipSuitOpen : PkgSetting.EquipSuitClose;
        }
        if (null != mLowNum)
        {
            mLowNum.color = PkgSetting.EquipSuitNum;
        }
    }

    private void SetNextLabelStatus(bool state)
    {
        SetLabelColor(mUpLabel, state);
        SetLabelColor(mUpvalue, state);
        if (null != mUpTitle)
        {
            mUpTitle.color = state ? PkgSetting.EquipSuitOpen : PkgSetting.EquipSuitClose;
        }
        if (null != mUpNum)
        {
            mUpNum.color = PkgSetting.EquipSuitNum;
        }
        if (null != mUpBg)
        {
            mUpBg.spriteName = state ? "jihuo" : "weijihuo";
        }
    }

    /// <summary>
    /// Skips null slots so that rows left unbound by Awake do nothing.
    /// </summary>
    private void SetLabelValue(UILabel[] label, string strValue)
    {
        if (label == null)
            return;

        for (int i = 0; i < label.Length; i++)
        {
            if (label[i] == null)
                continue;
            label[i].text = strValue;
        }
    }

    private void SetLabelColor(UILabel[] label, bool state)
    {
        if (label == null)
            return;

        for (int i = 0; i < label.Length; i++)
        {
            if (label[i] == null)
                continue;
            label[i].color = state ? PkgSetting.EquipSuitAttOpen : PkgSetting.EquipSuitAttClose;
        }
    }

    /// <summary>
    /// Runs over every lower row. Rows past the entry's property count get an empty name and value
    /// from the Get helpers, so they end up blank rather than stale.
    /// </summary>
    private void SetCurLabelValue(DfnEquipSuit node)
    {
        if (node == null ||
            node.equipProperty == null ||
            mLowLabel == null ||
            mLowvalue == null)
        {
            ClearCur();
            return;
        }

        for (int i = 0; i < mLowLabel.Length; i++)
        {
            if (i >= mLowvalue.Length)
                break;

            if (mLowLabel[i] == null || mLowvalue[i] == null)
                continue;

            mLowLabel[i].text = GetPropertyName(node, i);
            mLowvalue[i].text = GetPropertyStr(node, i);
        }

        if (null != mLowTitle)
            mLowTitle.text = node.equipTitle;

        SetLabelValue(mLowNum, node);
    }

    /// <summary>
    /// Unlike the lower panel, rows past the property count or with a null property are skipped.
    /// Their text then stays as ClearNext left it, which is empty when called from OnShow.
    /// </summary>
    private void SetNexLabelValue(DfnEquipSuit node)
    {
        if (node == null ||
            node.equipProperty == null)
        {
            ClearNext();
            return;
        }

        for (int i = 0; i < MAXLABEL; i++)
        {
            if (mUpLabel[i] == null || 
                i >= node.equipProperty.Length || 
                node.equipProperty[i] == null)
                continue;

            mUpLabel[i].text = GetPropertyName(node, i);
            // The name is set before this check, so a row whose value label is missing still shows
            // its name.
            if (mUpvalue == null || 
                i >= mUpvalue.Length ||
                mUpvalue[i] == null)
                continue;
            mUpvalue[i].text = GetPropertyStr(node, i);
        }

        if (null != mUpTitle)
            mUpTitle.text = node.equipTitle;

        SetLabelValue(mUpNum, node);
    }

    /// <summary>
    /// Builds the row caption from a prefix string, the property's display name and a trailing
    /// colon. Pet sources take the prefix from "PetAddDes", all other sources from "AddDes".
    /// </summary>
    private string GetPropertyName(DfnEquipSuit node, int i)
    {
        if (node == null ||
           node.equipProperty == null ||
           i >= node.equipProperty.Length ||
           node.equipProperty[i] == null)
            return string.Empty;

        string strName = string.Empty;

        if (m_EquipSuitFrom == EquipSuitType.eUserPetEquip)
        {
            strName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("PetAddDes");
        }
        else
        {
            strName = T3StringManager.StringManagerParser.instance().GetStaticStringVal("AddDes");
        }

        return strName + FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyName((CharPropertyType)node.equipProperty[i].PropertyType) + ":";
    }

    /// <summary>
    /// ProFuc picks the format. 1 or 2 leave formatting to PropertyManager. 3 or 4 divide by 100
    /// and show two decimals plus a percent sign, so Value 1250 becomes "12.50%". Any other code
    /// gives an empty string.
    /// </summary>
    private string GetPropertyStr(DfnEquipSuit node, int i)
    {
        if (node == null ||
           node.equipProperty == null ||
           i >= node.equipProperty.Length ||
           node.equipProperty[i] == null )
            return string.Empty;

        string strValue = string.Empty;
        if (node.equipProperty[i].ProFuc == 1 ||
            node.equipProperty[i].ProFuc == 2)
        {
            strValue = FenteDex.Singleton<PropertyManager>.GetInstance().GetPropertyValueStr((CharPropertyType)node.equipProperty[i].PropertyType, node.equipProperty[i].Value);
        }
        else if (node.equipProperty[i].ProFuc == 3 ||
                 node.equipProperty[i].ProFuc == 4)
        {
            strValue = Convert.ToDouble((float)node.equipProperty[i].Value / 100).ToString("0.00") + "%" ;
        }
        return strValue;
    }

    /// <summary>
    /// Fills the count label. It shows how many owned items reach the entry's class and level over
    /// the entry's required number, for example "3/6". Returns false only when the label or entry
    /// is null.
    /// </summary>
    private bool SetLabelValue(UILabel label, DfnEquipSuit node)
    {
        if (label == null || node == null)
            return false;

        int EquipClass = node.equipClass;
        int EquipLevel = node.equipLevel;

        // Pet sources count by pet class and star instead of item class and level.
        if (m_EquipSuitFrom == EquipSuitType.eUserPetEquip)
        {
            EquipClass = node.petEquipClass;
            EquipLevel = node.PetEquipStar;
        }

        int highCount = FenteDex.Singleton<PlayerInvManager>.GetInstance().GetHigherClassEquipCount(EquipClass, EquipLevel, m_EquipSuitFrom);
        string strCount = string.Format("{0}/{1}", highCount.ToString(), node.equipNum.ToString());

        switch (m_EquipSuitFrom)
        {
            case EquipSuitType.eUserPetEquip:
                // When the star equals PetEquipMaxClass, the max format string is used in place of
                // the normal one.
                string strClassform = EquipLevel == xyjClient.Setting.PetEquipMaxClass ? T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipPetSuitClassMaxStr") : T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipPetSuitClass");
                label.text = string.Format(strClassform, strCount, node.petEquipClass);
                break;
            case EquipSuitType.eStrongUserPlayer:
            case EquipSuitType.eStrongOtherEquip:
                label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitPower"), node.equipLevel.ToString(), strCount);
                break;
            case EquipSuitType.eOtherPlayer:
            case EquipSuitType.eUserPlayer:
                // These three checks are independent and match purple, orange with the Normal
                // child class, or orange with a child class above 4. If none matches, the label
                // keeps its earlier text.
                if (node.equipClass == (int)Common.TItemClass.Purple)
                {
                    label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitPurple"), strCount);
                }
                if (node.equipClass == (int)Common.TItemClass.Orange && node.ChildItemClass == (TChildItemClass.Normal))
                {
                    label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitOrange"), strCount);
                }
                if (node.equipClass == (int)Common.TItemClass.Orange && (int)node.ChildItemClass > 4)
                {
                    label.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("EquipSuitRed"), strCount);
                }
                break;

        }
 
        return true;
    }
    #endregion
  }
