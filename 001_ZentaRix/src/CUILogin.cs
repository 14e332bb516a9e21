/*
 * Drives the login window's four dialogs, one active at a time, each found under Anchor/Window by
 * the name of its TLoginDlgType value. OnShow subscribes to the login events, fills in the saved
 * account, adds any new servers to the server list and shows the dialog held in m_CurShowType.
 * Picking a server stores its id in ServiceManager and moves to the login dialog. Login, quick
 * login and sign-up hand the entered details to LoginManager together with ServiceManager's active
 * login address and shard. LoginManager's events then refill the account, reopen the login dialog
 * after sign-up, or log in with a quick account.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using FenteDex;

/// <summary>
/// The login window ("login_panel"). It shows one of its dialogs at a time: server list, quick
/// login, login or account sign-up.
/// </summary>
public class CUILogin : GameUIPanelBase
{
	// the dialog on show; the server list comes first
	public TLoginDlgType m_CurShowType = TLoginDlgType.ServerDlg;

	/// <summary>
	/// One slot per TLoginDlgType value below Max, indexed by that value. A dialog missing from the
	/// window stays null and ShowDlg skips it.
	/// </summary>
	private GameObject[] m_Dlgs = new GameObject[(int)TLoginDlgType.Max];
	private UILabel m_ServerLabel;
	private UILabel m_LoginServerLabel;
	private GameObject m_ServerGrid;
	private GameObject m_ServerItem;
	private UIInput m_AccountInput;
	private UIInput m_PwdInput;
	private UIInput m_LogonAccountInput;
	private UIInput m_LogonPwdInput;
	/// <summary>
	/// Guards SetEventListen so the four handlers are added once and removed once, whether OnClose
	/// or OnRemove runs.
	/// </summary>
	private bool m_EveListen = false;

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (window == null)
		{
			return;
		}
		for (int i = 0; i < m_Dlgs.Length; i++)
		{
			m_Dlgs[i] = ObjectCommon.GetChild(window, ((TLoginDlgType)i).ToString(), false);
		}

		GameObject dlg = m_Dlgs[(int)TLoginDlgType.ServerDlg];
		m_ServerLabel = ObjectCommon.GetChildUILabel(dlg, "server");
		m_ServerGrid = ObjectCommon.GetChild(dlg, "list", false);
		m_ServerItem = ObjectCommon.GetChild(dlg, "list/item", false);
		if (m_ServerItem != null)
		{
			m_ServerItem.SetActive(false);
		}
		SetButton(dlg, "btn_enter", OnEnterClicked);

		dlg = m_Dlgs[(int)TLoginDlgType.QkLoginDlg];
		SetButton(dlg, "btn_quick", OnQuickLoginClicked);
		SetButton(dlg, "btn_account", OnShowLoginDlg);

		dlg = m_Dlgs[(int)TLoginDlgType.LoginDlg];
		m_AccountInput = ObjectCommon.GetChildUIInput(dlg, "account");
		m_PwdInput = ObjectCommon.GetChildUIInput(dlg, "password");
		m_LoginServerLabel = ObjectCommon.GetChildUILabel(dlg, "server");
		SetButton(dlg, "btn_login", OnLoginClicked);
		SetButton(dlg, "btn_server", OnShowServerDlg);
		SetButton(dlg, "btn_quick", OnShowQuickLoginDlg);
		SetButton(dlg, "btn_logon", OnShowLogonDlg);

		dlg = m_Dlgs[(int)TLoginDlgType.LogonDlg];
		m_LogonAccountInput = ObjectCommon.GetChildUIInput(dlg, "account");
		m_LogonPwdInput = ObjectCommon.GetChildUIInput(dlg, "password");
		SetButton(dlg, "btn_register", OnRegisterClicked);
		SetButton(dlg, "btn_back", OnShowLoginDlg);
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
		// A value already typed or filled in is kept; only an empty field takes the account saved
		// under T3SS.USER.
		if (m_AccountInput != null && string.IsNullOrEmpty(m_AccountInput.value))
		{
			m_AccountInput.value = PlayerPrefs.GetString("T3SS.USER");
		}
		// ShowServerList skips ids that already have an item, so showing the window again only
		// adds servers not listed before.
		ShowServerList();
		ShowDlg(m_CurShowType);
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
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEOpenLoginUI, OnOpenLoginUI);
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEFillAccount, OnFillAccount);
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GELogonSuccess, OnLogonSuccess);
			ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEQUICKREGISTER, OnQuickRegister);
		}
		else
		{
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEOpenLoginUI, OnOpenLoginUI);
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEFillAccount, OnFillAccount);
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GELogonSuccess, OnLogonSuccess);
			ClientEventManager.GetInstance().RemoveProcessFunction(GameEventID.GEQUICKREGISTER, OnQuickRegister);
		}
		m_EveListen = bListen;
	}

	public void ShowDlg(TLoginDlgType type)
	{
		m_CurShowType = type;
		for (int i = 0; i < m_Dlgs.Length; i++)
		{
			if (m_Dlgs[i] != null)
			{
				m_Dlgs[i].SetActive(i == (int)type);
			}
		}
		// Both server labels show the active server name after every switch, so a server picked in
		// the list appears on the login dialog.
		string server = Singleton<ServiceManager>.GetInstance().ActiveSrvName;
		if (m_ServerLabel != null)
		{
			m_ServerLabel.text = server;
		}
		if (m_LoginServerLabel != null)
		{
			m_LoginServerLabel.text = server;
		}
	}

	// One item per listed server, named by its id, under the server dialog's list.
	private void ShowServerList()
	{
		if (m_ServerGrid == null || m_ServerItem == null)
		{
			return;
		}
		List<ZoneInfo> zones = Singleton<ServiceManager>.GetInstance().GetZoneInfoList();
		if (zones == null)
		{
			return;
		}
		for (int i = 0; i < zones.Count; i++)
		{
			if (zones[i] == null)
			{
				continue;
			}
			for (int j = 0; j < zones[i].Servers.Count; j++)
			{
				ServerInfo info = zones[i].Servers[j];
				// An item already named with this id is not added again, which also drops an id
				// listed under two zones.
				if (info == null || ObjectCommon.GetChild(m_ServerGrid, info.ServerId.ToString(), false) != null)
				{
					continue;
				}
				GameObject item = NGUITools.AddChild(m_ServerGrid, m_ServerItem);
				item.name = info.ServerId.ToString();
				item.SetActive(true);
				UILabel label = ObjectCommon.GetChildUILabel(item, "name");
				if (label != null)
				{
					label.text = info.Name;
				}
				UIEventListener.Get(item).onClick = OnServerClicked;
			}
		}
	}

	private void OnServerClicked(GameObject go)
	{
		int id = 0;
		if (go == null || !int.TryParse(go.name, out id))
		{
			return;
		}
		// The id parsed back from the item name becomes the active server; the login later uses
		// that server's ActiveLoginAddr and ActiveShardID.
		Singleton<ServiceManager>.GetInstance().ActiveServerID = id;
		ShowDlg(TLoginDlgType.LoginDlg);
	}

	private void OnEnterClicked()
	{
		// Without the LKUser flag, the enter button logs in through LoginUseSDKFromUser instead of
		// opening the window's own login dialog.
		if (!xyjClient.mADIDConfg.LKUser)
		{
			Singleton<LoginManager>.GetInstance().LoginUseSDKFromUser();
			return;
		}
		ShowDlg(TLoginDlgType.LoginDlg);
	}

	private void OnShowServerDlg()
	{
		ShowDlg(TLoginDlgType.ServerDlg);
	}

	private void OnShowLoginDlg()
	{
		ShowDlg(TLoginDlgType.LoginDlg);
	}

	private void OnShowQuickLoginDlg()
	{
		ShowDlg(TLoginDlgType.QkLoginDlg);
	}

	private void OnShowLogonDlg()
	{
		ShowDlg(TLoginDlgType.LogonDlg);
	}

	private void OnLoginClicked()
	{
		if (m_AccountInput == null || m_PwdInput == null)
		{
			return;
		}
		// The account is trimmed, but the password is passed exactly as typed.
		AccountInfo info = new AccountInfo(m_AccountInput.value.Trim(), m_PwdInput.value, true);
		// If LoginManager rejects the details, Err_LoginFailed is shown and no login starts.
		if (!Singleton<LoginManager>.GetInstance().FillAccountInfo(info, true))
		{
			Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_LoginFailed);
			return;
		}
		ServiceManager service = Singleton<ServiceManager>.GetInstance();
		Singleton<LoginManager>.GetInstance().StartLogin(info, service.ActiveLoginAddr, service.ActiveShardID);
	}

	private void OnQuickLoginClicked()
	{
		Singleton<LoginManager>.GetInstance().LoginLastUser(LoginFrom.LoginWindow, true);
	}

	private void OnRegisterClicked()
	{
		if (m_LogonAccountInput == null || m_LogonPwdInput == null)
		{
			return;
		}
		string account = m_LogonAccountInput.value.Trim();
		// An account that is empty after trimming, or an empty password, shows
		// Err_RegisterAccountFaild and sends nothing.
		if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(m_LogonPwdInput.value))
		{
			Singleton<MessageCodeMgr>.GetInstance().ShowMessage(MsgCode.Err_RegisterAccountFaild);
			return;
		}
		Singleton<LoginManager>.GetInstance().OnRegisterResponse(Singleton<ServiceManager>.GetInstance().ActiveLoginAddr, account, m_LogonPwdInput.value);
	}

	// The login server asks for the login dialog (without a parameter); with one it only flashes it.
	private void OnOpenLoginUI(ClientEvent eve)
	{
		if (eve != null && eve.GetParametersCout() == 0)
		{
			ShowDlg(TLoginDlgType.LoginDlg);
		}
	}

	private void OnFillAccount(ClientEvent eve)
	{
		// Only the first parameter is read, as an AccountInfo. If it is missing the field is left
		// alone, and the password field is never touched here.
		AccountInfo info = eve != null && eve.GetParametersCout() > 0 ? eve.GetParameter<AccountInfo>(0) : null;
		if (info == null)
		{
			return;
		}
		if (m_AccountInput != null)
		{
			m_AccountInput.value = info.GetAccount();
		}
	}

	// Signed up: back to the login dialog with the new account filled in.
	private void OnLogonSuccess(ClientEvent eve)
	{
		if (m_AccountInput != null && m_LogonAccountInput != null)
		{
			m_AccountInput.value = m_LogonAccountInput.value;
		}
		if (m_PwdInput != null && m_LogonPwdInput != null)
		{
			m_PwdInput.value = m_LogonPwdInput.value;
		}
		ShowDlg(TLoginDlgType.LoginDlg);
	}

	// The login server made a quick account (kept in PlayerPrefs): log in with it.
	private void OnQuickRegister(ClientEvent eve)
	{
		// The stored quick password is DES-decrypted before the login starts with the active
		// server's address and shard.
		AccountInfo info = new AccountInfo(PlayerPrefs.GetString("T3SS.QUICKUSER"), DES.DecryptDES(PlayerPrefs.GetString("T3SS.QUICKPWD")), true);
		ServiceManager service = Singleton<ServiceManager>.GetInstance();
		Singleton<LoginManager>.GetInstance().StartLogin(info, service.ActiveLoginAddr, service.ActiveShardID);
	}
}
