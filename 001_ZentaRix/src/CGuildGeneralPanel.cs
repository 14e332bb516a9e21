/*
 * Hosts three guild tabs (join, create and search), each opening its own child window and closing
 * the other two when chosen. Awake wires the tab, balance and close-button handlers. OnShow reads
 * the guild manager's m_GuildType to pick which tab to open, then subscribes to guild success
 * events. Each tab handler writes its type back to m_GuildType, so the next OnShow reopens the
 * last chosen tab. A create, quick-join or join success event tears this panel down and opens the
 * guild background panel instead.
 */
using FenteDex;

internal class CGuildGeneralPanel : GameUIPanelBase
{
	private ExUITab m_JionlTab;
	private ExUITab m_CreateTab;
	private ExUITab m_SearchTab;
	/// <summary>
	/// Records whether the three guild success events are registered, so SetEventListen adds or
	/// removes them at most once per change of state.
	/// </summary>
	private bool mEveListen = false;
	
	// void Awake()
	private void Awake()
	{
		UnityEngine.GameObject childObj = ObjectCommon.GetChild(this.gameObject, "rAnchor", false);
		if (childObj != null)
		{
			this.m_JionlTab = ObjectCommon.GetChildExUITab(childObj, "Tab0");
			if (this.m_JionlTab != null)
			{
				// Only the join tab is explicitly unpressed here; OnShow later sets the pressed
				// state of whichever tab m_GuildType selects.
				this.m_JionlTab.pressed = false;
				this.m_JionlTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabJionClicked);
			}
			
			this.m_CreateTab = ObjectCommon.GetChildExUITab(childObj, "Tab1");
			if (this.m_CreateTab != null)
			{
				this.m_CreateTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabCreateClicked);
			}
			
