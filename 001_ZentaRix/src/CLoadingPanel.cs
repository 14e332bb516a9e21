using System;
using UnityEngine;
using Common;

/// <summary>
/// The waiting window ("loading_panel") GameUIManager.ShowLoadingWindow opens with its word and its
/// time-out (which the manager keeps): it shows the word's text.
/// </summary>
public class CLoadingPanel : GameUIPanelBase
{
	private UILabel m_WordLabel;

	void Awake()
	{
		m_WordLabel = ObjectCommon.GetChildUILabel(gameObject, "Anchor/word");
	}

	public override void OnShow(object showParam = null)
	{
		object[] param = showParam as object[];
		if (m_WordLabel != null && param != null && param.Length > 0 && param[0] is LoadingWord)
		{
			m_WordLabel.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal(((LoadingWord)param[0]).ToString());
		}
	}
}
