/*
 * Hosts the guild screen's six tabs (Tab0–Tab5 under rAnchor) and the dot on each tab. Each tab
 * handler calls CloseAllWindow, stores its tab in GuildManager.m_GuildOperateType and opens that
 * tab's child window. OnShow can take a List<string> holding the operate type, an activity sheet
 * name and a battle-list flag. It then opens the tab that matches the stored operate type,
 * refreshes the dots and subscribes to client events. OnClose closes the child windows and
 * unsubscribes. Quit, kick and destroy events close the whole panel; boss, applicant and store
 * events only refresh dots.
 */
using System.Collections.Generic;
using UnityEngine;
using ZentaRix;
using Common;
using FenteDex;
using T3MsgHandle;

internal class CGuildBackgroundlPanel : GameUIPanelBase
{
	/// <summary>
	/// Each tab field is null when its child is missing. OnShow's switch dereferences these fields
	/// without a check, so the prefab must contain the tab that matches the stored operate type.
	/// </summary>
	private ExUITab m_DetialTab;

	private ExUITab m_MemberTab;

	private ExUITab m_ActivityTab;

	private ExUITab m_BuildingTab;

	private ExUITab m_ExamineTab;

	private ExUITab m_StoreTab;

	/// <summary>
	/// Each dot sprite is hidden in Awake and later shown by the dot refresh methods.
	/// </summary>
	private UISprite m_DetialDot;

	private UISprite m_MemberDot;

	private UISprite m_ActivityDot;

	private UISprite m_BuildingDot;

	private UISprite m_ExamineDot;

	private UISprite m_StoreDot;

	/// <summary>
	/// Second entry of OnShow's parameter list. When it is non-empty, the activity tab copies it
	/// into m_SelectActivityGuildSheetName. It is never reset, so it carries over to later shows.
	/// </summary>
	private string m_TabParam;

	/// <summary>
	/// True while the event handlers are registered; it lets SetEventListen skip repeated calls
	/// with the same value.
	/// </summary>
	private bool mEveListen;