			this.m_SearchTab = ObjectCommon.GetChildExUITab(childObj, "Tab2");
			if (this.m_SearchTab != null)
			{
				this.m_SearchTab.OnClickHandler = new ExUITab.VoidDelegate(this.OnTabSearchClicked);
			}
		}
		UnityEngine.GameObject balanceObj = ObjectCommon.GetChild(this.gameObject, "trAnchor", false);
		if (balanceObj != null)
		{
			// Ensures the top-right anchor carries a balance panel component, adding one when it
			// has none; the reference itself is not kept.
			CUserBalancePanel component = balanceObj.GetComponent<CUserBalancePanel>();
			if (component == null)
			{
				component = balanceObj.AddComponent<CUserBalancePanel>();
			}
		}
		UIButton closeBtn = ObjectCommon.GetChildUIButton(this.gameObject, "trAnchor/Btn0");
		if (closeBtn != null)
		{
			EventDelegate.Set(closeBtn.onClick, new EventDelegate.Callback(this.OnClickCloseBtn));
		}
	}
	
	public override void OnShow(object showParam = null)
	{
		Singleton<GuildManager>.GetInstance().m_IsOpenGuildPanel = true;
		GuildType eType = Singleton<GuildManager>.GetInstance().m_GuildType;
		// Picks the tab from the stored guild type. If that tab is already pressed, its handler is
		// called directly so its child window still opens and the others close; otherwise only its
		// pressed state is set. A type other than these three, or a missing tab object, leaves
		// every tab untouched.
		if (eType != GuildType.GT_Jion)
		{
			if (eType != GuildType.GT_Create)
			{
				if (eType == GuildType.GT_Search && this.m_SearchTab != null)
				{
					if (this.m_SearchTab.pressed)
					{
						this.OnTabSearchClicked(this.m_SearchTab);
					}
					else
					{
						this.m_SearchTab.pressed = true;
					}
				}
			}
			else if (this.m_CreateTab != null)
			{
				if (this.m_CreateTab.pressed)
				{
					this.OnTabCreateClicked(this.m_CreateTab);
				}
				else
				{
					this.m_CreateTab.pressed = true;
				}
			}
		}
		else if (this.m_JionlTab != null)
		{
			if (this.m_JionlTab.pressed)
			{
				this.OnTabJionClicked(this.m_JionlTab);
			}
			else
			{
				this.m_JionlTab.pressed = true;
			}
		}
		// Subscription is paired with the unsubscribe in OnClose, so DisposeEvent is registered
		// only between a show and a close.
		this.SetEventListen(true);
	}
	
	public override void OnClose()
	{
		this.CloseAllWindow(GuildType.GT_NUll);
		this.SetEventListen(false);
	}
	
	public override void OnRemove()
	{
		this.m_JionlTab = null;
		this.m_CreateTab = null;
		this.m_SearchTab = null;
	}
	
	public override void GetRollbackdata(ref object data)
	{
	}
	
	private void SetEventListen(bool bListen)
	{
		// Returns early when the state already matches, so repeated OnShow calls don't register
		// DisposeEvent twice and a close without a prior show removes nothing.
		if (bListen == this.mEveListen)
		{
			return;
		}
		if (bListen)
		{
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildCreateSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildQuickJoinSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			Singleton<ClientEventManager>.GetInstance().AddProcessFunction(Common.GameEventID.GEGuildJionSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			this.mEveListen = true;
		}
		else
		{
			// Removal uses new delegates built from the same method and target, which compare
			// equal to the ones added above.
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildCreateSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildQuickJoinSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(Common.GameEventID.GEGuildJionSuccess, new ClientEventManager.VoidDelegate(this.DisposeEvent));
			this.mEveListen = false;
		}
	}
	
	private void OnTabJionClicked(ExUIWidget sender)
	{
		// Each tab handler closes the other two child windows, stores its type so OnShow can
		// restore it, then shows its own window.
		this.CloseAllWindow(GuildType.GT_Jion);
		Singleton<GuildManager>.GetInstance().m_GuildType = GuildType.GT_Jion;
		GameUIManager.instance.ShowWindow("guild_join_panel", true, null, null);
	}
	
	private void OnTabCreateClicked(ExUIWidget sender)
	{
		this.CloseAllWindow(GuildType.GT_Create);
		Singleton<GuildManager>.GetInstance().m_GuildType = GuildType.GT_Create;
		GameUIManager.instance.ShowWindow("guild_establish_panel", true, null, null);
	}
	
	private void OnTabSearchClicked(ExUIWidget sender)
	{
		this.CloseAllWindow(GuildType.GT_Search);
		Singleton<GuildManager>.GetInstance().m_GuildType = GuildType.GT_Search;
		GameUIManager.instance.ShowWindow("guild_search_panel", true, null, null);
	}
	
	private void OnClickCloseBtn()
	{
		this.CloseAllWindow(GuildType.GT_NUll);
		GameUIManager.instance.CloseWindowToRollback("guild_general_panel");
	}
	
	/// <summary>
	/// Closes every child window except the one matching eGuildType. For example, GT_Create closes
	/// the join and search windows, and any value other than the three tab types, such as GT_NUll,
	/// closes all three.
	/// </summary>
	private void CloseAllWindow(GuildType eGuildType = default(GuildType))
	{
		if (eGuildType != GuildType.GT_Jion)
		{
			if (eGuildType != GuildType.GT_Create)
			{
				if (eGuildType != GuildType.GT_Search)
				{
					GameUIManager.instance.CloseWindowToRollback("guild_join_panel");
					GameUIManager.instance.CloseWindowToRollback("guild_establish_panel");
					GameUIManager.instance.CloseWindowToRollback("guild_search_panel");
				}
				else
				{
					GameUIManager.instance.CloseWindowToRollback("guild_join_panel");
					GameUIManager.instance.CloseWindowToRollback("guild_establish_panel");
				}
			}
			else
			{
				GameUIManager.instance.CloseWindowToRollback("guild_join_panel");
				GameUIManager.instance.CloseWindowToRollback("guild_search_panel");
			}
		}
		else
		{
			GameUIManager.instance.CloseWindowToRollback("guild_establish_panel");
			GameUIManager.instance.CloseWindowToRollback("guild_search_panel");
		}
	}
	
	public void DisposeEvent(ClientEvent eve)
	{
		// On any create or join success: close all child windows, send a liveness request, close
		// this panel, then open the guild background panel.
		this.CloseAllWindow(GuildType.GT_NUll);
		T3MsgHandle.MsgGuild.SendLivenessRequest();
		GameUIManager.instance.CloseWindowToRollback("guild_general_panel");
		GameUIManager.instance.ShowWindow("guild_background_panel", true, null, null);
	}
}
