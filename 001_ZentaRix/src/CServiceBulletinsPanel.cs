using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bulletin window ("service_bulletins_panel"): a title and a text, as its openers hand them
/// over (a list of the two; the login's own opening gives none and leaves the view's), and a close
/// button.
/// </summary>
public class CServiceBulletinsPanel : GameUIPanelBase
{
	private UILabel m_TitleLabel;
	private UILabel m_ContentLabel;

	void Awake()
	{
		GameObject window = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
		if (window == null)
		{
			return;
		}
		m_TitleLabel = ObjectCommon.GetChildUILabel(window, "title");
		m_ContentLabel = ObjectCommon.GetChildUILabel(window, "content");
		UIButton closeBtn = ObjectCommon.GetChildUIButton(window, "btn_close");
		if (closeBtn != null)
		{
			EventDelegate.Set(closeBtn.onClick, OnCloseClicked);
		}
	}

	public override void OnShow(object showParam = null)
	{
		List<string> info = showParam as List<string>;
		if (info == null)
		{
			return;
		}
		if (m_TitleLabel != null && info.Count > 0 && !string.IsNullOrEmpty(info[0]))
		{
			m_TitleLabel.text = info[0];
		}
		if (m_ContentLabel != null && info.Count > 1)
		{
			m_ContentLabel.text = info[1];
		}
	}

	private void OnCloseClicked()
	{
		GameUIManager.instance.CloseWindowToRollback("service_bulletins_panel");
	}
}
