/*
 * Hosts a tabbed character screen: tabs under "rAnchor" each close every sub-window, record their
 * choice in the shared PropertyOperateManager operate type, then open their own sub-window. OnShow
 * picks the starting tab from the first entry of an optional string-list parameter, or else from
 * whatever operate type the singleton already holds. It then refreshes the skill and soul red dots
 * and subscribes to skill-up and soul-dot events, which keep those dots current until OnClose
 * unsubscribes. Because the operate type lives in a singleton, reopening the panel without a
 * parameter returns to the last tab used.
 */
using System.Collections.Generic;
using Common;
using FenteDex;
using UnityEngine;
using Engine;
using BattleModule;

class CPropertyBackgroundPanel : GameUIPanelBase
{

    /// <summary>
    /// Found as children "Tab0" to "Tab5" of the right anchor in Awake; any that is missing stays
    /// null, which is why every use checks for null first.
    /// </summary>
    private ExUITab m_AttributeTab;
    private ExUITab m_PropertyTab;
    private ExUITab m_SkillTab;
    private ExUITab m_SoulTab;
    private ExUITab m_TalentTab;
    private ExUITab m_XinFaTab;
    private ExUITab m_MeridianTab;

    /// <summary>
    /// Each is the "dot" child of its tab and is hidden in Awake; only the skill and soul dots are
    /// switched on again, by PlushSkillDot and FlushSoulRedDot.
    /// </summary>
    private UISprite m_AttributeDot;
    private UISprite m_PropertyDot;
    private UISprite m_SkillDot;
    private UISprite m_SoulDot;
    private UISprite m_TalentDot;
    private UISprite m_XinFaDot;
    private UISprite m_MeridianDot;

    /// <summary>
    /// Holds the OnShow parameter only while OnShow runs, so OnTabSkillClicked can read the second
    /// entry; it is cleared before OnShow returns.
    /// </summary>
    private object	        m_ShowParam;
    /// <summary>
    /// Records whether the two event handlers are registered, so SetEventListen adds or removes
    /// them at most once however often the panel is shown or closed.
    /// </summary>
    private bool            mEveListen = false;

