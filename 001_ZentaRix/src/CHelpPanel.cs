/*
 * Shows one help entry, a title and a rich-text body, in one of two windows under Anchor. Awake
 * caches each window's labels and close button. OnShow unpacks a list whose first item is the
 * entry and whose optional second item is a bool that picks the second window. ShowHelp fills that
 * window and makes it the active one of the pair. Either close button asks GameUIManager to close
 * help_panel to its rollback point, and OnRemove drops the cached references.
 */
using System.Collections.Generic;
using UnityEngine;

using FenteDex;

public class CHelpPanel : GameUIPanelBase
{
    public CHelpPanel()
    {
    }
    /// <summary>
    /// Window used when the tips flag is false; helpTitle, helpContent and closeButton are looked
    /// up under it.
    /// </summary>
    private GameObject m_Window = null;
    /// <summary>
    /// Window used when the tips flag is true; the fields ending in 1 are looked up under it.
    /// </summary>
    private GameObject m_Window2 = null;

    private UILabel helpTitle = null;
    private ExUIRichLabel helpContent = null;
    private UIEventListener closeButton = null;

    private UILabel helpTitle1 = null;
    private ExUIRichLabel helpContent1 = null;
    private UIEventListener closeButton1 = null;
    /// <summary>
    /// A child that is not found leaves its field null, and ShowHelp checks each label for null
    /// before writing to it.
    /// </summary>
    void Awake()
    {
        m_Window = ObjectCommon.GetChild(gameObject, "Anchor/Window");
        if (m_Window != null)
        {
            helpTitle = ObjectCommon.GetChildUILabel(m_Window, "Label1");
            helpContent = ObjectCommon.GetChildExUIRichLabel(m_Window, "rl1");
            closeButton = ObjectCommon.GetChildComponent<UIEventListener>(m_Window, "back");
            if (closeButton != null)
            {
                // Both back buttons share this handler, so closing works the same way whichever
                // window is showing.
                closeButton.onClick = OnCloseBtnClick;
            }
        }

        m_Window2 = ObjectCommon.GetChild(gameObject, "Anchor/Window2");
        if (m_Window2 != null)
        {
            helpTitle1 = ObjectCommon.GetChildUILabel(m_Window2, "Label1");
            helpContent1 = ObjectCommon.GetChildExUIRichLabel(m_Window2, "rl1");
            closeButton1 = ObjectCommon.GetChildComponent<UIEventListener>(m_Window2, "back");
            if (closeButton1 != null)
            {
                closeButton1.onClick = OnCloseBtnClick;
            }
        }
    }

    /// <summary>
    /// Expects a List&lt;object&gt; with a HelpItemInfo at index 0 and an optional bool at index 1.
    /// For example, [item] shows item in Window, and [item, true] shows it in Window2. A parameter
    /// that is not a List&lt;object&gt; returns without changing what is shown.
    /// </summary>
    public override void OnShow(object showParam  = null)
    {
        List<object> param = showParam as List<object>;

        if (param == null)
            return;

        HelpContentInfo.HelpItemInfo info = null;
        if (param.Count > 0)
            info = param[0] as HelpContentInfo.HelpItemInfo;

        bool bTips = false;
        if (param.Count > 1)
            bTips = (bool)param[1];

        ShowHelp(info, bTips);
    }

    void ShowHelp(HelpContentInfo.HelpItemInfo info, bool btips)
    {
        // A null entry returns before either window is toggled, so the panel keeps whatever it
        // showed before.
        if (info == null)
            return;

        if (btips)
        {
            if (helpTitle1 != null)
                helpTitle1.text = info.Title;

            if (helpContent1 != null)
                helpContent1.text = info.Content;
        }
        else
        {
            if (helpTitle != null)
                helpTitle.text = info.Title;

            if (helpContent != null)
                helpContent.text = info.Content;
        }

        // Both windows are set on every call, so the chosen window is shown and the other one is
        // hidden.
        NGUITools.SetActiveSelf(m_Window, !btips);
        NGUITools.SetActiveSelf(m_Window2, btips);
    }

    public override void OnClose()
    {
    }

    /// <summary>
    /// After this, the label writes in ShowHelp are skipped because their fields are null.
    /// </summary>
    public override void OnRemove()
    {
        m_Window = null;
        m_Window2 = null;
        helpTitle = null;
        helpContent = null;
        closeButton = null;

        helpTitle1 = null;
        helpContent1 = null;
        closeButton1 = null;
    }
    public override void GetRollbackdata(ref object data)
    {
    }
    void SetEventListen(bool bListen)
    {
        GameUIManager.instance.CloseWindowToRollback("help_panel");
    }
    /// <summary>
    /// Registered on both back buttons in Awake.
    /// </summary>
    void OnCloseBtnClick(GameObject go)
    {
        GameUIManager.instance.CloseWindowToRollback("help_panel");
    }
}
