/*
 * Lists the account's character summaries from GameClient as clones of a hidden template row and
 * keeps one selected through GameClient.UserRoleId. ShowList runs on show and on every
 * GECharacterSummaryChanged event; it rebuilds the rows and then the selection area. ShowSelected
 * shows the picked name and switches between the delete and cancel-delete buttons according to the
 * character's deleting state. Enter, back and create hand off to CreatePlayerManager. Delete
 * (after confirmation) and cancel-delete go to LoginManager, whose resulting summary change
 * redraws the list.
 */
using System;
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The character list ("char_select_panel"): the account's characters as the login server listed
/// them (GameClient's summaries; a delete or its cancel lists them again, GECharacterSummaryChanged),
/// one picked at a time. It enters the game with the picked one, deletes it (after the affirm
/// window) or takes its delete back, opens character creation and goes back to the login.
/// </summary>
public class CSelectPlayer : GameUIPanelBase
{
	private GameObject m_List;
	private GameObject m_Item;
	private UILabel m_NameLabel;
	private GameObject m_DeleteBtn;
	private GameObject m_CancelDeleteBtn;
	/// <summary>
	/// Guards SetEventListen so that OnClose and OnRemove can both run without removing the handler
	/// twice.
	/// </summary>
	private bool m_EveListen = false;

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (window == null)
		{
			return;
		}
		m_List = ObjectCommon.GetChild(window, "list", false);
		m_Item = ObjectCommon.GetChild(window, "list/item", false);
		if (m_Item != null)
		{
			// The template row stays hidden; ShowList clones it and skips it when clearing, so it
			// is never destroyed.
			m_Item.SetActive(false);
		}
		m_NameLabel = ObjectCommon.GetChildUILabel(window, "name");
		SetButton(window, "b1", OnEnterClicked);
		SetButton(window, "b2", OnBackClicked);
		SetButton(window, "b3", OnCreateClicked);
		SetButton(window, "b4", OnDeleteClicked);
		SetButton(window, "b5", OnCancelDeleteClicked);
		m_DeleteBtn = ObjectCommon.GetChild(window, "b4", false);
		m_CancelDeleteBtn = ObjectCommon.GetChild(window, "b5", false);
	}

	private void SetButton(GameObject parent, string path, EventDelegate.Callback callback)
	{
		UIButton btn = ObjectCommon.GetChildUIButton(parent, path);
		if (btn != null)
		{
			EventDelegate.Set(btn.onClick, callback);
		}
	}

	public override void OnShow(object showParam = null)
	{
		SetEventListen(true);
		ShowList();
	}

	public override void OnClose()
	{
		SetEventListen(false);
	}

	public override void OnRemove()
	{
		SetEventListen(false);
	}

	void SetEventListen(bool bListen)
	{
		if (bListen == m_EveListen)
		{
			return;
		}
		if (bListen)
		{
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GECharacterSummaryChanged, OnSummaryChanged);
		}
		else
		{
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GECharacterSummaryChanged, OnSummaryChanged);
		}
		m_EveListen = bListen;
	}

	private void OnSummaryChanged(ClientEvent eve)
	{
		ShowList();
	}

	// One item per character (a copy of list/item named by its place in the list: name, level,
	// and whether it is being deleted); the picked one stays picked, else the first is.
	private void ShowList()
	{
		if (m_List == null || m_Item == null)
		{
			return;
		}
		GameClient client = Singleton<GameClient>.GetInstance();
		// Walks backwards because each removal shifts the child indices. Detaching from the parent
		// takes the row out of the hierarchy at once, since Destroy only takes effect at the end
		// of the frame.
		for (int i = m_List.transform.childCount - 1; i >= 0; i--)
		{
			GameObject old = m_List.transform.GetChild(i).gameObject;
			if (old != m_Item)
			{
				old.transform.parent = null;
				UnityEngine.Object.Destroy(old);
			}
		}
		for (int i = 0; i < client.GetSummaryCount(); i++)
		{
			CharSummary summary = client.GetCharSummary(i);
			if (summary == null)
			{
				continue;
			}
			GameObject item = NGUITools.AddChild(m_List, m_Item);
			// The row's name is its summary index, which OnItemClicked parses back. A null summary
			// is skipped but still uses up its index, so row names can have gaps.
			item.name = i.ToString();
			item.SetActive(true);
			SetLabel(item, "name", summary.Name);
			SetLabel(item, "level", summary.Level.ToString());
			GameObject deleting = ObjectCommon.GetChild(item, "deleting", false);
			if (deleting != null)
			{
				deleting.SetActive(summary.LoginState == TLoginState.TLoginState_Deleting);
			}
			UIEventListener.Get(item).onClick = OnItemClicked;
		}
		// With no valid selection the first summary becomes selected. With zero summaries the
		// selection stays empty, and ShowSelected clears the name and hides both delete buttons.
		if (client.GetSelectChar() == null && client.GetSummaryCount() > 0)
		{
			client.UserRoleId = client.GetCharSummary(0).RoleID;
		}
		ShowSelected();
	}

	private void SetLabel(GameObject parent, string path, string text)
	{
		UILabel label = ObjectCommon.GetChildUILabel(parent, path);
		if (label != null)
		{
			label.text = text;
		}
	}

	private void ShowSelected()
	{
		CharSummary summary = Singleton<GameClient>.GetInstance().GetSelectChar();
		if (m_NameLabel != null)
		{
			m_NameLabel.text = summary != null ? summary.Name : string.Empty;
		}
		bool deleting = summary != null && summary.LoginState == TLoginState.TLoginState_Deleting;
		if (m_DeleteBtn != null)
		{
			m_DeleteBtn.SetActive(summary != null && !deleting);
		}
		if (m_CancelDeleteBtn != null)
		{
			m_CancelDeleteBtn.SetActive(deleting);
		}
	}

	private void OnItemClicked(GameObject go)
	{
		int index = 0;
		// A row whose name does not parse, or whose index no longer has a summary, is ignored and
		// the selection stays as it was.
		CharSummary summary = go != null && int.TryParse(go.name, out index) ? Singleton<GameClient>.GetInstance().GetCharSummary(index) : null;
		if (summary == null)
		{
			return;
		}
		Singleton<GameClient>.GetInstance().UserRoleId = summary.RoleID;
		ShowSelected();
	}

	private void OnEnterClicked()
	{
		CharSummary summary = Singleton<GameClient>.GetInstance().GetSelectChar();
		if (summary == null)
		{
			return;
		}
		CreatePlayerManager.GetInstance().EnterChrSelect(summary.RoleID);
	}

	private void OnBackClicked()
	{
		CreatePlayerManager.GetInstance().BackToScene();
	}

	private void OnCreateClicked()
	{
		CreatePlayerManager.GetInstance().EnterCreatePlayerScene();
	}

	private void OnDeleteClicked()
	{
		CharSummary summary = Singleton<GameClient>.GetInstance().GetSelectChar();
		if (summary == null)
		{
			return;
		}
		// The role id is captured now, so the confirmation callback deletes the character that was
		// picked at click time even if the selection changes before the window is answered.
		uint roleId = summary.RoleID;
		Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(summary.Name, delegate ()
		{
			Singleton<LoginManager>.GetInstance().MsgDeleteChar(roleId);
		});
	}

	private void OnCancelDeleteClicked()
	{
		CharSummary summary = Singleton<GameClient>.GetInstance().GetSelectChar();
		if (summary == null)
		{
			return;
		}
		Singleton<LoginManager>.GetInstance().MsgCancelDelete(summary.RoleID);
	}
}