	/// <summary>
	/// Looks up the tabs, dots and buttons by child path and wires the handlers; the soul, XinFa
	/// and meridian tabs also get an open handler that is consulted before they can be selected.
	/// </summary>
	private void Awake()
	{
		GameObject m_RightAnchorTransform = ObjectCommon.GetChild(gameObject, "rAnchor");
		if(m_RightAnchorTransform != null)
		{
            m_AttributeTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab0");
            if (null != m_AttributeTab)
            {
                m_AttributeDot = ObjectCommon.GetChildUISprite(m_AttributeTab.gameObject, "dot");
                if (null != m_AttributeDot)
                {
                    m_AttributeDot.gameObject.SetActive(false);
                }

                m_AttributeTab.OnClickHandler = OnTabAttributeClicked;
            }

            m_PropertyTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab1");
            if (null != m_PropertyTab)
            {
                m_PropertyDot = ObjectCommon.GetChildUISprite(m_PropertyTab.gameObject, "dot");
                if (null != m_PropertyDot)
                {
                    m_PropertyDot.gameObject.SetActive(false);
                }

                m_PropertyTab.OnClickHandler = OnTabPropertyClicked;
            }

            m_SkillTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab2");
            if (null != m_SkillTab)
            {
                m_SkillDot = ObjectCommon.GetChildUISprite(m_SkillTab.gameObject, "dot");
                if (null != m_SkillDot)
                {
                    m_SkillDot.gameObject.SetActive(false);
                }

                m_SkillTab.OnClickHandler = OnTabSkillClicked;
            }

            m_SoulTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab3");
            if (null != m_SoulTab)
            {
                m_SoulDot = ObjectCommon.GetChildUISprite(m_SoulTab.gameObject, "dot");
                if (null != m_SoulDot)
                {
                    m_SoulDot.gameObject.SetActive(false);
                }

                m_SoulTab.OnClickHandler = OnTabSoulClicked;
                m_SoulTab.OnGetFuncOpenHandler = GeSoulTabOpenHandler;
            }

            if (null != m_TalentTab)
            {
                m_TalentTab.gameObject.SetActive(false);
                m_TalentDot = ObjectCommon.GetChildUISprite(m_TalentTab.gameObject, "dot");
                if (null != m_TalentDot)
                {
                    m_TalentDot.gameObject.SetActive(false);
                }
                
                m_TalentTab.OnClickHandler = OnTabTalentTab;
                m_TalentTab.OnGetFuncOpenHandler = GetTalentTabOpenHandler;
            }

            m_XinFaTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab4");
            if (null != m_XinFaTab)
            {
                m_XinFaDot = ObjectCommon.GetChildUISprite(m_XinFaTab.gameObject, "dot");
                if (null != m_XinFaDot)
                {
                    m_XinFaDot.gameObject.SetActive(false);
                }

               	m_XinFaTab.OnClickHandler = OnTabXinFaClicked;
                m_XinFaTab.OnGetFuncOpenHandler = OnXinFaFuncOpenHandler;
            }

            m_MeridianTab = ObjectCommon.GetChildExUITab(m_RightAnchorTransform, "Tab5");
            if (null != m_MeridianTab)
            {
                m_MeridianDot = ObjectCommon.GetChildUISprite(m_MeridianTab.gameObject, "dot");
                if (null != m_MeridianDot)
                {
                    m_MeridianDot.gameObject.SetActive(false);
                }

                m_MeridianTab.OnClickHandler = OnTabMeridianClicked;
                m_MeridianTab.OnGetFuncOpenHandler = OnMeridianFuncOpenHandler;
            }
		}

		// The close button sits under "trAnchor" and closes both the sub-windows and this panel.
		UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != closeBtn)
        {
			EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        GameObject rootPanel = ObjectCommon.GetChild(gameObject, "trAnchor");
        if (null != rootPanel)
        {
            // Reuses an existing CUserBalancePanel on the top-right anchor and adds one only when
            // the object lacks it, so showing the panel never stacks duplicate components.
            CUserBalancePanel userBlancePanel = rootPanel.GetComponent<CUserBalancePanel>();
            if (null == userBlancePanel)
            {
                userBlancePanel = rootPanel.AddComponent<CUserBalancePanel>();
            }
        }
	}

	/// <summary>
	/// Example: a parameter list whose first entry is "abc" fails the parse and leaves the previous
	/// operate type unchanged, as does a null or empty list, so the last tab used is shown again.
	/// </summary>
	public override void OnShow(object showParam = null) 
	{
		m_ShowParam = showParam;

		List<string> tempParam = showParam as List<string>;
		if(tempParam != null && tempParam.Count > 0)
		{
			int propertyOperateType = 0;
			if(int.TryParse(tempParam[0], out propertyOperateType))
			{
                Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = (PropertyOperateType)propertyOperateType;
			}
		}

        // An unpressed tab is selected by setting pressed; an already pressed tab has its click
        // handler called directly, so its sub-window is still opened even though the selection
        // does not change.
        switch (Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType)
        {
            case PropertyOperateType.POT_Attribute:
            if (null != m_AttributeTab)
            {
                if (!m_AttributeTab.pressed)
                {
                    m_AttributeTab.pressed = true;
                }
                else
                {
                    OnTabAttributeClicked(m_AttributeTab);
                }
            }
                break;

            case PropertyOperateType.POT_Property:
            if (null != m_PropertyTab)
            {
                if (!m_PropertyTab.pressed)
                {
                    m_PropertyTab.pressed = true;
                }
                else
                {
                    OnTabPropertyClicked(m_PropertyTab);
                }
            }
                break;

            case PropertyOperateType.POT_Skill:
            if (null != m_SkillTab)
            {
                if (!m_SkillTab.pressed)
                {
                    m_SkillTab.pressed = true;
                }
                else
                {
                    OnTabSkillClicked(m_SkillTab);
                }
            }
                break;

            case PropertyOperateType.POT_Soul:
            if (null != m_SoulTab)
            {
                if (!m_SoulTab.pressed)
                {
                    m_SoulTab.pressed = true;
                }
                else
                {
                    OnTabSoulClicked(m_SoulTab);
                }
            }
                break;

            case PropertyOperateType.POT_Talent:
            if (null != m_TalentTab)
            {
                if (!m_TalentTab.pressed)
                {
                    m_TalentTab.pressed = true;
                }
                else
                {
                    OnTabTalentTab(m_TalentTab);
                }
            }
                break;

            case PropertyOperateType.POT_XinFa:
            if (null != m_XinFaTab)
            {
                if (!m_XinFaTab.pressed)
                {
                    m_XinFaTab.pressed = true;
                }
                else
                {
                    OnTabXinFaClicked(m_XinFaTab);
                }
            }
                break;

            case PropertyOperateType.POT_Meridian:
            if (null != m_MeridianTab)
            {
                if (!m_MeridianTab.pressed)
                {
                    m_MeridianTab.pressed = true;
                }
                else
                {
                    OnTabMeridianClicked(m_MeridianTab);
                }
            }
                break;
        }

        // Dots are refreshed on each show because the events that update them are only listened to
        // while the panel is shown, so changes made while it was closed would otherwise be missed.
        PlushSkillDot();
        FlushSoulRedDot();

		// After this, a user click on the skill tab finds no parameter and opens the skill window
		// without a skill type.
		m_ShowParam = null;
        SetEventListen(true);
    }

