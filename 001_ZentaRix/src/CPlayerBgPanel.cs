/*
 * Runs the player-view window as a set of tabs, and each tab opens one child window by name. Awake
 * wires each tab found under rAnchor to its click handler. Each handler closes all seven child
 * windows, records the chosen PlayerPropertyOperateType and opens that tab's window.
 * GetRollbackdata stores the current type as an int, and OnShow turns the incoming parameter back
 * into a type and presses the matching tab. The close button shuts the child windows first and
 * then this window.
 */
using UnityEngine;

/// <summary>
/// 查看玩家面板
/// </summary>
class CPlayerBgPanel : GameUIPanelBase
{
    /// <summary>
    /// A tab that is not found under rAnchor stays null, so every later use of these fields checks
    /// for null first.
    /// </summary>
    private ExUITab m_AttTab;
    private ExUITab m_PetTab;
    private ExUITab m_JewelTab;
    private ExUITab m_MountTab;
    private ExUITab m_GemTab;
    private ExUITab m_XinFaTab;
	private ExUITab m_MagicPetTab;	//手游：魔法精灵
    private bool mEveListen = false;
    /// <summary>
    /// The current tab. The tab handlers set it, GetRollbackdata saves it and OnShow restores it,
    /// so reopening the window returns to the same tab. It starts as POT_Att.
    /// </summary>
    private PlayerPropertyOperateType m_PropertyOperateType = PlayerPropertyOperateType.POT_Att;

    private void Awake()
    {

        // If rAnchor is missing, no tab gets a handler and all seven tab fields stay null.
        var rightAnchorObj = ObjectCommon.GetChild(gameObject, "rAnchor", false);
        if (null != rightAnchorObj)
        {
            m_AttTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab0");//属性面板
            if (null != m_AttTab)
                m_AttTab.OnClickHandler = OnTabAttClicked;

            m_PetTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab1");//宠物面板
            if (null != m_PetTab)
                m_PetTab.OnClickHandler = OnTabPetClicked;

            m_JewelTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab2");//宝石面板
            if (null != m_JewelTab)
                m_JewelTab.OnClickHandler = OnTabJewelClicked;

            m_MountTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab4");//飞行坐骑面板
            if (null != m_MountTab)
                m_MountTab.OnClickHandler = OnTabMountClicked;

            m_GemTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab5");//雕琢
            if (null != m_GemTab)
                m_GemTab.OnClickHandler = OnTabGemClicked;

            m_XinFaTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab6");//心法
            if (null != m_XinFaTab)
                m_XinFaTab.OnClickHandler = OnTabXinFaClicked;

			//手游新增魔法精灵
			m_MagicPetTab = ObjectCommon.GetChildExUITab(rightAnchorObj, "Tab7");//魔法精灵
			if (null != m_MagicPetTab)
				m_MagicPetTab.OnClickHandler = OnTabMagicPetClicked;
        }

        // The close button sits under trAnchor rather than rAnchor, so it is found even when the
        // tab anchor is missing.
        UIButton closeBtn = ObjectCommon.GetChildUIButton(gameObject, "trAnchor/Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }
    }

    public override void OnShow(object showParam = null)
    {
        // A non-null showParam must be a boxed int, like the value GetRollbackdata writes;
        // unboxing any other type throws. A null showParam falls back to the attribute tab.
        if (showParam == null)
            m_PropertyOperateType = PlayerPropertyOperateType.POT_Att;
        else
            m_PropertyOperateType = (PlayerPropertyOperateType)((int)showParam);

        // Only the tab that matches the type is pressed, and a null tab is skipped. For example, a
        // stored 2 presses whichever tab the enum value 2 names.
        switch (m_PropertyOperateType)
        {
            case PlayerPropertyOperateType.POT_Att://属性面板
                if (m_AttTab != null)
                    m_AttTab.pressed = true;
                break;

            case PlayerPropertyOperateType.POT_Pet://宠物面板
                if (m_PetTab != null)
                    m_PetTab.pressed = true;
                break;

            case PlayerPropertyOperateType.POT_Jewel://宝石面板
                if (m_JewelTab != null)
                    m_JewelTab.pressed = true;
                break;

            case PlayerPropertyOperateType.POT_Mount://坐骑面板
                if (m_MountTab != null)
                    m_MountTab.pressed = true;
                break;

            case PlayerPropertyOperateType.POT_Gem://雕琢
                if (m_GemTab != null)
                    m_GemTab.pressed = true;
                break;

            case PlayerPropertyOperateType.POT_XinFa:
                if (m_XinFaTab != null)
                    m_XinFaTab.pressed = true;
                break;

			case PlayerPropertyOperateType.POT_MagicPet:
				if (m_MagicPetTab != null)
					m_MagicPetTab.pressed = true;
				break;
            // A value that matches no case presses no tab.
            default:
                break;
        }

        SetEventListen(true);
    }

    public override void OnClose()
    {
        // The child windows are closed before listening stops, so none stays open after the
        // background window goes away.
        CloseAllWindow();

        SetEventListen(false);
    }

    public override void OnRemove()
    {
        m_AttTab = null;
        m_PetTab = null;
        m_JewelTab = null;
        m_MountTab = null;
        m_GemTab = null;
        m_XinFaTab = null;
		m_MagicPetTab = null;
    }

    /// <summary>
    /// The type is saved as an int so the value can be handed back to OnShow later.
    /// </summary>
    public override void GetRollbackdata(ref object data)
    {
        data = (int)m_PropertyOperateType;
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            mEveListen = true;
        }
        else
        {
            mEveListen = false;
        }
    }

