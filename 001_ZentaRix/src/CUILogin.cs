using System;
using UnityEngine;
using Common;

/// <summary>
/// The login window ("login_panel"). It shows one of its dialogs at a time: server list, quick
/// login, login or account sign-up.
/// </summary>
public class CUILogin : GameUIPanelBase
{
	// the dialog on show; the server list comes first
	public TLoginDlgType m_CurShowType = TLoginDlgType.ServerDlg;
}
