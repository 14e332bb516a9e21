/*
 * Shows an arena tip window with a title and a rich-text body passed in at show time. A single
 * button closes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CArenaTipPanel : GameUIPanelBase
{
    /// <summary>
    /// 竞技场提示面板
    /// </summary>
    ExUIRichLabel m_RichLabel = null;
    UILabel m_TitleLabel = null;
    /// <summary>
    /// Clears both texts at load. A later show with missing parameters leaves whatever text is
    /// already present.
    /// </summary>
    private void Awake()
    {
        var windowObj = ObjectCommon.GetChild(this.gameObject, "Anchor/Window",false);
        if(windowObj == null)
            return;
        m_RichLabel = ObjectCommon.GetChildRichLabel(windowObj, "rl");
        if (m_RichLabel != null)
            m_RichLabel.text = string.Empty ;
        UIButton btn = ObjectCommon.GetChildUIButton(windowObj, "Btn0");
        if (null != btn)
            EventDelegate.Set(btn.onClick, this.OnClickCloseBtn);
        m_TitleLabel = ObjectCommon.GetChildUILabel(windowObj, "Title");
        if (m_TitleLabel != null)
            m_TitleLabel.text = string.Empty;
    }
    /// <summary>
    /// Expects a List&lt;string&gt; with the title at index 0 and the body at index 1. Any other
    /// type, or fewer than two entries, returns without changes, and an empty entry keeps its
    /// label's current text.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        var cnt = showParam as List<string>;
        if (cnt == null || cnt.Count < 2)
            return;
        var context = cnt[1];
        var title = cnt[0];
        if (!string.IsNullOrEmpty(context) && m_RichLabel != null)
            m_RichLabel.text = context;
        if (!string.IsNullOrEmpty(title) && m_TitleLabel != null)
            m_TitleLabel.text = title;

    }
    public override void OnClose()
    {
    }
    public override void OnRemove()
    {
        m_RichLabel = null;
        m_TitleLabel = null;
    }
    /// <summary>
    /// Closes through the rollback path under the arena_tips_panel name.
    /// </summary>
    private void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("arena_tips_panel");
    }
    
};