	private void Awake()
	{
		UIButton uIButton = null;
		GameObject child = ObjectCommon.GetChild(base.gameObject, "rAnchor", false);
		if (child != null)
		{
			this.m_DetialTab = ObjectCommon.GetChildExUITab(child, "Tab0");
			if (this.m_DetialTab != null)
			{
				this.m_DetialDot = ObjectCommon.GetChildUISprite(this.m_DetialTab.gameObject, "dot");
				if (this.m_DetialDot != null)
				{
					this.m_DetialDot.gameObject.SetActive(false);
				}
				// Only the detail tab is explicitly set to unpressed here; the other tabs keep
				// their prefab state.
				this.m_DetialTab.pressed = false;
				this.m_DetialTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabDetialClicked);
			}
			this.m_MemberTab = ObjectCommon.GetChildExUITab(child, "Tab1");
			if (this.m_MemberTab != null)
			{
				this.m_MemberDot = ObjectCommon.GetChildUISprite(this.m_MemberTab.gameObject, "dot");
				if (this.m_MemberDot != null)
				{
					this.m_MemberDot.gameObject.SetActive(false);
				}
				this.m_MemberTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabMemberClicked);
			}
			this.m_ActivityTab = ObjectCommon.GetChildExUITab(child, "Tab2");
			if (this.m_ActivityTab != null)
			{
				this.m_ActivityDot = ObjectCommon.GetChildUISprite(this.m_ActivityTab.gameObject, "dot");
				if (this.m_ActivityDot != null)
				{
					this.m_ActivityDot.gameObject.SetActive(false);
				}
				this.m_ActivityTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabActivityClicked);
			}
			this.m_BuildingTab = ObjectCommon.GetChildExUITab(child, "Tab3");
			if (this.m_BuildingTab != null)
			{
				this.m_BuildingDot = ObjectCommon.GetChildUISprite(this.m_BuildingTab.gameObject, "dot");
				if (this.m_BuildingDot != null)
				{
					this.m_BuildingDot.gameObject.SetActive(false);
				}
				this.m_BuildingTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabBuildingClicked);
			}
			this.m_ExamineTab = ObjectCommon.GetChildExUITab(child, "Tab4");
			if (this.m_ExamineTab != null)
			{
				this.m_ExamineDot = ObjectCommon.GetChildUISprite(this.m_ExamineTab.gameObject, "dot");
				if (this.m_ExamineDot != null)
				{
					this.m_ExamineDot.gameObject.SetActive(false);
				}
				// Before opening, the examine tab asks GetExamineTabOpenHandler whether the player
				// may open it.
				this.m_ExamineTab.OnGetFuncOpenHandler = new ExUITab.GetFuncOpenState(this.GetExamineTabOpenHandler);
				this.m_ExamineTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabExamineClicked);
			}
			this.m_StoreTab = ObjectCommon.GetChildExUITab(child, "Tab5");
			if (this.m_StoreTab != null)
			{
				this.m_StoreDot = ObjectCommon.GetChildUISprite(this.m_StoreTab.gameObject, "dot");
				if (this.m_StoreDot != null)
				{
					this.m_StoreDot.gameObject.SetActive(false);
				}
				this.m_StoreTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabGuildStoreClicked);
			}
		}
		GameObject child2 = ObjectCommon.GetChild(base.gameObject, "trAnchor", false);
		// The check adds CUserBalancePanel to trAnchor only if the prefab does not already carry
		// one.
		if (child2 != null && child2.GetComponent<CUserBalancePanel>() == null)
		{
			child2.AddComponent<CUserBalancePanel>();
		}
		uIButton = ObjectCommon.GetChildUIButton(base.gameObject, "trAnchor/Btn0");
		if (uIButton != null)
		{
			EventDelegate.Set(uIButton.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
		}
	}

	public override void OnShow(object showParam = null)
	{
		// An expected parameter is ["3", "sheetName", "1"]: an operate type as an integer, the
		// activity sheet name, and a battle-list flag. Each entry is read only when the list is
		// long enough to contain it.
		List<string> list = showParam as List<string>;
		if (list != null)
		{
			if (list.Count > 0)
			{
				int guildOperateType = (int)FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType;
				// int.TryParse writes 0 to its out argument when parsing fails. A non-numeric
				// first entry therefore sets the operate type to 0 rather than keeping the
				// preloaded current value.
				int.TryParse(list[0], out guildOperateType);
				FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = (GuildOperateType)guildOperateType;
			}
			if (list.Count > 1)
			{
				this.m_TabParam = list[1];
			}
			if (list.Count > 2)
			{
				int value = 0;
				// Only the value "1" turns mIsGoBattleList on; any other value, or unparsable
				// text, turns it off.
				int.TryParse(list[2], out value);
				FenteDex.Singleton<CrossGroupManager>.GetInstance().mIsGoBattleList = (value == 1);
			}
		}
		// An operate type with no case here, such as GOT_Setting, opens no tab. The dots and
		// listeners are still set up below.
		switch (FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType)
		{
		case GuildOperateType.GOT_Detial:
			this.m_DetialTab.pressed = true;
			this.OnTabDetialClicked(this.m_DetialTab);
			break;
		case GuildOperateType.GOT_Member:
			this.m_MemberTab.pressed = true;
			this.OnTabMemberClicked(this.m_MemberTab);
			break;
		case GuildOperateType.GOT_Active:
			this.m_ActivityTab.pressed = true;
			this.OnTabActivityClicked(this.m_ActivityTab);
			break;
		case GuildOperateType.GOT_Building:
			this.m_BuildingTab.pressed = true;
			this.OnTabBuildingClicked(this.m_BuildingTab);
			break;
		case GuildOperateType.GOT_Examine:
			this.m_ExamineTab.pressed = true;
			this.OnTabExamineClicked(this.m_ExamineTab);
			break;
		case GuildOperateType.GOT_Store:
			this.m_StoreTab.pressed = true;
			this.OnTabGuildStoreClicked(this.m_StoreTab);
			break;
		}
		// All three dots are recomputed on every show. GuildStoreNewItemEvent ignores its event
		// argument, so null is passed.
		this.PlushActivityDot();
		this.PlushExamineDot();
		this.GuildStoreNewItemEvent(null);
		// Subscribing last means events that fire during the tab setup above are not handled by
		// this panel.
		this.SetEventListen(true);
	}

	public override void OnClose()
	{
		this.CloseAllWindow();
		this.SetEventListen(false);
	}

	public override void OnRemove()
	{
		this.m_DetialTab = null;
		this.m_MemberTab = null;
		this.m_ActivityTab = null;
		this.m_BuildingTab = null;
		this.m_ExamineTab = null;
		this.m_StoreTab = null;
		this.m_DetialDot = null;
		this.m_MemberDot = null;
		this.m_ActivityDot = null;
		this.m_BuildingDot = null;
		this.m_ExamineDot = null;
		this.m_StoreDot = null;
	}

	/// <summary>
	/// Stores no rollback data for this panel.
	/// </summary>
	public override void GetRollbackdata(ref object data)
	{
	}

	private void SetEventListen(bool bListen)
	{
		// The early return means handlers are added at most once between OnShow and OnClose, and
		// removing them is skipped when they are not registered.
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			// Quit, kick-out-success and guild-destroy events all share GuildQuitResponse. Boss
			// open and boss end both refresh the activity dot.
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildQuitResponse, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEKickOutSuccess, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBeKickoutGuild, new ClientEventManager.VoidDelegate(this.BeKickoutGuild));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildDestroy, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildBossOpen, new ClientEventManager.VoidDelegate(this.GuildBossOpenEvent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildBossEnd, new ClientEventManager.VoidDelegate(this.GuildBossOpenEvent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildApplyConfirm, new ClientEventManager.VoidDelegate(this.GuildApplyConfirm));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEGuildApplicants, new ClientEventManager.VoidDelegate(this.ObtainApplyEnent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshGuildStoreRedDot, new ClientEventManager.VoidDelegate(this.GuildStoreNewItemEvent));
			this.mEveListen = true;
		}
		else
		{
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildQuitResponse, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEKickOutSuccess, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBeKickoutGuild, new ClientEventManager.VoidDelegate(this.BeKickoutGuild));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildDestroy, new ClientEventManager.VoidDelegate(this.GuildQuitResponse));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildBossOpen, new ClientEventManager.VoidDelegate(this.GuildBossOpenEvent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildBossEnd, new ClientEventManager.VoidDelegate(this.GuildBossOpenEvent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildApplyConfirm, new ClientEventManager.VoidDelegate(this.GuildApplyConfirm));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEGuildApplicants, new ClientEventManager.VoidDelegate(this.ObtainApplyEnent));
			FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshGuildStoreRedDot, new ClientEventManager.VoidDelegate(this.GuildStoreNewItemEvent));
			this.mEveListen = false;
		}
	}

	private void OnTabDetialClicked(ExUIWidget sender)
	{
		// Every tab handler closes all child windows first, so only the new tab's window stays
		// open.
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Detial;
		GameUIManager.instance.ShowWindow("guild_detail_panel", true, null, null);
	}

	private void OnTabMemberClicked(ExUIWidget sender)
	{
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Member;
		GameUIManager.instance.ShowWindow("guild_members_panel", true, null, null);
	}

	private void OnTabActivityClicked(ExUIWidget sender)
	{
		// The activity tab sends the cross-group battle and round requests and the guild boss
		// status request before it opens its window.
		FenteDex.Singleton<CrossGroupManager>.GetInstance().SendSpanBattleRequest();
		FenteDex.Singleton<CrossGroupManager>.GetInstance().SendRoundInfoRequest();
		MsgGuild.SendGuildBossStatusResponse();
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Active;
		// An empty m_TabParam leaves the previously selected activity sheet name in place.
		if (!string.IsNullOrEmpty(this.m_TabParam))
		{
			FenteDex.Singleton<GuildManager>.GetInstance().m_SelectActivityGuildSheetName = this.m_TabParam;
		}
		GameUIManager.instance.ShowWindow("guild_activity_panel", true, null, null);
		// The red-bag counter is zeroed after the window is opened. PlushActivityDot and the
		// red-bag rows of the activity list read this counter.
		FenteDex.Singleton<GuildManager>.GetInstance().mGuildRedBagRedIcon = 0;
	}

	private void OnTabBuildingClicked(ExUIWidget sender)
	{
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Building;
		GameUIManager.instance.ShowWindow("guild_building_panel", true, null, null);
	}

	private void OnTabExamineClicked(ExUIWidget sender)
	{
		// Asks the server for the applicant list before opening the review window.
		MsgGuild.SendGuildApplicantsRequest();
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Examine;
		GameUIManager.instance.ShowWindow("guild_member_apply_panel", true, null, null);
	}

	/// <summary>
	/// Returns whether the examine tab may open. It returns false when the player has no own member
	/// record, and also when the post falls in the range refused below, in which case a message is
	/// shown.
	/// </summary>
	private bool GetExamineTabOpenHandler()
	{
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember == null)
		{
			return false;
		}
		// Posts from eGMP_Normal through eGMP_flower (all but leader and vice leader), by the enum's
		// order, cannot review applicants. Reordering PBEGuildMemberPost changes who is refused.
		if (FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post >= ZentaRix.PBEGuildMemberPost.eGMP_Normal && FenteDex.Singleton<GuildManager>.GetInstance().m_MyGuildMember.post <= ZentaRix.PBEGuildMemberPost.eGMP_flower)
		{
			FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("donthaveextentofpower");
			return false;
		}
		return true;
	}

	private void OnTabSettingClicked(ExUIWidget sender)
	{
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Setting;
	}

	private void OnTabGuildStoreClicked(ExUIWidget sender)
	{
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().m_GuildOperateType = GuildOperateType.GOT_Store;
		GameUIManager.instance.ShowWindow("guild_warehouse_panel", true, null, null);
	}

	/// <summary>
	/// The close button also clears the guild-store red icon before rolling the panel back.
	/// </summary>
	private void OnClickCloseBtn()
	{
		this.CloseAllWindow();
		FenteDex.Singleton<GuildManager>.GetInstance().ClearGuilStoreRedIcon();
		GameUIManager.instance.CloseWindowToRollback("guild_background_panel");
	}

	/// <summary>
	/// Closes every guild child window, including level-up, skill, control, president-change and
	/// pay windows that no tab opens directly.
	/// </summary>
	private void CloseAllWindow()
	{
		GameUIManager.instance.CloseWindowToRollback("guild_members_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_detail_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_building_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_activity_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_levelup_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_building_levelup_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_skill_research_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_member_apply_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_members_control_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_president_change_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_pay_panel");
		GameUIManager.instance.CloseWindowToRollback("guild_warehouse_panel");
	}

	/// <summary>
	/// Public handler shared by three events; it closes the child windows and then the panel
	/// itself.
	/// </summary>
	public void GuildQuitResponse(ClientEvent eve)
	{
		this.CloseAllWindow();
		GameUIManager.instance.CloseWindowToRollback("guild_background_panel");
	}

	/// <summary>
	/// Same effect as GuildQuitResponse, registered for the kicked-out event.
	/// </summary>
	private void BeKickoutGuild(ClientEvent eve)
	{
		this.CloseAllWindow();
		GameUIManager.instance.CloseWindowToRollback("guild_background_panel");
	}

	private void GuildBossOpenEvent(ClientEvent eve)
	{
		this.PlushActivityDot();
	}

	/// <summary>
	/// Reads GuildManager's new-store-item state; the event argument is unused.
	/// </summary>
	private void GuildStoreNewItemEvent(ClientEvent eve)
	{
		bool active = FenteDex.Singleton<GuildManager>.GetInstance().IsHaveNewGuilStoreItem();
		if (this.m_StoreDot != null)
		{
			this.m_StoreDot.gameObject.SetActive(active);
		}
	}

	/// <summary>
	/// The activity dot is lit when any guild boss is open or when the red-bag counter is positive.
	/// For example, no open boss with a counter of 2 still shows the dot.
	/// </summary>
	private void PlushActivityDot()
	{
		bool active = FenteDex.Singleton<GuildManager>.GetInstance().IsHaveOpenBoss();
		bool active2 = (FenteDex.Singleton<GuildManager>.GetInstance().mGuildRedBagRedIcon > 0) ? true : false;
		if (this.m_ActivityDot != null)
		{
			this.m_ActivityDot.gameObject.SetActive(active || active2);
		}
	}

	private void GuildApplyConfirm(ClientEvent eve)
	{
		this.PlushExamineDot();
	}

	private void ObtainApplyEnent(ClientEvent eve)
	{
		this.PlushExamineDot();
	}

	/// <summary>
	/// The examine dot follows whether GuildManager reports any pending applicant; both applicant
	/// events refresh it through this method.
	/// </summary>
	private void PlushExamineDot()
	{
		bool active = FenteDex.Singleton<GuildManager>.GetInstance().IsHaveGuildApplicant();
		if (this.m_ExamineDot != null)
		{
			this.m_ExamineDot.gameObject.SetActive(active);
		}
	}
}