    /// <summary>
    /// Sub-windows are closed first so none outlives the background; listening resumes on the next
    /// OnShow.
    /// </summary>
    public override void OnClose()
    {
        CloseAllWindow();
        SetEventListen(false);
    }

    /// <summary>
    /// Drops the cached widget references; the panel is not expected to be used again without a
    /// fresh Awake.
    /// </summary>
    public override void OnRemove()
    {
        m_AttributeTab = null;
        m_SoulTab = null;
        m_PropertyTab = null;
        m_SkillTab = null;
        m_TalentTab = null;
        m_XinFaTab = null;
        m_MeridianTab = null;

        m_AttributeDot = null;
        m_PropertyDot = null;
        m_SkillDot = null;
        m_SoulDot = null;
        m_TalentDot = null;
        m_XinFaDot = null;
        m_MeridianDot = null;
    }

    public override void GetRollbackdata(ref object data)
    {

    }

    /// <summary>
    /// The early return makes repeated calls with the same value harmless, for example OnShow
    /// running twice before OnClose.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESkillUp, OnSkillUp);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESoulRedDot, OnSoulRedDot);
            mEveListen = true;
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESkillUp, OnSkillUp);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GESoulRedDot, OnSoulRedDot);
            mEveListen = false;
        }
    }

    private void PlushSkillDot()
    {
        // The dot simply mirrors SkillManager's flag; it is updated again on each GESkillUp event.
        bool isShowRedDot = Singleton<SkillManager>.GetInstance().m_CanLearnSkill;
        if (null != m_SkillDot)
        {
            m_SkillDot.gameObject.SetActive(isShowRedDot);
        }
    }

    /// <summary>
    /// The dot stays hidden unless every step succeeds: a function-open record exists, the user
    /// entity exists, its level is at least the record's m_open_level, and XiuxianManager's flag is
    /// set. Any missing piece hides it, so a dot never shows for a locked feature.
    /// </summary>
    private void FlushSoulRedDot()
    {
        if (null == m_SoulDot)
        {
            return;
        }
        bool bSoulRedDot = false;
        // The same id is passed to ShowMesage when the soul tab's open check fails in
        // GeSoulTabOpenHandler.
        FuncOpenCtl funOpenCtl = Singleton<UIController>.GetInstance().GetFuncOpenCtl(35);
        if(funOpenCtl != null)
        {
            UserEntity entity = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null != entity)
            {
                if(entity.GetLevelValue() >= funOpenCtl.m_open_level)
                {
                    bSoulRedDot = Singleton<XiuxianManager>.GetInstance().SoulTabRedDotFlag;
                }
            }
        }

        m_SoulDot.gameObject.SetActive(bSoulRedDot);
    }

	/// <summary>
	/// Every tab handler follows the same order: close all sub-windows, store the operate type so a
	/// later OnShow returns here, then open its own window.
	/// </summary>
	void OnTabAttributeClicked(ExUIWidget sender)
	{
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Attribute;
        GameUIManager.instance.ShowWindow("property_attribute_panel", true);
	}

	void OnTabPropertyClicked(ExUIWidget sender)
	{
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Property;
        GameUIManager.instance.ShowWindow("property_property_panel", true);
    }

    bool GetFashionTabOpenHandler()
    {
        return false;
    }

	void OnTabSkillClicked(ExUIWidget sender)
	{
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Skill;
        // The second entry is only used while m_ShowParam is set, that is, when this handler runs
        // inside OnShow.
        List<string> tempParam = m_ShowParam as List<string>;
		if(tempParam != null && tempParam.Count > 1)
		{
			int skillType = 0;
			// The value is parsed and converted back to a string, so for example "07" is forwarded
			// as "7"; if the entry is not numeric, no skill window is opened at all, although the
			// others have already been closed.
			if(int.TryParse(tempParam[1], out skillType))
			{
				List<string> paramTempList = new List<string>();
				paramTempList.Add(skillType.ToString());
				GameUIManager.instance.ShowWindow("property_skill_panel", true, paramTempList);
			}
		}
		else
		{
			GameUIManager.instance.ShowWindow("property_skill_panel", true);
		}
    }

    /// <summary>
    /// Opens the xiuxian window; this tab is only reached after GeSoulTabOpenHandler has allowed
    /// it.
    /// </summary>
    void OnTabSoulClicked(ExUIWidget sender)
    {
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Soul;
        GameUIManager.instance.ShowWindow("xiuxian_panel", true);
    }

    void OnTabTalentTab(ExUIWidget sender)
    {
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
    }

    void OnTabXinFaClicked(ExUIWidget sender)
    {
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_XinFa;
        GameUIManager.instance.ShowWindow("property_xinfa_panel", true);
    }

    void OnTabMeridianClicked(ExUIWidget sender)
    {
        CloseAllWindow();
        Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Meridian;
        GameUIManager.instance.ShowWindow("property_jingmai_panel", true);
    }

    /// <summary>
    /// Returns whether UIController reports the window as open; when it is not, it shows the
    /// message with the matching id and returns false, which blocks the tab.
    /// </summary>
    bool GeSoulTabOpenHandler()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Window.Xiuxian);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(35);
        }

        return bOpen;
    }

    /// <summary>
    /// Same gate as the soul tab, for the XinFa window with its own message id.
    /// </summary>
    bool OnXinFaFuncOpenHandler()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Window.XinFa);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(146);
        }

        return bOpen;
    }

    /// <summary>
    /// Same gate again, for the meridian window; its tab opens "property_jingmai_panel".
    /// </summary>
    bool OnMeridianFuncOpenHandler()
    {
        bool bOpen = Singleton<UIController>.GetInstance().IsWindowOpened(Window.Meridian);
        if (!bOpen)
        {
            Singleton<UIController>.GetInstance().ShowMesage(147);
        }

        return bOpen;
    }

    bool GetTalentTabOpenHandler()
    {
        Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");

        return false;
    }

    /// <summary>
    /// Sub-windows are closed before the background so that none is left on screen behind it.
    /// </summary>
    private void OnClickCloseBtn()
    {
        CloseAllWindow();
        GameUIManager.instance.CloseWindowToRollback("property_background_panel");
    }

    /// <summary>
    /// Closes all six sub-windows whether or not they are open; this guarantees that at most one
    /// tab window is visible after any tab click.
    /// </summary>
    private void CloseAllWindow()
    {
        GameUIManager.instance.CloseWindowToRollback("property_attribute_panel");
        GameUIManager.instance.CloseWindowToRollback("property_property_panel");
        GameUIManager.instance.CloseWindowToRollback("property_skill_panel");
        GameUIManager.instance.CloseWindowToRollback("xiuxian_panel");
        GameUIManager.instance.CloseWindowToRollback("property_xinfa_panel");
        GameUIManager.instance.CloseWindowToRollback("property_jingmai_panel");
    }

    /// <summary>
    /// Handlers for the events registered in SetEventListen; each only re-evaluates its own dot.
    /// </summary>
    void OnSkillUp(ClientEvent eve)
    {
        PlushSkillDot();
    }

    void OnSoulRedDot(ClientEvent eve)
    {
        FlushSoulRedDot();
    }
}
