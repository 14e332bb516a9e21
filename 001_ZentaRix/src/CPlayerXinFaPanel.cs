/*
 * Shows a panel of two icon columns filled from the character manager's xinfa lists, plus a battle
 * score. Initialisation wraps the inspector icon objects in XinFaIcon components and hooks both
 * tabs. Each show writes the score and opens the AttDef tab. A tab click fetches two xinfa types'
 * lists and header sprites and refills both columns, hiding icons that have no matching entry.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;

public class CPlayerXinFaPanel : GameUIPanelBase
{
    /// <summary>
    /// Chooses which pair of xinfa types fills the left and right columns.
    /// </summary>
    private enum TabType
    {
        AttDef,
        AddDec
    }

    // 属性1按钮
    public ExUITab m_AttDefTab = null;
    // 属性2按钮
    public ExUITab m_AddDecTab = null;
    // 属性1Icon
    public UISprite m_LeftSpr = null;
    // 属性2Icon
    public UISprite m_RightSpr = null;
    // 属性1心法Icon
    public GameObject[] m_LeftIconObjs = null;
    // 属性2心法Icon
    public GameObject[] m_RightIconObjs = null;
    // 战力分数
    public UILabel m_BattleScore = null;

    // 属性1心法图标
    private List<XinFaIcon> m_LeftIcons = null;
    // 属性2心法图标
    private List<XinFaIcon> m_RightIcons = null;

    /// <summary>
    /// The lists are created before any tab click or show can reach SetIcons, which skips a null
    /// list.
    /// </summary>
    public override void OnReflectionInit()
    {
        m_LeftIcons = new List<XinFaIcon>();
        m_RightIcons = new List<XinFaIcon>();
        InitIcons(m_LeftIconObjs, m_LeftIcons);
        InitIcons(m_RightIconObjs, m_RightIcons);
        if (m_AttDefTab != null)
        {
            m_AttDefTab.OnClickHandler += OnClickAttDef;
        }
        if (m_AddDecTab != null)
        {
            m_AddDecTab.OnClickHandler += OnClickAddDec;
        }
    }

    public override void OnShow(object showParam = null)
    {
        if (m_BattleScore != null)
        {
            // The score is written only here, so switching tabs leaves it unchanged.
            m_BattleScore.text = FenteDex.Singleton<OtherCharManager>.GetInstance().GetXinFaBattleScore().ToString();
        }
        // Every show resets to AttDef, whichever tab was open before.
        ShowXinFaInfo(TabType.AttDef);
    }

    public override void OnClose()
    {

    }

    /// <summary>
    /// After this, ShowXinFaInfo still runs but changes nothing, because every target it writes to
    /// is null and checked.
    /// </summary>
    public override void OnRemove()
    {
        m_AttDefTab = null;
        m_AddDecTab = null;
        m_LeftSpr = null;
        m_RightSpr = null;
        m_LeftIconObjs = null;
        m_RightIconObjs = null;
        m_LeftIcons = null;
        m_RightIcons = null;
        m_BattleScore = null;
    }

    private void OnClickAttDef(ExUIWidget sender)
    {
        ShowXinFaInfo(TabType.AttDef);
    }

    private void OnClickAddDec(ExUIWidget sender)
    {
        ShowXinFaInfo(TabType.AddDec);
    }

    /// <summary>
    /// Null entries are skipped without a placeholder, so [A, null, B] yields [A, B] and data entry
    /// 1 goes to B.
    /// </summary>
    private void InitIcons(GameObject[] gos, List<XinFaIcon> icons)
    {
        if (gos == null || icons == null)
            return;

        for (int i = 0; i < gos.Length; ++i)
        {
            GameObject go = gos[i];
            if (go == null)
                continue;

            // Reuses the object's existing XinFaIcon, or adds one if it has none.
            XinFaIcon icon = ObjectCommon.GetComponentAddIfNotExist<XinFaIcon>(go);
            icons.Add(icon);
        }
    }

    void SetIcons(List<XinFaIcon> icons, List<XinFaData> xinfadata)
    {
        if (icons == null)
            return;

        // Icons with data are shown and filled; icons beyond the data count (all of them when the
        // type has no list) are hidden.
        for (int i = 0; i < icons.Count; ++i)
        {
            XinFaIcon icon = icons[i];
            if (icon == null)
                continue;

            // With 5 icons and 3 entries, icons 0 to 2 are shown and icons 3 and 4 are hidden.
            XinFaData data = (xinfadata != null && i < xinfadata.Count) ? xinfadata[i] : null;
            icon.gameObject.SetActive(data != null);
            if (data == null)
                continue;

            icon.SetIconInfo(data, null);
        }
    }

    private void ShowXinFaInfo(TabType type)
    {
        // AttDef maps to Attack (left) and Defence (right); AddDec maps to AddControl (left) and ReduceControl
        // (right). Both sides are rebuilt on every tab click.
        XinFaType leftType = (type == TabType.AttDef) ? XinFaType.eT_Attack : XinFaType.eT_AddControl;
        XinFaType rightType = (type == TabType.AttDef) ? XinFaType.eT_Defence : XinFaType.eT_ReduceControl;
        List<XinFaData> leftDatas = FenteDex.Singleton<OtherCharManager>.GetInstance().GetXinFaList(leftType);
        List<XinFaData> rightDatas = FenteDex.Singleton<OtherCharManager>.GetInstance().GetXinFaList(rightType);
        SetIcons(m_LeftIcons, leftDatas);
        SetIcons(m_RightIcons, rightDatas);

        if (m_LeftSpr != null)
        {
            m_LeftSpr.spriteName = FenteDex.Singleton<XinFaManager>.GetInstance().GetSpriteName(leftType);
        }
        if (m_RightSpr != null)
        {
            m_RightSpr.spriteName = FenteDex.Singleton<XinFaManager>.GetInstance().GetSpriteName(rightType);
        }
    }
}