    void OnTabAttClicked(ExUIWidget sender)//属性面板
    {
        // Every tab handler first closes all the child windows and then opens one, so switching
        // tabs leaves only the chosen child open. The type is recorded before the window opens.
        CloseAllWindow();

        m_PropertyOperateType = PlayerPropertyOperateType.POT_Att;
        GameUIManager.instance.ShowWindow("player_attribute_panel", true);
    }

    void OnTabPetClicked(ExUIWidget sender)//宠物面板
    {
        CloseAllWindow();
        m_PropertyOperateType = PlayerPropertyOperateType.POT_Pet;

        GameUIManager.instance.ShowWindow("player_pet_panel", true);
    }

    void OnTabJewelClicked(ExUIWidget sender)//宝石面板
    {
        CloseAllWindow();
        m_PropertyOperateType = PlayerPropertyOperateType.POT_Jewel;

        GameUIManager.instance.ShowWindow("player_jewel_panel", true);
    }

    void OnTabMountClicked(ExUIWidget sender)//坐骑面板
    {
        CloseAllWindow();
        m_PropertyOperateType = PlayerPropertyOperateType.POT_Mount;

        GameUIManager.instance.ShowWindow("player_feijian_panel", true);
    }

    void OnTabGemClicked(ExUIWidget sender)//雕琢
    {
        CloseAllWindow();
        m_PropertyOperateType = PlayerPropertyOperateType.POT_Gem;
        GameUIManager.instance.ShowWindow("player_diaozhuo_panel", true);
    }

    void OnTabXinFaClicked(ExUIWidget sender)//心法
    {
        CloseAllWindow();
        m_PropertyOperateType = PlayerPropertyOperateType.POT_XinFa;
        GameUIManager.instance.ShowWindow("player_xinfa_panel", true);
    }

	void OnTabMagicPetClicked(ExUIWidget sender)	//魔法精灵
	{
		CloseAllWindow();
		m_PropertyOperateType = PlayerPropertyOperateType.POT_MagicPet;
		GameUIManager.instance.ShowWindow("magicpet_player_panel", true);

	}

    /// <summary>
    /// The children are closed before the background window itself.
    /// </summary>
    void OnClickCloseBtn()
    {
        CloseAllWindow();
        GameUIManager.instance.CloseWindowToRollback("player_background_panel");
    }

    /// <summary>
    /// Closes the seven child windows by name. These names must match the ones the tab handlers
    /// open, or a child would stay visible when the user switches tabs.
    /// </summary>
    private void CloseAllWindow()
    {
        GameUIManager.instance.CloseWindowToRollback("player_attribute_panel");
        GameUIManager.instance.CloseWindowToRollback("player_pet_panel");
        GameUIManager.instance.CloseWindowToRollback("player_jewel_panel");
        GameUIManager.instance.CloseWindowToRollback("player_feijian_panel");
        GameUIManager.instance.CloseWindowToRollback("player_diaozhuo_panel");
        GameUIManager.instance.CloseWindowToRollback("player_xinfa_panel");
		GameUIManager.instance.CloseWindowToRollback("magicpet_player_panel");
    }



}
